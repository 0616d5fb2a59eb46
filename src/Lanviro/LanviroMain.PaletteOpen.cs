/*
 * Lets the user pick a palette or image file and streams its contents into the palette control,
 * which loads the colors from it.
 */
using System;
using System.Windows.Forms;

namespace Lanviro
{
	partial class LanviroMain 
	{	void PaletteOpenBt_Click(object sender,EventArgs e)
		{
            // The path is joined as a plain string, so getCurDir's result needs a trailing
            // separator to land inside the palettes folder.
            ofd.InitialDirectory = PhotoUtility.getCurDir() + "data/palettes";
			ofd.Filter = "ASE palette files ( *.ase )|*.ase|" + 
                          "ACO palette files ( *.aco )|*.aco|"+
			                 "RIFFPAL palette files ( *.pal )|*.pal|"+
                          "GPL palette files ( *.gpl )|*.gpl|" + 
                         "PNG file ( *.png )|*.png|" +
                         "GIF file ( *.gif )|*.gif|" + 
                         "Bmp file ( *.bmp )|*.bmp|" + 
                         "TIF file ( *.tif )|*.tif|"+                          
                         "All files ( *.* )|*.*";
            // Cancelling leaves the current palette as it was.
            if(ofd.ShowDialog() == DialogResult.OK )
            {
               
            // The using block closes the file even if loading throws.
            using(  System.IO.Stream fileStream = System.IO.File.OpenRead(ofd.FileName) )
            {
            	
                this.colorPaletteControl1.LoadPaletteFromStream(fileStream);
                }
            }
		}
	}
}
