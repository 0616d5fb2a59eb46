namespace Lanviro
{
	/// <summary>
	/// An open dialog for images with thumbnails and several selections; built in LanviroSetup's static initializer.
	/// </summary>
	public class ImageOpenFileDialog
	{
	}
}
