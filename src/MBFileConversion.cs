/*
 * Re-encodes a text file read with Encoding.Default into UTF-8 with a byte order mark, overwriting
 * sFileNew.
 */
using System.Text;
using System.IO;

namespace RenbeTro
{
	internal class MBFileConversion
	{
		// encode an ANSI-File as UTF-8
		public static void ConvertFileANSItoUTF8(string sFileOld, string sFileNew)
		{
			string sText = File.ReadAllText(sFileOld, Encoding.Default);
			File.WriteAllText(sFileNew, sText, Encoding.UTF8);
		}
	}
}
