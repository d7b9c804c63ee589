namespace BraveRex.Serialize
{
	/// <summary>
	/// Names that ProjectSerializer uses in the project file: the start of a part's path, the
	/// content type of its XML parts, and the actions that name the hash calculations.
	/// </summary>
	public static class DataTools
	{
		/// <summary>
		/// A part's path in the package starts at the package root.
		/// </summary>
		public static readonly string Backslash = "/";

		public static readonly string XmlNodeType = "text/xml";

		public static readonly string ActionSet = "ActionSet";

		public static readonly string ActionClear = "ActionClear";

		public static readonly string ReportVersion = "ReportVersion";
	}
}
