/*
 * Asks for a target file name and writes the palette control's colors into a newly created file
 * there.
 */
using System;
using System.Windows.Forms;

namespace Lanviro
{
	partial class LanviroMain
	{
		void SavePaletteMI_Click( Object Sender, EventArgs e )
		{
            // Default name is the start directory, "/newPal", then the PaletteSaveType setting;
            // with directory C:\p and ".aco" that gives C:\p/newPal.aco, and a non-string setting
            // makes the cast throw.
            sfd.FileName = sfd.InitialDirectory + "/newPal" + (string)GlobalSetting.GlobalSetting["PaletteSaveType"];
            sfd.Filter = "ACT palette files ( *.act )|*.act|"+ 
                         "ACO palette files ( *.aco )|*.aco|"+
                         "ASE palette files ( *.ase )|*.ase|"+
                         "GPL palette files ( *.gpl )|*.gpl|"+                       
                         "PAL palette files ( *.pal )|*.pal|"+
                         "PNG file ( *.png )|*.png|" +
                         "All files ( *.* )|*.*";
			if(sfd.ShowDialog() ==DialogResult.OK ) 
			{
                // File.Create replaces any existing file of that name.
                using( System.IO.Stream fileStream = System.IO.File.Create(sfd.FileName))
                {
                	this.colorPaletteControl1.SavePaletteToStream(fileStream);
                }
			}			
		}		
	}
}
