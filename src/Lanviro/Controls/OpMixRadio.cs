using System;
using System.Windows.Forms;

namespace Lanviro.Controls
{
	/// <summary>
	/// A drawing / apply mode switch: a check box whose Checked is a CheckState, raising the event its designer wires.
	/// </summary>
	public class OpMixRadio : CheckBox
	{
		public event EventHandler CheckedChanged1, CheckedChanged2, CheckedChangedInstant, CheckedChangedXY, CheckedChangedY;

		public new CheckState Checked
		{
			get { return CheckState; }
			set { CheckState = value; }
		}

		protected override void OnCheckStateChanged(EventArgs e)
		{
			base.OnCheckStateChanged(e);
			foreach (EventHandler h in new EventHandler[] { CheckedChanged1, CheckedChanged2, CheckedChangedInstant, CheckedChangedXY, CheckedChangedY })
				if (h != null) h(this, e);
		}
	}
}
