namespace Lanviro.Coloring
{
	/// <summary>
	/// The active paint colour as an OLE colour (0x00BBGGRR).
	/// </summary>
	public class OleColorHolder
	{
		public int OleCol;
	}
}
