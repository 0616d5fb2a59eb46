/*
 * Opens the main window without showing it and checks its top-level menu titles, that at least
 * four toolbars are placed inside it, and that it has a status bar. It then points LanviroSetup at
 * a temporary current-user registry key and checks where the data folder is taken from. The key
 * and the original key name are put back in a finally block, so a failed assertion cannot leave
 * them changed.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Lanviro.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowHasItsMenusAndToolbars()
        {
            using (LanviroMain main = new LanviroMain())
            {
                // Ampersands mark menu access keys, so they are removed before the titles are
                // compared.
                string[] menus = main.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text.Replace("&", "")).ToArray();
                Assert.Equal(new[] { "File", "Edit", "Region", "Layer", "Filter", "Browser", "ScreenCapture", "GIF_Animation", "Color_Setup", "Output", "View", "Help" }, menus);
                ToolBar[] bars = All(main).OfType<ToolBar>().ToArray();
                Assert.True(bars.Length >= 4, "toolbars placed: " + bars.Length);
                Assert.All(bars, b => Assert.NotNull(b.Parent));
                Assert.Contains(All(main), c => c is StatusBar);
            }
            // a user key with no default value leaves the data folder at the current directory
            string key = LanviroSetup.regKey;
            // The process id makes the key name unique to this test run.
            LanviroSetup.regKey = "Software\\LanviroTest" + System.Diagnostics.Process.GetCurrentProcess().Id;
            try
            {
                Registry.CurrentUser.CreateSubKey(LanviroSetup.regKey).Close();
                Assert.Equal(System.Environment.CurrentDirectory, LanviroSetup.GetExeDir());
            }
            finally
            {
                // Passing false means no exception is thrown if the key is already gone.
                Registry.CurrentUser.DeleteSubKey(LanviroSetup.regKey, false);
                LanviroSetup.regKey = key;
            }
        }

        /// <summary>
        /// Walks the whole control tree depth first, returning each control before its descendants.
        /// </summary>
        internal static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in All(child)) yield return d;
            }
        }
    }
}
