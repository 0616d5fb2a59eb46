/*
 * Starts the program with a single LanviroMain window on the Windows Forms message loop, disposes
 * the designer components with the form, and answers each pre-filtered message with whatever
 * HotkeyMessage returns.
 */
using System;
using System.Windows.Forms;

namespace Lanviro
{
    public partial class LanviroMain
    {
        public LanviroMain()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public bool PreFilterMessage(ref System.Windows.Forms.Message m)
        {
            return HotkeyMessage(ref m);
        }

        [STAThread]
        static void Main()
        {
            Application.Run(new LanviroMain());
        }
    }
}
