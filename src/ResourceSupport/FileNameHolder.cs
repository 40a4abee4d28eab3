/*
 * Holds one settable file name string, with no checks on it.
 */
namespace ResourceSupport
{
	internal class FileNameHolder
	{
		public string FileName { get; set; }
	}
}
