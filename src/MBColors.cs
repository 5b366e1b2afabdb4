/*
 * Turns a color packed as R*65536 + G*256 + B into a #RRGGBB string, or shows a color dialog
 * seeded with it and returns the user's pick in the same packing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RenbeTro
{
	internal class MBColors
	{
		public static string hexCol(int miColor)
		{
			// Unpacks by division: 1193046 gives R 18, G 52, B 86, so hexCol returns #123456,
			// while values outside 0 to 16777215 make FromArgb throw.
			int iR = miColor / (256 * 256);
			int iG = (miColor - iR * 256 * 256) / 256;
			int iB = (miColor - iR * 256 * 256 - iG * 256);
			System.Drawing.Color myCol = System.Drawing.Color.FromArgb(iR, iG, iB);

			return
				"#" + myCol.R.ToString("X2") + myCol.G.ToString("X2") + myCol.B.ToString("X2");
		}

		public static int colDlg(int miColor)
		{
			int iR = miColor / (256 * 256);
			int iG = (miColor - iR * 256 * 256) / 256;
			int iB = (miColor - iR * 256 * 256 - iG * 256);
			System.Drawing.Color myCol = System.Drawing.Color.FromArgb(iR, iG, iB);

			ColorDialog colDlgSelColor = new ColorDialog();

			colDlgSelColor.FullOpen = true;

			colDlgSelColor.Color = myCol;
			// CustomColors takes the reversed byte order with red lowest, which is why ColorToInt
			// is used here.
			colDlgSelColor.CustomColors = new int[] {
				ColorToInt(myCol)};

			// Show the color dialog.
			if (colDlgSelColor.ShowDialog() == DialogResult.OK)
			{
				myCol = colDlgSelColor.Color; // changed color
				iR = myCol.R;
				iG = myCol.G;
				iB = myCol.B;
				return iR * 256 * 256 + iG * 256 + iB;
			}
			else
			{
				// color wasn't changed
				return -1;
			}
		}

		private static int ColorToInt(Color color)
		{
			return color.R | (color.G << 8) | (color.B << 16);
		}
	}
}
