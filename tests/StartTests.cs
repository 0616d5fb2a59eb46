using System.Linq;
using System.Windows.Forms;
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
                string[] menus = main.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text.Replace("&", "")).ToArray();
                Assert.Equal(new[] { "File", "Edit", "Region", "Layer", "Filter", "Browser", "ScreenCapture", "GIF_Animation", "Color_Setup", "Output", "View", "Help" }, menus);
                ToolBar[] bars = All(main).OfType<ToolBar>().ToArray();
                Assert.True(bars.Length >= 4, "toolbars placed: " + bars.Length);
                Assert.All(bars, b => Assert.NotNull(b.Parent));
                Assert.Contains(All(main), c => c is StatusBar);
            }
        }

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
