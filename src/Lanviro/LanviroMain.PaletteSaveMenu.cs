/*
 * Opens the save menu 30 pixels below the top of the palette toolbar panel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Lanviro
{
	partial class LanviroMain : System.Windows.Forms.Form
	{
		void PaletteSaveBt_Click( object Sender, EventArgs e )
		{
            PaletteSaveMenu.Show(PaletteTBPanel, new Point(1, 30));			
		}
		
    }
}
