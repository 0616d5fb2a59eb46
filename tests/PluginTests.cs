/*
 * Exercises the Photoshop filter plug-in support from end to end: the manager form's XML plug-in
 * list and category tabs, reading a plug-in's caption, logging a rejected file, and running a
 * filter from the menu with undo. Each test gets its own fresh temporary folder through Dir and
 * opens the main window through FormDriver. Most steps call form event handlers by name instead of
 * clicking real controls. The built invert.8bf filter is the only real plug-in used, so it must
 * exist at the relative path StandIn returns.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Lanviro.Plugin.Photoshop;
using Xunit;

namespace Lanviro.Tests
{
    public class PluginTests
    {
        static string StandIn
        {
            // The path is resolved against the current directory, so it only finds the filter when
            // the runner starts in the expected output folder.
            get { return Path.GetFullPath("../../../../src/bin/Debug/net48/plugin/invert.8bf"); }
        }

        /// <summary>
        /// Deletes and recreates the named folder under the temp path, so files left by an earlier
        /// run cannot change a result.
        /// </summary>
        static string Dir(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "lanviro-plugins", name);
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void ManagerListSavesAndOpensAgain()
        {
            string list = Path.Combine(Dir("list"), "plugin_list.xml");
            PSPluginCollection pc = new PSPluginCollection();
            // The list file does not exist yet, so this load starts from an empty folder before
            // the Colour category is set up by hand.
            pc.LoadPlugins(list);
            PSPluginEntry entry = new PSPluginEntry();
            entry.Name = "Invert";
            entry.Path = StandIn;
            entry.Preload = true;
            pc.ht["Colour"] = new ArrayList(new object[] { entry });
            pc.SavePlugins(list);
            // The manager's constructor reads the list back, which checks that the name, path and
            // preload flag all survive the save.
            using (LanviroMain main = FormDriver.Open())
            using (PSPluginManager manager = new PSPluginManager(list, main))
            {
                ArrayList again = (ArrayList)manager.pc.ht["Colour"];
                Assert.Equal("Invert", ((PSPluginEntry)again[0]).Name);
                Assert.True(((PSPluginEntry)again[0]).Preload);
                Assert.Equal(StandIn, ((PSPluginEntry)again[0]).Path);
                // Adding or renaming onto a name in use keeps that category's list; removing one leaves one default tab.
                manager.Show();
                DevComponents.DotNetBar.TabControl tabs = FormDriver.Get<DevComponents.DotNetBar.TabControl>(manager, "tabControl1");
                // Opens the QuickDialog through the given handler, then types the name into its
                // value box and confirms with OK.
                Action<string, string> ask = (handler, name) => CaptureTests.OnForm("QuickDialog", () => FormDriver.Call(manager, handler, null, EventArgs.Empty), f =>
                {
                    FormDriver.Get<TextBox>(f, "valueBox").Text = name;
                    FormDriver.Get<Button>(f, "okBt").PerformClick();
                });
                ask("cmdAddCategory_Click", "Colour");
                ask("cmdAddCategory_Click", "Blur");
                // Selects each non-Default tab in turn and renames it to Colour, a name that is
                // already in use.
                foreach (DevComponents.DotNetBar.TabItem t in tabs.Tabs)
                    if (t.Text != "Default")
                    {
                        tabs.SelectedTab = t;
                        ask("cmdChangeName_Click", "Colour");
                    }
                // Same, not Equal: the reopened Colour list object itself must still be stored
                // under that key.
                Assert.Same(again, manager.pc.ht["Colour"]);
                Assert.Equal(3, tabs.Tabs.Count);
                // Removing the selected third tab must drop both the tab and its category, leaving
                // two of each.
                tabs.SelectedTabIndex = 2;
                FormDriver.Call(manager, "cmdRemoveCategory_Click", null, EventArgs.Empty);
                Assert.Equal(2, tabs.Tabs.Count);
                Assert.Equal(2, manager.pc.ht.Count);
            }
        }

        [Fact]
        public void ManagerWorksFromNoListAndAfterDeletingTheLastEntry()
        {
            string list = Path.Combine(Dir("first"), "plugin_list.xml");
            using (LanviroMain main = FormDriver.Open())
            using (PSPluginManager manager = new PSPluginManager(list, main))
            {
                manager.Show();
                DataGrid grid = FormDriver.Get<DataGrid>(manager, "pluginEntryGrid");
                // Focus moves from the grid to the bar before and after each handler, as it would
                // when a user clicks the bar's buttons.
                Control bar = FormDriver.Get<Control>(manager, "controlBar");
                grid.Focus();
                bar.Focus();
                ((ArrayList)manager.pc.ht["Default"]).Add(new PSPluginEntry());
                manager.RefreshList();
                grid.Select(0);
                foreach (string handler in new[] { "cmdDeletePlugins_Click", "cmdSave_Click" })
                {
                    FormDriver.Call(manager, handler, null, EventArgs.Empty);
                    grid.Focus();
                    bar.Focus();
                }
                // The saved XML must still hold the now-empty Default category as a self-closing
                // element.
                Assert.Contains("<category name=\"Default\" />", File.ReadAllText(list));
            }
        }

        [Fact]
        public void CaptionComesFromThePiPL()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                // The caption comes from the filter's PiPL resource, not from its file name.
                Assert.Equal("Invert", main.PSPluginGetPluginCaption(StandIn));
                string bad = Path.Combine(Dir("bad"), "bad.8bf");
                File.WriteAllText(bad, "no plug-in");
                Assert.False(main.AddPSPluginEntry(bad));
                // Backslashes are turned into forward slashes before the log path is read.
                Assert.Contains("not a Photoshop filter plug-in", File.ReadAllText(LanviroSetup.PluginLoadLogFileName.Replace('\\', '/')));
            }
        }

        [Fact]
        public void DirectoryFillsTheMenuAndAnEntryRunsUndoably()
        {
            string dir = Dir("dir");
            File.Copy(StandIn, Path.Combine(dir, "invert.8bf"));
            using (LanviroMain main = FormDriver.Open())
            {
                // One .8bf file in the folder gives a count of one added entry.
                Assert.Equal(1, main.AddPSPluginDir(dir));
                MenuItem entry = null;
                foreach (MenuItem mi in FormDriver.Get<MenuItem>(main, "menuItem47").MenuItems)
                    foreach (MenuItem sub in mi.MenuItems) entry = sub.Tag is PSFilterRunner ? sub : entry;
                PhotoPanel panel = main.NewPanel(FormDriver.Solid(20, 20, Color.FromArgb(10, 200, 30)), null);
                entry.PerformClick();
                // Inversion subtracts each channel from 255: (10, 200, 30) becomes (245, 55, 225),
                // and undo must bring back the original colour.
                Assert.Equal(Color.FromArgb(245, 55, 225), panel.CurLayer.bmp.GetPixel(19, 19));
                FormDriver.Click(main, "undoMI");
                Assert.Equal(Color.FromArgb(10, 200, 30), panel.CurLayer.bmp.GetPixel(19, 19));
            }
        }
    }
}
