namespace ResourceSupport
{
	/// <summary>
	/// The program's hidden string table. Its encoded strings are not part of this source, so it
	/// holds no text: every id gives an empty string, and the title and captions stay blank.
	/// </summary>
	internal static class StringTable
	{
		public static string GetString(int id)
		{
			return string.Empty;
		}
	}
}
