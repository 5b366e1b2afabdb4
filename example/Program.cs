using System;

namespace RenbeTro
{
	internal class Program
	{
		// args: colour, source folder, target folder, ANSI file, UTF-8 file to write
		[STAThread]
		static void Main(string[] args)
		{
			int iColor = int.Parse(args[0]);
			Console.WriteLine(MBColors.hexCol(iColor));
			Console.WriteLine(MBColors.colDlg(iColor));
			MBCopyDir.CopyDir(args[1], args[2]);
			MBFileConversion.ConvertFileANSItoUTF8(args[3], args[4]);
		}
	}
}
