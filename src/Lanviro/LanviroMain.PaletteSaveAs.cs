/*
 * Recolors the palette tool icon with the current color and shows it on the save button, then
 * saves the palette to a chosen file.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Lanviro
{
	partial class LanviroMain
	{
		void SavePaletteAsMI_Click(Object sender,EventArgs e)
		{
			// This is the shared icon bitmap itself, so each click overwrites the pixels every
			// earlier use of it shows.
			Bitmap photobitmap =  this.paletteToolIcon;
	    	for( int j = 0; j < photobitmap.Width; j++)
	    	for( int i = 0; i < photobitmap.Height;i++)
	    	{
	    		photobitmap.SetPixel(j,i,PhotoUtility.fromOleColor(this.curColor.OleCol));
	    	}
	    	
	    	// The index is read before Add, so it equals the new image's position: with 3 images
	    	// the button gets index 3, where the bitmap lands; every click appends one more image.
	    	this.PaletteTB.Buttons[1].ImageIndex = this.paletteTBIL.Images.Count;
	    	this.paletteTBIL.Images.Add(photobitmap);
	    	
	    	sfd.Filter = "ACT palette files ( *.act )|*.act|"+ 
	                         "ACO palette files ( *.aco )|*.aco|"+
	                         "ASE palette files ( *.ase )|*.ase|"+
	                         "GPL palette files ( *.gpl )|*.gpl|"+                                                  
	                         "RIFF palette files ( *.pal )|*.pal|"+
	                         "PNG file ( *.png )|*.png|" +
	                          "All files ( *.* )|*.*";
			if(sfd.ShowDialog() ==DialogResult.OK ) 
			{
                using( System.IO.Stream fileStream = System.IO.File.Create(sfd.FileName))
                {
                	this.colorPaletteControl1.SavePaletteToStream(fileStream);
                }
			}			
		}		
	}
}
