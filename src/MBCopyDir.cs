/*
 * Copies a directory tree recursively, creating missing target folders, overwriting same-named
 * files and logging each copied file to the console.
 */
using System;
using System.IO;

namespace RenbeTro
{	
	internal class MBCopyDir
	{
		public static void CopyDir(string sSourceDirectory, string sTargetDirectory)
		{
			var diSource = new DirectoryInfo(sSourceDirectory);
			var diTarget = new DirectoryInfo(sTargetDirectory);

			CopyAll(diSource, diTarget);
		}

		public static void CopyAll(DirectoryInfo source, DirectoryInfo target)
		{
			if (Directory.Exists(target.FullName) == false)
			{
				Directory.CreateDirectory(target.FullName);
			}

			// copy each file into it's new directory.
			foreach (FileInfo fi in source.GetFiles())
			{
				Console.WriteLine(@"Copying {0}\{1}", target.FullName, fi.Name);
				// The true argument overwrites an existing target file instead of throwing.
				fi.CopyTo(Path.Combine(target.FullName, fi.Name), true);
			}

			// copy each subdirectory using recursion.
			foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
			{
				// CreateSubdirectory returns the folder even if it already exists, so copying into
				// an earlier copy merges rather than fails.
				DirectoryInfo nextTargetSubDir =
					target.CreateSubdirectory(diSourceSubDir.Name);
				CopyAll(diSourceSubDir, nextTargetSubDir);
			}
		}
	}
}
