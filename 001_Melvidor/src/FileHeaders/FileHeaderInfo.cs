/*
 * Exposes the text HEADER as a compile-time string constant.
 */
namespace FileHeaders
{
	
	public sealed class FileHeaderInfo
	{
		
		public const string Header = "HEADER";
	}
}
