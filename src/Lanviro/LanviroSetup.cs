/*
 * Holds the program's shared settings as static fields, reads a key/value language file used to
 * translate UI text, and loads custom cursors from the install folder. On first use of
 * LanviroSetup, its field initializers run from top to bottom. GetExeDir resolves the install
 * folder, and most file and folder paths are then built from that result. LoadLanguageFile fills
 * LanguageHash. Translate and the two recursive translators only change text once that table holds
 * more than two entries. LanviroCursors reads every cursor file under ExeDir when the class is
 * first touched.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using DevComponents.DotNetBar;

namespace Lanviro
{
	/// <summary>
	/// All members are static, and initializers run in textual order, so a field may only use
	/// fields declared above it. For example, regKey must stay above ExeDir: if it were moved
	/// below, GetExeDir would see a null key, both registry lookups would throw, and ExeDir would
	/// silently become the current directory.
	/// </summary>
	public class LanviroSetup
	{
        public static string regKey = "Software\\Lanviro";
        public static ArrayList PSPlugInList;

        /// <summary>
        /// Truncates or creates the selections file at CustomizedSelectionsFile and writes the
        /// current css object into it through ImageUtil.SaveToBinaryFile.
        /// </summary>
        public static void UpdateCustomizedSelectionsFile()
        {
            FileStream fs = new FileStream(LanviroSetup.CustomizedSelectionsFile, FileMode.Create);
            ImageUtil.SaveToBinaryFile(css, fs);
            fs.Close();
        }

        /// <summary>
        /// A new table replaces LanguageHash only when the file exists; otherwise any previously
        /// loaded table stays in place. Each line is trimmed and then parsed as "key == value".
        /// </summary>
        public static void LoadLanguageFile()
        {
            if (File.Exists(LanviroSetup.LanguageFileName))
            {
                LanguageHash = new System.Collections.Hashtable();
                using (StreamReader sr = new StreamReader(LanviroSetup.LanguageFileName))
                {
                    String line;
                   String strInputs = "", strKey, strValue;
                    while (sr.Peek() >= 0)
                    {
                        line = sr.ReadLine().Trim();

                        // The "==" must start at index 2 or later, so the key has at least two
                        // characters before trimming. For example, "Open == Abrir" qualifies, with
                        // "==" at index 5, but "a==b" is skipped.
                        if (line.Length >= 4 && line.IndexOf("==") > 1)
                        {

                            // The pattern "==" has no regex metacharacters, so this splits on the
                            // literal text. Only the first two pieces are used: "a1==b==c" stores
                            // the value "b".
                            string[] words = Regex.Split(line, "==");
                            words[0] = words[0].Trim();
                            words[0] = words[0].ToLower();
                            words[1] = words[1].Trim();

                            // Keys are stored trimmed and lower-cased, which is the same
                            // normalisation Translate applies before a lookup.
                            if (words[0].Length >= 2)
                            {
                                strInputs = strInputs + words[0] + " == " + words[1] + "\n";
                                // When a key appears more than once, the first occurrence wins and
                                // later lines are ignored.
                                if (!LanguageHash.ContainsKey(words[0]))
                                {
                                    LanguageHash.Add(words[0], words[1]);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// split String by another
        /// </summary>
        /// <param name="testString"></param>
        /// <param name="split"></param>
        /// <returns></returns>
        public static string[] SplitByString(String testString, String split)
        {
            // Scans left to right for non-overlapping matches and records their start positions in
            // splitLoc, then cuts the text between them. For example, "a,,b" split by "," finds
            // matches at 1 and 2, giving count 2 and the result ["a", "", "b"]. Adjacent
            // separators therefore yield empty segments.
            int count = 0;
            int i = 0;
            // Determine the number of segments to split the array into for 
            // our split string (find the number of "split" items
            int[] splitLoc = new int[testString.Length + 1];
            while (i < testString.Length)
            {
                int temp = testString.IndexOf(split, i);
                if (temp != -1)
                {
                    splitLoc[count++] = temp;
                    i = temp + split.Length;
                    // Past this substring we found
                }
                else
                {
                    // We ran out of matches, set i to the end
                    // of our test string and exit out of loop
                    i = testString.Length;
                }
            }
            // split the string into "count" amount of segments
            String[] arr = new String[count + 1];
            // Initlize our return array (what we will return)

            if (count == 0) arr[0] = testString;
            else
            {
                // After this decrement, count indexes the last match. The loop fills the segments
                // between each pair of consecutive matches, and the line after it takes everything
                // past the last match.
                count--;
                arr[0] = testString.Substring(0, splitLoc[0]);

                for (int j = 0; j < count; j++)
                    arr[j + 1] = testString.Substring(splitLoc[j] + split.Length, splitLoc[j + 1] - splitLoc[j] - split.Length);

                arr[count + 1] = testString.Substring(splitLoc[count] + split.Length);
            }
            return arr;
        }


        /// <summary>
        /// A table with two or fewer entries counts as no language pack, so a file with only one or
        /// two valid lines leaves all text untranslated.
        /// </summary>
        public static bool HasLanguagePack()
        {
            if (LanguageHash == null || LanguageHash.Count <= 2) return false;
            return true;
        }

        /// <summary>
        /// Looks up the trimmed, lower-cased key, so "  File " finds the entry "file". The
        /// original, untrimmed key comes back when there is no pack, no entry, or an empty value; a
        /// line such as "abc==" stores an empty value.
        /// </summary>
        public static String Translate(String key)
        {

            if (HasLanguagePack())
            {
                String key2 = key.Trim().ToLower();
                if (LanguageHash.ContainsKey(key2) && ((String)LanguageHash[key2]).Length >= 1)
                    return (String)LanguageHash[key2];
            }

            return key;
        }


        /// <summary>
        /// Replaces each control's Text with its translation, depth-first through the control tree.
        /// Calling it twice on the same tree looks up the already translated text as a key.
        /// </summary>
        public static void TranslateControlRecursive(Control cntrl)
        {
            if (HasLanguagePack())
            {
                cntrl.Text = Translate(cntrl.Text);

                if (cntrl.Controls.Count > 0)
                {
                    System.Collections.IEnumerator myEnumerator = cntrl.Controls.GetEnumerator();
                    // Each child's Text is translated once, at the top of the recursive call.
                    while (myEnumerator.MoveNext())
                    {
                        TranslateControlRecursive((Control)myEnumerator.Current);
                    }
                }
            }
        }

        /// <summary>
        /// Does the same as the control version for a menu tree; IsParent is true only when the
        /// item has submenu items to descend into.
        /// </summary>
        public static void TranslateMenuItemRecursive(MenuItem mi)
        {
            if (HasLanguagePack())
            {
                mi.Text = Translate(mi.Text);

                if (mi.IsParent)
                {
                    System.Collections.IEnumerator myEnumerator = mi.MenuItems.GetEnumerator();
                    // Submenu items are translated once, at the top of the recursive call.
                    while (myEnumerator.MoveNext())
                    {
                        TranslateMenuItemRecursive((MenuItem)myEnumerator.Current);
                    }
                }
            }
        }


        /// <summary>
        /// Reads the default (unnamed) value of regKey, first under the current user and then under
        /// the local machine. It is run once by the ExeDir initializer.
        /// </summary>
        public static string GetExeDir()
        {
            String dir;
            try
            {
                // OpenSubKey returns null for a missing key and GetValue null for a missing default
                // value; either throws here and control falls through to the machine-wide key.
                using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(LanviroSetup.regKey, false))
                    dir = rk.GetValue("").ToString();
                return dir;
            }
            catch (Exception ex)
            {
                try
                {
                    dir = Registry.LocalMachine.OpenSubKey(LanviroSetup.regKey, false).GetValue("").ToString();
                    return dir;
                }
                catch (Exception ex1)
                {
                    {
                        // Last resort when neither hive has the key. This depends on the working
                        // directory at the moment LanviroSetup is first used.
                        dir = Environment.CurrentDirectory;
                    }
                    return dir;
                }
            }
        }

        public static LinearGradientMode getGradientDirection()
        {
            // The comparisons are case-sensitive, and the stored text must be spelled
            // "ForwardDiagnal" to select ForwardDiagonal. Any other string falls through to
            // BackwardDiagonal.
            if (gradientDirection.Equals("Horizontal")) return LinearGradientMode.Horizontal;
            if (gradientDirection.Equals("Vertical")) return LinearGradientMode.Vertical;
            if (gradientDirection.Equals("ForwardDiagnal")) return LinearGradientMode.ForwardDiagonal;
            return LinearGradientMode.BackwardDiagonal;
        }

        public static string SoftwareTitle = "Lanviro";
        public static string Version = "Lanviro 4.8";

        /// <summary>
        /// Computed once at type initialization. Later registry changes do not move ExeDir or any
        /// path derived from it.
        /// </summary>
        public static string ExeDir = LanviroSetup.GetExeDir();

        public static string ReleaseFile = LanviroSetup.ExeDir + "\\ReleaseHistory.txt";
        public static string BrushDir = ExeDir + "\\brushes";
        public static string MaskDir = ExeDir + "\\masks";

        public static string FlashDir = ExeDir + "\\flash";
        public static string TextureDir = ExeDir + "\\textures";
        public static string PluginDir = ExeDir + "\\plugin";

        /// <summary>
        /// This path depends on PluginDir, which is declared above it.
        /// </summary>
        public static string PluginCacheDir = PluginDir + "\\cache";

        public static string PluginDllFileName = "plugin.dll";
        public static string PluginDllAliasFileName = "psa.dll";
        public static string MSVCRT10DllFileName = "MSVCRT10.DLL";

        public static string PluginLoadLogFileName = PluginDir + "\\ps_loading_log.txt";

        public static int CheckNewVersionDateInMonth = 15;

        public static string LastSaveFileExt = ".jpg";

        public static string SetupFileName = ExeDir + "\\setup.cnf";
        public static string LanguageFileName = ExeDir + "\\ptb_language.txt";
        public static string ReleaseNoteFileName = ExeDir + "\\release_note.txt";
        public static string PluginListFileName = PluginDir + "\\plugin_list.xml";


        /// <summary>
        /// Both the last-save and last-open folders start at the install folder.
        /// </summary>
        public static string LastSaveDir = ExeDir;
        public static string LastOpenDir = ExeDir;
        public static string LastWorkedFile = null;

        public static Object monitorObj = new Object();
        //thumbs var 
        public static ImageOpenFileDialog ThumbOpenDialogPlug = new ImageOpenFileDialog();

        public static string HotkeyConfigXMLFile = ExeDir + "\\HotkeyConfig.xml";

        public static String PaletteDir = ExeDir + "\\palettes";
        public static String DefaultPaletteName = "default.plt";
        /// <summary>
        /// Built from PaletteDir and DefaultPaletteName at initialization; reassigning either one
        /// later does not update this path.
        /// </summary>
        public static String CurrentPaletteName = PaletteDir + "\\" + DefaultPaletteName;

        public static int DefaultDPI = 96;
        public static String DefaultFileExt = ".pob";

        public static int autoScrollHotkey = 0;
        public static int savedHotkey = 0;

        public static int ScrollBarSize = 19;

        public static Color TranspColor = Color.Empty;

        /// <summary>
        /// The brush and pen capture TranspColor at initialization, so assigning a new TranspColor
        /// later leaves both unchanged.
        /// </summary>
        public static Brush TranspBrush = new SolidBrush(TranspColor);
        public static Pen TranspPen = new Pen(TranspColor);
        
        /// <summary>
        /// The gradient runs from (0,0) to (10,10) and repeats beyond that span, so the drawn
        /// outline alternates between black and white along the diagonal.
        /// </summary>
        public static Pen SelectionPen = new Pen(new LinearGradientBrush(new Point(0, 0), new Point(10, 10), Color.Black, Color.White));
        public static Pen SelectionPen2 = new Pen(Color.FromArgb(90, Color.SkyBlue));
        /// <summary>Every canvas fills its selection with this colour at low opacity; Color.Empty for none.</summary>
        public static Color SelectionMaskColor = Color.Empty;
   
        /// <summary>
        /// This pen and the next use opposite gradient directions and reversed colour order, so the
        /// two produce mirrored patterns.
        /// </summary>
        public static Pen SelectionComplementPen1 = new Pen(new LinearGradientBrush(new Rectangle(0, 0, 10, 10),
             Color.Transparent, Color.ForestGreen, LinearGradientMode.ForwardDiagonal));
        public static Pen SelectionComplementPen2 = new Pen(new LinearGradientBrush(new Rectangle(0, 0, 10, 10),
             Color.ForestGreen, Color.Transparent, LinearGradientMode.BackwardDiagonal));

        public static int BorderResizeBoxLen = 6;

        public static int FuzzySensitive = 20;
        public static int FuzzyMaxSize = 100; //px MAX

        public static int FuzzyTolerance = 20; //RGB difference

        public static int BrushWidth = 20;
        public static int BrushHeight = 20;
        public static Shape BrushShape = Shape.oval;

        public static FileInfo[] ImageBrushFileInfo = null;

        public static bool useTexture = false;
        public static bool useImageTexture = true;
        public static HatchStyle styleTexture = HatchStyle.Cross;

        public static Bitmap imageTexture = null;
        public static FileInfo[] TextureImageBrushFileInfo = null;

        //close Dock Panel automatically, since PanelClosePrompt = false
        public static bool PanelClosePrompt = true;

        public static bool ApplicationQuit = false;

        public static int OffsetAdjust = 20;

        public static int Pressure=4;
        public static int Distance=8;

        public static string SelectMode = "Single";

        public static int PenSize=2;

        public static LineCap PaintLineStartCap = LineCap.Round;
        public static LineCap PaintLineEndCap = LineCap.Round;

        public static CustomLineCap PaintCustomLineStartCap = null;
        public static CustomLineCap PaintCustomLineEndCap = null;

        public static DashStyle PaintLineStyle=DashStyle.Solid;

        public static int BlurSize = 2;

        public static int DashSegLen = 4;


        public static Color FrameBgColor = Color.ForestGreen;


        public static ArrayList hotkeyConfigs = new ArrayList();
       //gif export 
        public static bool Icon32=true;
        public static bool Icon48=false;
        public static bool Icon64=false;
        public static bool Icon16 = true;


        public static bool GifOctreeComp = true;

        //copy and past one layer
        public static Layer GlobalClipboardLayer = null;
        public static ArrayList GlobalClipboardBatchLayers = new ArrayList();

        public static string gradientDirection = "Horizontal";
        public static string gradientMode = "Single";
        public static int gradientRange =500;
        public static bool useGradient=false;

        public static int roundRectangleFactor = 10;

        public static bool autoLayerGeneration = true;

        public static int DefaultDelay = 200;


        //save to clipboard
        public static Bitmap photoClipBoard=null;
        /// <summary>
        /// Stays null until LoadLanguageFile finds the language file; HasLanguagePack treats null
        /// as no pack.
        /// </summary>
        public static Hashtable LanguageHash=null;

        public static BorderStyle photoPanelStyle = BorderStyle.None;

        public static bool CaptureAsNewLayer = false;

        public static int enlargeHeight = 250;

        //flash Player
        public static string lastFlashPath = ExeDir + "\\flash";
        public static string FlashDefaultPlayListFile = ExeDir + "\\flash\\defaultPlayList.xml";
        /// <summary>
        /// Starts as the default playlist path, so it must stay below FlashDefaultPlayListFile.
        /// </summary>
        public static string FlashCurPlayListFile = FlashDefaultPlayListFile;

        public static string CustomizedSelectionsFile = ExeDir + "\\selections.ptb";
        public static CustomizedSelections css = null;

        public static int DefaultResolution=96;
        public static int DefaultWidth=800;
        public static int DefaultHeight=600;

        public static Color DefualtBackColor = Color.White;

        /// <summary>
        /// Copies TextureDir's value at initialization; it does not follow later changes to
        /// TextureDir.
        /// </summary>
        public static string DefaultBgTextureDir = LanviroSetup.TextureDir;

        public static string PDFLicense = "YOUR-PDF-LICENSE-KEY";
	}


    /// <summary>
    /// Every cursor is read from disk on the first access to any member of this class. If one file
    /// cannot be loaded, the type initializer throws, and every later use of the class fails with
    /// TypeInitializationException.
    /// </summary>
    public class LanviroCursors
    {
        /// <summary>
        /// Ends with a backslash so that cursor file names can be appended directly.
        /// </summary>
        public static string cursorDir = LanviroSetup.ExeDir + "\\cursors\\";

        public static Cursor transpCursor = new Cursor(cursorDir + "transparentPen.cur");
        public static Cursor colorPickerCursor = new Cursor(cursorDir + "colorPicker.cur");

        public static Cursor drawTextCursor = new Cursor(cursorDir + "drawText.cur");
        public static Cursor drawPenCursor = new Cursor(cursorDir + "drawPen.cur");
        public static Cursor drawBrushCursor = new Cursor(cursorDir + "drawBrush.cur");
        public static Cursor drawShapeCursor = new Cursor(cursorDir + "drawShape.cur");

        public static Cursor fillShapeCursor = new Cursor(cursorDir + "fillShape.cur");

        public static Cursor magicSelectorCursor = new Cursor(cursorDir + "magicSelector.cur");
        public static Cursor airBrushCursor = new Cursor(cursorDir + "airbrush.cur");
        public static Cursor smudgeCursor = new Cursor(cursorDir + "smudge.cur");
        public static Cursor bucketFillCursor = new Cursor(cursorDir + "bucket_fill.cur");
        public static Cursor cloneCursor = new Cursor(cursorDir + "clone.cur");

        public static Cursor makeupCursor = new Cursor(cursorDir + "makeup.cur");

        public static Cursor shapeBrushCursor = new Cursor(cursorDir + "shapeBrush.cur");
    }
}
