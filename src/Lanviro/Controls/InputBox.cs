using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lanviro.Controls
{
	/// <summary>
	/// A small modal prompt for one or more whole numbers.
	/// </summary>
	public class InputBox : Form
	{
		private NumericUpDown[] boxes;

		private InputBox(string title, string[] labels, int[] values, int min, int max)
		{
			Text = LanviroSetup.Translate(title);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			boxes = new NumericUpDown[labels.Length];
			int y = 10;
			for (int i = 0; i < labels.Length; i++, y += 30)
			{
				Label l = new Label();
				l.Text = LanviroSetup.Translate(labels[i]);
				l.SetBounds(10, y + 3, 120, 20);
				NumericUpDown n = boxes[i] = new NumericUpDown();
				n.Minimum = min;
				n.Maximum = max;
				n.Value = Math.Max(min, Math.Min(max, values[i]));
				n.SetBounds(135, y, 90, 22);
				Controls.Add(l);
				Controls.Add(n);
			}
			Button ok = new Button(), cancel = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(65, y + 5, 75, 25);
			cancel.Text = LanviroSetup.Translate("Cancel");
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(150, y + 5, 75, 25);
			Controls.Add(ok);
			Controls.Add(cancel);
			AcceptButton = ok;
			CancelButton = cancel;
			ClientSize = new Size(240, y + 40);
		}

		/// <summary>
		/// Asks for the numbers; null when cancelled.
		/// </summary>
		public static int[] Ask(IWin32Window owner, string title, string[] labels, int[] values, int min, int max)
		{
			using (InputBox box = new InputBox(title, labels, values, min, max))
			{
				if (box.ShowDialog(owner) != DialogResult.OK) return null;
				// Under Mono a NumericUpDown keeps its old Value when a digit is typed over it, so what each box shows is read.
				int[] result = new int[labels.Length];
				decimal v;
				for (int i = 0; i < result.Length; i++)
					result[i] = decimal.TryParse(box.boxes[i].Text, out v) ? (int)Math.Max(min, Math.Min(max, v)) : (int)box.boxes[i].Value;
				return result;
			}
		}
	}
}
