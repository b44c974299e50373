namespace PriroRio.Common
{
    /// <summary>
    /// How severities behave in the list of updates.
    /// </summary>
    public static class UpdateSeverityBehavior
    {
        /// <summary>
        /// Folds a severity into the bucket it is grouped under: Critical and Urgent under
        /// Critical, Patch under Patch, every other severity under Other.
        /// </summary>
        public static UpdateSeverity GetSeverityforGrouping(UpdateSeverity severity)
        {
            switch (severity)
            {
                case UpdateSeverity.Critical:
                case UpdateSeverity.Urgent:
                    return UpdateSeverity.Critical;
                case UpdateSeverity.Patch:
                    return UpdateSeverity.Patch;
                default:
                    return UpdateSeverity.Other;
            }
        }
    }
}
