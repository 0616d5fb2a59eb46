using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Lanviro
{
    public partial class LanviroMain
    {
        /// <summary>
        /// The LanviroSetup settings that setup.cnf keeps besides the GlobalSetting table.
        /// </summary>
        internal static string[] SavedSettings = { "LastOpenDir", "LastSaveDir", "LastWorkedFile", "LastSaveFileExt",
            "DefaultDPI", "DefaultResolution", "Icon16", "Icon32", "Icon48", "Icon64", "GifOctreeComp", "CaptureAsNewLayer",
            "photoPanelStyle", "DefaultWidth", "DefaultHeight" };

        /// <summary>
        /// Reads "key=value" lines of setup.cnf into GlobalSetting, and into the LanviroSetup field of that name.
        /// </summary>
        public static void LoadSetupFile(string file)
        {
            if (!File.Exists(file)) return;
            foreach (string line in File.ReadAllLines(file))
            {
                int eq = line.IndexOf('=');
                if (eq <= 0) continue;
                string key = line.Substring(0, eq).Trim(), value = line.Substring(eq + 1).Trim();
                GlobalSetting.GlobalSetting[key] = value;
                FieldInfo field = typeof(LanviroSetup).GetField(key, BindingFlags.Public | BindingFlags.Static);
                if (field == null || Array.IndexOf(SavedSettings, key) < 0) continue;
                try
                {
                    if (field.FieldType.IsEnum) field.SetValue(null, Enum.Parse(field.FieldType, value));
                    else field.SetValue(null, value.Length == 0 && field.FieldType == typeof(string) ? null : Convert.ChangeType(value, field.FieldType));
                }
                catch (FormatException)
                {
                }
            }
        }

        public static void SaveSetupFile(string file)
        {
            foreach (string key in SavedSettings)
            {
                FieldInfo field = typeof(LanviroSetup).GetField(key, BindingFlags.Public | BindingFlags.Static);
                if (field != null) GlobalSetting.GlobalSetting[key] = Convert.ToString(field.GetValue(null));
            }
            ArrayList keys = new ArrayList(GlobalSetting.GlobalSetting.Keys);
            keys.Sort();
            using (StreamWriter sw = new StreamWriter(file))
            {
                foreach (string key in keys) sw.WriteLine(key + "=" + GlobalSetting.GlobalSetting[key]);
            }
        }

        private void LanviroMain_Load(object sender, System.EventArgs e)
        {
            LoadSetupFile(LanviroSetup.SetupFileName);
            LanviroSetup.LoadLanguageFile();
            if (LanviroSetup.HasLanguagePack())
            {
                foreach (MenuItem mi in Menu.MenuItems) LanviroSetup.TranslateMenuItemRecursive(mi);
                LanviroSetup.TranslateControlRecursive(this);
            }
            LastWorkedFileEntry1.Text = LanviroSetup.LastWorkedFile == null ? "(none)" : LanviroSetup.LastWorkedFile;
            StartLayers();
            StartSelections();
            StartPaintTools();
            StartColors();
            StartPlugins();
            StartCapture();
            StartViews();
        }

        private void LanviroMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                SaveSetupFile(LanviroSetup.SetupFileName);
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message, LanviroSetup.SoftwareTitle);
            }
        }
    }
}
