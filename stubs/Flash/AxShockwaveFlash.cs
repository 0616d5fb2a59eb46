// Stand-in for the Flash ActiveX control wrapper (AxShockwaveFlashObjects.AxShockwaveFlash): keeps the movie and play state, shows a blank area.
namespace AxShockwaveFlashObjects
{
	using System.Windows.Forms;

	public class AxShockwaveFlash : Control, System.ComponentModel.ISupportInitialize
	{
		private string movie = "";
		private bool playing, loop = true;
		private int frameNum;
		private AxHost.State ocxState;

		public AxShockwaveFlash()
		{
			BackColor = System.Drawing.Color.Black;
		}

		/// <summary>
		/// Setting Movie only stores the path and rewinds the frame; unlike the Flash control, no
		/// movie is loaded or played.
		/// </summary>
		public string Movie { get { return movie; } set { movie = value; frameNum = 0; } }
		public bool Playing { get { return playing; } set { playing = value; } }
		public bool Loop { get { return loop; } set { loop = value; } }
		public int FrameNum { get { return frameNum; } set { frameNum = value; } }
		public AxHost.State OcxState { get { return ocxState; } set { ocxState = value; } }

		public new bool RightToLeft
		{
			get { return base.RightToLeft == System.Windows.Forms.RightToLeft.Yes; }
			set { base.RightToLeft = value ? System.Windows.Forms.RightToLeft.Yes : System.Windows.Forms.RightToLeft.No; }
		}

		public void Play() { playing = true; }
		public void Stop() { playing = false; }
		public bool IsPlaying() { return playing; }
		public void BeginInit() { }
		public void EndInit() { }
	}
}
