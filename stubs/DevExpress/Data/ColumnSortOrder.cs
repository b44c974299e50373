// Part of the stand-in for the DevExpress WinForms suite (not the real library), written from how src/ uses it.
namespace DevExpress.Data
{
    /// <summary>Sort direction of a column.</summary>
    public enum ColumnSortOrder
    {
        /// <summary>Not sorted.</summary>
        None,
        /// <summary>Ascending.</summary>
        Ascending
    }
}
