namespace BraveRex.Data
{
    /// <summary>
    /// Labels of the sources a section comes from
    /// </summary>
    public static class SectionTypes
    {
        /// <summary>
        /// The database label of a section that the user builds from its dimensions
        /// </summary>
        public const string SECTION_ARBITRARY_LABEL = "Arbitrary";
    }
}
