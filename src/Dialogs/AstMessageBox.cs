using System.Windows.Forms;

namespace PriroRio.UpdateView.Dialogs
{
    /// <summary>
    /// What is returned from AstMessageBox.Show.
    /// </summary>
    public struct AstDialogResult
    {
        /// <summary>
        /// Button clicked.
        /// </summary>
        public DialogResult Result { get; set; }

        /// <summary>
        /// True if checkbox was checked when the message box was closed.
        /// </summary>
        public bool CheckboxChecked { get; set; }

        /// <summary>
        /// Allows us to do 'AstDialogResult res; if ( res == DialogResult.OK ) ...
        /// </summary>
        /// <param name="d">AstDialogResult</param>
        /// <returns>Converted DialogResult</returns>
        public static implicit operator DialogResult( AstDialogResult d )
        {
            // The checkbox state is dropped by this conversion, so callers that need it must keep
            // the AstDialogResult rather than the converted DialogResult.
            return d.Result;
        }
    }

    /// <summary>
    /// AstMessageBox allows us to create richer message boxes.
    /// </summary>
    public class AstMessageBox
    {
        /// <summary>
        /// Private so the class is only used through the static Show method.
        /// </summary>
        private AstMessageBox()
        { }

        /// <summary>
        /// Shows a message box but with hyperlinks.
        /// </summary>
        /// <param name="message">Box message (optional).</param>
        /// <param name="title">Message box form's title.</param>
        /// <param name="icon">Message box icon.</param>
        /// <param name="buttons">Message box buttons.</param>
        /// <param name="hyperlink">URL or file path for hyperlink.</param>
        /// <param name="hyperlinkText">Label text for hyperlink, if provided.</param>
        /// <param name="checkBoxText">Optional checkbox text to display on the
        /// checkbox box. If null, the checkbox won't show.</param>
        /// <param name="checkBoxChecked">True if checkbox should be checked by default.</param>
        /// <param name="useDevExpressSkin">True to use DevExpress skin settings.</param>
        /// <param name="owner">Wndow in which to display the message.</param>
        /// <returns>DialogResult, like other MessageBox.Show functions.</returns>
        public static AstDialogResult Show( string message, string title = null,
            AstMessageBoxIcon icon = AstMessageBoxIcon.Warning, 
            AstMessageBoxButtons buttons = AstMessageBoxButtons.OK, 
            string hyperlink = null, string hyperlinkText = null, 
            string checkBoxText = null, bool checkBoxChecked = true, 
            bool useDevExpressSkin = true, IWin32Window owner = null )
        {
            DialogResult result;
            bool checkBoxResult;

            using ( MessageBoxDialog mb = new MessageBoxDialog( title, message, icon, buttons,
                hyperlink, hyperlinkText, checkBoxText, checkBoxChecked, useDevExpressSkin ) )
            {
                // ShowDialog with an owner centres and parents the box on that window; with no
                // owner, WinForms picks the active window itself.
                if ( owner != null )
                    result = mb.ShowDialog( owner );
                else
                    result = mb.ShowDialog();

                // Read the checkbox state inside the using block, before the dialog is disposed,
                // so the value the user left when the form closed is captured.
                checkBoxResult = mb.CheckBoxChecked;
            }

            // Built after the dialog is disposed from the two locals, so the returned struct holds
            // plain values and no reference to the form.
            return new AstDialogResult() { Result = result, CheckboxChecked = checkBoxResult };
        } // Show()

    }
}
