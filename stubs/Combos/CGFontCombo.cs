// Stand-in for the CG.FontCombo control library (not available): a ComboBox listing the names of the installed font families.
using System.Drawing;
using System.Windows.Forms;

namespace CG.FontCombo
{
	public class CGFontCombo : ComboBox
	{
		public CGFontCombo()
		{
			foreach (FontFamily f in FontFamily.Families) Items.Add(f.Name);
		}
	}
}
