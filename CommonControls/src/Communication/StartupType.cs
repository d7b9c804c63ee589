namespace CommonControls.Communication
{
    /// <summary>
    /// No member is zero, so an unset default(StartupType) matches none of these; NotAvailable
    /// marks the undetermined state.
    /// </summary>
    public enum StartupType
    {
        /// <summary>
        /// The user has started this application through the Revit interface
        /// </summary>
        Revit = 1,
        /// <summary>
        /// The user has started this application by double clicking on the exe
        /// </summary>
        Standalone = 2,
        /// <summary>
        /// Mode has not been determined yet
        /// </summary>
        NotAvailable = 999
    }
}
