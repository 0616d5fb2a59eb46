// Stand-in for winmm.dll's waveOutGetVolume/waveOutSetVolume: the volume is kept in memory.
namespace Lanviro
{
	public class Winmm
	{
		private static uint volume = 0xFFFFFFFF;

		public static int waveOutGetVolume(System.IntPtr hwo, out uint dwVolume)
		{
			dwVolume = volume;
			return 0;
		}

		public static int waveOutSetVolume(System.IntPtr hwo, uint dwVolume)
		{
			volume = dwVolume;
			return 0;
		}
	}
}
