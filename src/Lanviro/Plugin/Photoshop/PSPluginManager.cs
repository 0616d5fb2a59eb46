/*
 * Provides a fixed dialog for editing Photoshop filter plugin entries grouped by category, kept as
 * ArrayLists in pc.ht under the category name. The constructor loads entries through pc and builds
 * one tab per key. Every tab shows the same panel and grid, which is rebound to the selected
 * category's list whenever the tab changes. Bar buttons add, delete or re-path entries, add,
 * rename or remove categories, set Preload on all entries, and save through pc. Exit closes the
 * form and reports OK only if a save happened.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using DevComponents.DotNetBar;

namespace Lanviro.Plugin.Photoshop
{
	/// <summary>
	/// Summary description for PSPluginManager.
	/// </summary>
	public class PSPluginManager : System.Windows.Forms.Form
	{
		private PanelEx panelEx1;
		private System.Windows.Forms.DataGrid pluginEntryGrid;
		private DevComponents.DotNetBar.TabItem CategoryTab;
		private DevComponents.DotNetBar.TabControl tabControl1;
		private DevComponents.DotNetBar.TabItem tabItem1;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.Bar controlBar;
		private DevComponents.DotNetBar.ButtonItem cmdAddPlugins;
		private DevComponents.DotNetBar.ButtonItem cmdDeletePlugins;
		private DevComponents.DotNetBar.ButtonItem cmdChangePluginPath;
		private DevComponents.DotNetBar.ButtonItem cmdRemoveCategory;
		private DevComponents.DotNetBar.ButtonItem cmdAddCategory;
		private DevComponents.DotNetBar.ButtonItem cmdCheckAll;
		private DevComponents.DotNetBar.ButtonItem cmdSave;
		private DevComponents.DotNetBar.ButtonItem cmdExit;
		private DevComponents.DotNetBar.ButtonItem cmdChangeName;
		private DevComponents.DotNetBar.ButtonItem cmdUncheckAll;

		public PSPluginCollection pc = new PSPluginCollection();
		/// <summary>
		/// Set by cmdSave_Click and read by cmdExit_Click; it is never reset, so edits made after a
		/// save still end in DialogResult.OK.
		/// </summary>
		private bool savedFlag = false;
		/// <summary>
		/// Used only to read plugin captions in cmdAddPlugins_Click; it stays null when the
		/// parameterless constructor is used.
		/// </summary>
		private LanviroMain lanviro = null;

		public PSPluginManager()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public PSPluginManager (String path, LanviroMain pm) : this()
		{
			lanviro = pm;
			
			pc.LoadPlugins (path);
			// The first key reuses the designer's tabItem1, which already owns tabControlPanel1;
			// later keys get bare tabs that receive the panel when selected. Tab order follows the
			// enumeration order of pc.ht.Keys.
			int k=0;
			foreach (String s in pc.ht.Keys)
			{
				if (k>0)
				{
					TabItem ti = new TabItem ();
					ti.Text = s;
					tabControl1.Tabs.Add (ti);
				}
				else
				{
					tabItem1.Text = s;
				}
				k++;
			}
			tabControl1.SelectedTabIndex = 0;
			// With no keys loaded, tabItem1 keeps its designer text and the grid is bound to
			// whatever pc.ht returns for it.
			pluginEntryGrid.DataSource = pc.ht[tabItem1.Text];
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PSPluginManager));
      this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
      this.pluginEntryGrid = new System.Windows.Forms.DataGrid();
      this.CategoryTab = new DevComponents.DotNetBar.TabItem(this.components);
      this.tabControl1 = new DevComponents.DotNetBar.TabControl();
      this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
      this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
      this.controlBar = new DevComponents.DotNetBar.Bar();
      this.cmdAddPlugins = new DevComponents.DotNetBar.ButtonItem();
      this.cmdDeletePlugins = new DevComponents.DotNetBar.ButtonItem();
      this.cmdChangePluginPath = new DevComponents.DotNetBar.ButtonItem();
      this.cmdAddCategory = new DevComponents.DotNetBar.ButtonItem();
      this.cmdRemoveCategory = new DevComponents.DotNetBar.ButtonItem();
      this.cmdCheckAll = new DevComponents.DotNetBar.ButtonItem();
      this.cmdSave = new DevComponents.DotNetBar.ButtonItem();
      this.cmdExit = new DevComponents.DotNetBar.ButtonItem();
      this.cmdChangeName = new DevComponents.DotNetBar.ButtonItem();
      this.cmdUncheckAll = new DevComponents.DotNetBar.ButtonItem();
      this.panelEx1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pluginEntryGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
      this.tabControl1.SuspendLayout();
      this.tabControlPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.controlBar)).BeginInit();
      this.SuspendLayout();
      // 
      // panelEx1
      // 
      this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
      this.panelEx1.Controls.Add(this.pluginEntryGrid);
      this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelEx1.Location = new System.Drawing.Point(1, 1);
      this.panelEx1.Name = "panelEx1";
      this.panelEx1.Size = new System.Drawing.Size(614, 329);
      this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
      this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
      this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
      this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
      this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.panelEx1.Style.GradientAngle = 90;
      this.panelEx1.TabIndex = 0;
      this.panelEx1.Text = "panelEx1";
      // 
      // pluginEntryGrid
      // 
      this.pluginEntryGrid.AllowSorting = false;
      this.pluginEntryGrid.DataMember = "";
      this.pluginEntryGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pluginEntryGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.pluginEntryGrid.Location = new System.Drawing.Point(0, 0);
      this.pluginEntryGrid.Name = "pluginEntryGrid";
      this.pluginEntryGrid.PreferredColumnWidth = 90;
      this.pluginEntryGrid.Size = new System.Drawing.Size(614, 329);
      this.pluginEntryGrid.TabIndex = 0;
      // 
      // CategoryTab
      // 
      this.CategoryTab.AttachedControl = this.panelEx1;
      this.CategoryTab.Name = "CategoryTab";
      this.CategoryTab.Text = "Category";
      // 
      // tabControl1
      // 
      this.tabControl1.CanReorderTabs = true;
      this.tabControl1.Controls.Add(this.tabControlPanel1);
      this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControl1.Location = new System.Drawing.Point(0, 0);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
      this.tabControl1.SelectedTabIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(616, 357);
      this.tabControl1.TabIndex = 1;
      this.tabControl1.Tabs.Add(this.tabItem1);
      this.tabControl1.Text = "tabControl1";
      this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
      this.tabControl1.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabControl1_SelectedTabChanged);
      // 
      // tabControlPanel1
      // 
      this.tabControlPanel1.Controls.Add(this.panelEx1);
      this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControlPanel1.DockPadding.All = 1;
      this.tabControlPanel1.Location = new System.Drawing.Point(0, 26);
      this.tabControlPanel1.Name = "tabControlPanel1";
      this.tabControlPanel1.Size = new System.Drawing.Size(616, 331);
      this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(243, 244, 250);
      this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(243, 244, 250);
      this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(124, 124, 148);
      this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
      this.tabControlPanel1.Style.GradientAngle = 90;
      this.tabControlPanel1.TabIndex = 1;
      this.tabControlPanel1.TabItem = this.tabItem1;
      // 
      // tabItem1
      // 
      this.tabItem1.AttachedControl = this.tabControlPanel1;
      this.tabItem1.Name = "tabItem1";
      this.tabItem1.Text = "tabItem1";
      // 
      // controlBar
      // 
      this.controlBar.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.controlBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                                                                              this.cmdAddPlugins,
                                                                              this.cmdDeletePlugins,
                                                                              this.cmdChangePluginPath,
                                                                              this.cmdAddCategory,
                                                                              this.cmdRemoveCategory,
                                                                              this.cmdChangeName,
                                                                              this.cmdCheckAll,
                                                                              this.cmdUncheckAll,
                                                                              this.cmdSave,
                                                                              this.cmdExit});
      this.controlBar.Location = new System.Drawing.Point(0, 357);
      this.controlBar.Name = "controlBar";
      this.controlBar.Size = new System.Drawing.Size(616, 25);
      this.controlBar.Stretch = true;
      this.controlBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.controlBar.TabIndex = 2;
      this.controlBar.TabStop = false;
      this.controlBar.Text = "bar1";
      this.controlBar.ItemClick += new System.EventHandler(this.controlBar_ItemClick);
      // 
      // cmdAddPlugins
      // 
      this.cmdAddPlugins.Image = ((System.Drawing.Image)(resources.GetObject("cmdAddPlugins.Image")));
      this.cmdAddPlugins.ImagePaddingHorizontal = 8;
      this.cmdAddPlugins.Name = "cmdAddPlugins";
      this.cmdAddPlugins.Text = "buttonItem1";
      this.cmdAddPlugins.Tooltip = "Add new plugins to current category";
      this.cmdAddPlugins.Click += new System.EventHandler(this.cmdAddPlugins_Click);
      // 
      // cmdDeletePlugins
      // 
      this.cmdDeletePlugins.Image = ((System.Drawing.Image)(resources.GetObject("cmdDeletePlugins.Image")));
      this.cmdDeletePlugins.ImagePaddingHorizontal = 8;
      this.cmdDeletePlugins.Name = "cmdDeletePlugins";
      this.cmdDeletePlugins.Text = "buttonItem2";
      this.cmdDeletePlugins.Tooltip = "Remove plugins from current category";
      this.cmdDeletePlugins.Click += new System.EventHandler(this.cmdDeletePlugins_Click);
      // 
      // cmdChangePluginPath
      // 
      this.cmdChangePluginPath.Image = ((System.Drawing.Image)(resources.GetObject("cmdChangePluginPath.Image")));
      this.cmdChangePluginPath.ImagePaddingHorizontal = 8;
      this.cmdChangePluginPath.Name = "cmdChangePluginPath";
      this.cmdChangePluginPath.Text = "buttonItem1";
      this.cmdChangePluginPath.Tooltip = "Change the path of current selected plugin";
      this.cmdChangePluginPath.Click += new System.EventHandler(this.cmdChangePluginPath_Click);
      // 
      // cmdAddCategory
      // 
      this.cmdAddCategory.Image = ((System.Drawing.Image)(resources.GetObject("cmdAddCategory.Image")));
      this.cmdAddCategory.ImagePaddingHorizontal = 8;
      this.cmdAddCategory.Name = "cmdAddCategory";
      this.cmdAddCategory.Text = "buttonItem1";
      this.cmdAddCategory.Tooltip = "Add new plugin category";
      this.cmdAddCategory.Click += new System.EventHandler(this.cmdAddCategory_Click);
      // 
      // cmdRemoveCategory
      // 
      this.cmdRemoveCategory.Image = ((System.Drawing.Image)(resources.GetObject("cmdRemoveCategory.Image")));
      this.cmdRemoveCategory.ImagePaddingHorizontal = 8;
      this.cmdRemoveCategory.Name = "cmdRemoveCategory";
      this.cmdRemoveCategory.Text = "buttonItem1";
      this.cmdRemoveCategory.Tooltip = "Remove current plugin category";
      this.cmdRemoveCategory.Click += new System.EventHandler(this.cmdRemoveCategory_Click);
      // 
      // cmdCheckAll
      // 
      this.cmdCheckAll.Image = ((System.Drawing.Image)(resources.GetObject("cmdCheckAll.Image")));
      this.cmdCheckAll.ImagePaddingHorizontal = 8;
      this.cmdCheckAll.Name = "cmdCheckAll";
      this.cmdCheckAll.Text = "buttonItem1";
      this.cmdCheckAll.Tooltip = "Chech the preload of all plugins in current category";
      this.cmdCheckAll.Click += new System.EventHandler(this.cmdCheckAll_Click);
      // 
      // cmdSave
      // 
      this.cmdSave.Image = ((System.Drawing.Image)(resources.GetObject("cmdSave.Image")));
      this.cmdSave.ImagePaddingHorizontal = 8;
      this.cmdSave.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Far;
      this.cmdSave.Name = "cmdSave";
      this.cmdSave.Text = "buttonItem1";
      this.cmdSave.Tooltip = "Save all plugins setup";
      this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
      // 
      // cmdExit
      // 
      this.cmdExit.Image = ((System.Drawing.Image)(resources.GetObject("cmdExit.Image")));
      this.cmdExit.ImagePaddingHorizontal = 8;
      this.cmdExit.Name = "cmdExit";
      this.cmdExit.Text = "buttonItem1";
      this.cmdExit.Tooltip = "Exit";
      this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
      // 
      // cmdChangeName
      // 
      this.cmdChangeName.Image = ((System.Drawing.Image)(resources.GetObject("cmdChangeName.Image")));
      this.cmdChangeName.ImagePaddingHorizontal = 8;
      this.cmdChangeName.Name = "cmdChangeName";
      this.cmdChangeName.Tooltip = "Rename current plugin category";
      this.cmdChangeName.Click += new System.EventHandler(this.cmdChangeName_Click);
      // 
      // cmdUncheckAll
      // 
      this.cmdUncheckAll.Image = ((System.Drawing.Image)(resources.GetObject("cmdUncheckAll.Image")));
      this.cmdUncheckAll.ImagePaddingHorizontal = 8;
      this.cmdUncheckAll.Name = "cmdUncheckAll";
      this.cmdUncheckAll.Tooltip = "Uncheck the preload of all plugins in current category";
      this.cmdUncheckAll.Click += new System.EventHandler(this.cmdUncheckAll_Click);
      // 
      // PSPluginManager
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(616, 382);
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.controlBar);
      this.ControlBox = false;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "PSPluginManager";
      this.ShowInTaskbar = false;
      this.Text = "PSPluginManager";
      this.TopMost = true;
      this.panelEx1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.pluginEntryGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
      this.tabControl1.ResumeLayout(false);
      this.tabControlPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.controlBar)).EndInit();
      this.ResumeLayout(false);

    }
		#endregion

		private void tabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
		{
			try
			{
				// Only one panel exists, so it is moved onto the newly selected tab before the
				// grid is rebound; any exception here is swallowed and the grid keeps its old
				// source.
				if (tabControl1.SelectedTabIndex >=0 && tabControl1.SelectedTabIndex < tabControl1.Tabs.Count)
				{
					tabControl1.SelectedTab.AttachedControl = this.tabControlPanel1;
					pluginEntryGrid.DataSource = pc.ht[tabControl1.SelectedTab.Text];
				}
			}
			catch (Exception)
			{
			}
		}

		private void cmdSave_Click(object sender, System.EventArgs e)
		{
			pc.SavePlugins (pc.pluginXMLPath);
			savedFlag = true;
		}

		/// <summary>
		/// Closing returns OK if Save was pressed at least once during this session, otherwise
		/// Cancel.
		/// </summary>
		private void cmdExit_Click(object sender, System.EventArgs e)
		{
			if (savedFlag)
			{
				DialogResult = DialogResult.OK;
			}
			else
			{
				DialogResult = DialogResult.Cancel;
			}
			this.Close ();
		}

		private void cmdAddPlugins_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog ();
			ofd.DefaultExt = ".8bf";
			ofd.Multiselect = true;
			ofd.Filter = "Photoshop Filter Plugin (*.8bf)|*.8bf";
			ofd.InitialDirectory = LanviroSetup.PluginDir;

			if (ofd.ShowDialog ().Equals (DialogResult.OK))
			{
				// Before any plugin is read, the cache folder gets the helper DLL, copied from its
				// alias name under the exe folder, and the runtime DLL. Each is copied only if it
				// is missing from the cache and present beside the exe.
				if (!Directory.Exists (LanviroSetup.PluginCacheDir))
				{
					Directory.CreateDirectory (LanviroSetup.PluginCacheDir);
				}

				if (!System.IO.File.Exists (LanviroSetup.PluginCacheDir+"\\"+LanviroSetup.PluginDllFileName) 
					&& System.IO.File.Exists (LanviroSetup.ExeDir+"\\"+LanviroSetup.PluginDllAliasFileName))
				{
					System.IO.File.Copy (LanviroSetup.ExeDir+"\\"+LanviroSetup.PluginDllAliasFileName, LanviroSetup.PluginCacheDir+"\\"+LanviroSetup.PluginDllFileName);
				}
				if (!System.IO.File.Exists (LanviroSetup.PluginCacheDir+"\\"+LanviroSetup.MSVCRT10DllFileName) 
					&& System.IO.File.Exists (LanviroSetup.ExeDir+"\\"+LanviroSetup.MSVCRT10DllFileName))
				{
					System.IO.File.Copy (LanviroSetup.ExeDir+"\\"+LanviroSetup.MSVCRT10DllFileName, LanviroSetup.PluginCacheDir+"\\"+LanviroSetup.MSVCRT10DllFileName);
				}

				for (int i=0; i<ofd.FileNames.Length; i++)
				{
					PSPluginEntry pe = new PSPluginEntry ();
					pe.Path = ofd.FileNames[i];
					FileInfo fi = new FileInfo (pe.Path);
				
					// A plugin is copied into the cache under its bare file name, and an existing
					// file of that name is kept. Two plugins with the same name from different
					// folders therefore share the first copy.
					String tempPath = LanviroSetup.PluginCacheDir+"\\"+fi.Name;
					if (!System.IO.File.Exists (tempPath))
					{
						System.IO.File.Copy (pe.Path, tempPath);
					}

					try
					{
						// The caption is read from the cached copy, while Path keeps the file's
						// original location. If reading fails, the entry is named after its index
						// in the selection, so the third file becomes "plugin: 2".
						pe.Name = lanviro.PSPluginGetPluginCaption (tempPath);
					}
					catch (Exception)
					{
						pe.Name = "plugin: "+i;
					}
					pe.Description = "";
					pe.ThumbPath = "";
					pe.Preload = true;
					// A category created by Add Category holds null until its first plugins
					// arrive, so the list is created here.
					if (pc.ht[tabControl1.SelectedTab.Text] == null)
					{
						pc.ht[tabControl1.SelectedTab.Text] = new ArrayList ();
					}
					((ArrayList) (pc.ht[tabControl1.SelectedTab.Text])).Add (pe);
				}
				RefreshList ();
			}
		}

		/// <summary>
		/// Unbinding first makes the grid rebuild its rows from the list's current contents;
		/// callers use this after changing entries in place.
		/// </summary>
		public void RefreshList ()
		{
			pluginEntryGrid.DataSource = null;
			pluginEntryGrid.DataSource = pc.ht[tabControl1.SelectedTab.Text];
		}

		private void cmdDeletePlugins_Click(object sender, System.EventArgs e)
		{
			if (pc.ht[tabControl1.SelectedTab.Text] == null)
			{
				return;
			}
			ArrayList delSelectedIndexList = new ArrayList ();
			// Indices are gathered from last to first, so the RemoveAt calls below never shift a
			// row still waiting to be removed. For example, selected rows 1 and 3 give [3, 1],
			// which removes row 3 and then row 1.
			for (int i=((ArrayList) (pc.ht[tabControl1.SelectedTab.Text])).Count-1; i>=0; i--)
			{
				if (pluginEntryGrid.IsSelected (i))
				{
					delSelectedIndexList.Add (i);
				}
			}
			try
			{
				// The current row is moved to 0, ignoring errors, and the grid is unbound before
				// rows are removed from its source list.
				pluginEntryGrid.CurrentRowIndex = 0;
			}
			catch (Exception)
			{
			}
			pluginEntryGrid.DataSource = null;
			for (int k=0; k< delSelectedIndexList.Count; k++)
			{
				((ArrayList) (pc.ht[tabControl1.SelectedTab.Text])).RemoveAt ((int) (delSelectedIndexList[k]));
			}
			pluginEntryGrid.DataSource = pc.ht[tabControl1.SelectedTab.Text];
		}

		private void controlBar_ItemClick(object sender, System.EventArgs e)
		{
		}

		private void cmdChangePluginPath_Click(object sender, System.EventArgs e)
		{
			if (pc.ht[tabControl1.SelectedTab.Text] == null)
			{
				return;
			}
			ArrayList selectedIndexList = new ArrayList ();
			for (int i=((ArrayList) (pc.ht[tabControl1.SelectedTab.Text])).Count-1; i>=0; i--)
			{
				if (pluginEntryGrid.IsSelected (i))
				{
					selectedIndexList.Add (i);
				}
			}
			// Works only when exactly one row is selected. Only Path changes; Name and the cached
			// copy made at add time stay as they were.
			if (selectedIndexList.Count == 1)
			{
				OpenFileDialog ofd = new OpenFileDialog ();
				ofd.DefaultExt = ".8bf";
				ofd.Multiselect = false;
				ofd.Filter = "Photoshop Filter Plugin (*.8bf)|*.8bf";
				ofd.InitialDirectory = LanviroSetup.PluginDir;
				if (ofd.ShowDialog ().Equals (DialogResult.OK))
				{
					((PSPluginEntry) ((ArrayList) (pc.ht[tabControl1.SelectedTab.Text]))[(int) selectedIndexList[0]]).Path = ofd.FileName;
					RefreshList ();
					pluginEntryGrid.CurrentRowIndex = (int) selectedIndexList[0];
				}
			}
		}

		private void cmdAddCategory_Click(object sender, System.EventArgs e)
		{
			QuickDialog dlg = new QuickDialog ("Please input category name","");
			dlg.ShowDialog (this);
			// A name already in use is left as it is, with its list.
			if (dlg.DialogResult.Equals (DialogResult.OK) && !pc.ht.Contains (dlg.getValue ()))
			{
				TabItem ti = new TabItem ();
				ti.Text = dlg.getValue ();
				tabControl1.Tabs.Add (ti);
				// The new key starts with no list, and its tab gets the shared panel only when it
				// is selected.
				pc.ht[ti.Text] = null;
			}
		}

		private void cmdRemoveCategory_Click(object sender, System.EventArgs e)
		{
			String key = tabControl1.SelectedTab.Text;
			TabItem ti = tabControl1.SelectedTab;
			// Whichever tab is at index 0 cannot be removed; since tabs can be reordered, that
			// need not be tabItem1.
			if (tabControl1.SelectedTabIndex > 0)
			{
				ti.AttachedControl = null;
				tabControl1.Tabs.Remove (ti);
				pc.ht.Remove (key);
				// If tabItem1 was the removed tab, it is put back at position 0. Either way the
				// view returns to tabItem1 with the shared panel and its category's list.
				if (!tabControl1.Tabs.Contains (tabItem1))
					tabControl1.Tabs.Insert (0, tabItem1);
				tabItem1.AttachedControl = this.tabControlPanel1;
				pluginEntryGrid.DataSource = pc.ht[tabItem1.Text];
				tabControl1.SelectedTab = tabItem1;
			}
			else
			{
				MessageBox.Show (this, "You can't remove this default category!");
			}
		}

		private void cmdCheckAll_Click(object sender, System.EventArgs e)
		{
			// An empty category, whose value is null, is left untouched; otherwise every entry's
			// Preload flag is set and the grid is refreshed.
			if (pc.ht[tabControl1.SelectedTab.Text] != null)
			{
				ArrayList al = ((ArrayList) pc.ht[tabControl1.SelectedTab.Text]);
				foreach (PSPluginEntry p in al)
				{
					p.Preload = true;
				}
				RefreshList ();
			}
		}

		private void cmdUncheckAll_Click(object sender, System.EventArgs e)
		{
			// Same as Check All, but it clears Preload on every entry of the selected category.
			if (pc.ht[tabControl1.SelectedTab.Text] != null)
			{
				ArrayList al = ((ArrayList) pc.ht[tabControl1.SelectedTab.Text]);
				foreach (PSPluginEntry p in al)
				{
					p.Preload = false;
				}
				RefreshList ();
			}
		}

		/// <summary>
		/// Renames the selected category by moving its list to the new key and retitling the tab.
		/// An empty category simply keeps a null value under the new name.
		/// </summary>
		private void cmdChangeName_Click(object sender, System.EventArgs e)
		{
			QuickDialog dlg = new QuickDialog ("Please input new category name","");
			dlg.ShowDialog (this);
			if (dlg.DialogResult.Equals (DialogResult.OK) && !pc.ht.Contains (dlg.getValue ()))
			{
				// The list is stored under the new name before the old key is removed; a name already
				// in use (this category's own included) changes nothing.
				pc.ht[dlg.getValue ()] = pc.ht[tabControl1.SelectedTab.Text];
				pc.ht.Remove (tabControl1.SelectedTab.Text);
				tabControl1.SelectedTab.Text = dlg.getValue ();
				RefreshList ();
			}
		}
	}

	/// <summary>
	/// Holds one plugin's settings. The manager grid binds to lists of these, and the properties
	/// below are what it shows and edits.
	/// </summary>
	public class PSPluginEntry
	{
		private string _name;
		private string _path;
		private string _thumbPath;
		private bool _preload;
		private string _description;

		public string Name
		{
			get
			{
				return _name;
			}
			set
			{
				_name = value;
			}
		}

		public string Path
		{
			get
			{
				return _path;
			}
			set
			{
				_path = value;
			}
		}

		public string ThumbPath
		{
			get
			{
				return _thumbPath;
			}
			set
			{
				_thumbPath = value;
			}
		}

		public bool Preload
		{
			get
			{
				return _preload;
			}
			set
			{
				_preload = value;
			}
		}

		public string Description
		{
			get
			{
				return _description;
			}

			set
			{
				_description = value;
			}
		}
	}
}
