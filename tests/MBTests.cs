/*
 * Tests drive the helpers through real use: a colour value turned into hex text, the colour dialog
 * answered by a timer, a directory copy merged into an existing tree, and an ANSI-to-UTF-8 file
 * conversion. Each file test builds its own temp paths and deletes them at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace RenbeTro
{
	public class MBTests
	{
		[Fact]
		public void hexColPacksRedInTheHighByte()
		{
			// 1223476 is 0x12AB34, so red 0x12, green 0xAB and blue 0x34 read from high byte to
			// low.
			Assert.Equal("#12AB34", MBColors.hexCol(1223476));
			// Only 0 to 0xFFFFFF is accepted, so -1 and one past the top both throw.
			Assert.Throws<ArgumentException>(() => MBColors.hexCol(-1));
			Assert.Throws<ArgumentException>(() => MBColors.hexCol(0x1000000));
		}

		[Theory]
		[InlineData(DialogResult.OK, 1223476)]
		[InlineData(DialogResult.Cancel, -1)]
		public void colDlgReturnsTheChosenColourOrMinusOne(DialogResult dlgResult, int iExpected)
		{
			// the dialog is modal: a timer answers it from inside its message loop
			var tmAnswer = new Timer { Interval = 500 };
			// Setting DialogResult on the open form closes the modal dialog with that answer.
			tmAnswer.Tick += (s, e) => Application.OpenForms[0].DialogResult = dlgResult;
			tmAnswer.Start();
			int iColor = MBColors.colDlg(1223476);
			tmAnswer.Dispose();
			Assert.Equal(iExpected, iColor);
		}

		[Fact]
		public void CopyDirMergesIntoTheTarget()
		{
			string sRoot = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			string sSource = Path.Combine(sRoot, "source"), sTarget = Path.Combine(sRoot, "target");
			Directory.CreateDirectory(Path.Combine(sSource, "sub"));
			Directory.CreateDirectory(Path.Combine(sTarget, "sub"));
			File.WriteAllText(Path.Combine(sSource, "a.txt"), "new");
			File.WriteAllText(Path.Combine(sSource, "sub", "b.txt"), "b");
			// a.txt clashes and must be overwritten, while only.txt exists only in the target and
			// must survive.
			File.WriteAllText(Path.Combine(sTarget, "a.txt"), "old");
			File.WriteAllText(Path.Combine(sTarget, "sub", "only.txt"), "only");

			MBCopyDir.CopyDir(sSource, sTarget);

			Assert.Equal("new", File.ReadAllText(Path.Combine(sTarget, "a.txt")));
			Assert.Equal("b", File.ReadAllText(Path.Combine(sTarget, "sub", "b.txt")));
			Assert.Equal("only", File.ReadAllText(Path.Combine(sTarget, "sub", "only.txt")));
			Directory.Delete(sRoot, true);
		}

		[Fact]
		public void ConvertFileANSItoUTF8WritesUTF8WithBOM()
		{
			string sOld = Path.GetTempFileName(), sNew = Path.GetTempFileName();
			// the text as the system's ANSI code page holds it
			string sText = Encoding.Default.GetString(Encoding.Default.GetBytes("Grüße"));
			// GetBytes writes no preamble, so the input file has no BOM.
			File.WriteAllBytes(sOld, Encoding.Default.GetBytes(sText));

			MBFileConversion.ConvertFileANSItoUTF8(sOld, sNew);

			// The expected output is the UTF-8 preamble EF BB BF followed by the text's UTF-8
			// bytes.
			byte[] abExpected = Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes(sText)).ToArray();
			Assert.Equal(abExpected, File.ReadAllBytes(sNew));
			File.Delete(sOld);
			File.Delete(sNew);
		}
	}
}
