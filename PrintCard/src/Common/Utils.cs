namespace PrintCard.Common {
	using System.IO;

	/// <summary>
	/// Represents the helpers for paths.
	/// </summary>
	public static class Utils {
		/// <summary>
		/// Returns the path with one directory separator at its end.
		/// </summary>
		public static string IncludeTrailingPathDelimiter(string Path) {
			if(Path.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())) {
				return Path;
			}
			return Path + System.IO.Path.DirectorySeparatorChar;
		}
	}
}
