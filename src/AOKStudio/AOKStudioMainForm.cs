/*
 * Main window of a DRS archive editor. On Load it reads preferences, and each open of a .drs file
 * builds a new DRS object whose data tables RefreshListView lists in ResView, one row per
 * resource. Toolbar, main menu and context menu handlers all lead into a few methods that open,
 * add, save, edit, delete or extract. The edit, delete and extract methods pass the selected row
 * index to DRS's index methods unchanged. Shared state is DRS, filePath, fileOpened and
 * Preference. Preference must be created in Init before any dialog opens, and it is written back
 * on FormClosing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AOKStudio
{
	#region AOKStudioMainForm class
	/// <summary>
	/// AOK Stuido（这不科学的编辑器 ^ ^）
	/// </summary>
	public partial class AOKStudioMainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Rows are rebuilt by RefreshListView: table by table, then resource by resource within
		/// each table.
		/// </summary>
		private System.Windows.Forms.ListView ResView;
		private System.Windows.Forms.MenuStrip MainMenu;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aOCEditHelpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ColumnHeader colResNo;
		private System.Windows.Forms.ColumnHeader colSize;
		private System.Windows.Forms.ContextMenuStrip RightMenu_LV;
		private System.Windows.Forms.ToolStripMenuItem editResToolStripMenuItem;
		private System.Windows.Forms.OpenFileDialog OpenFD;
		private System.Windows.Forms.SaveFileDialog SaveFD;
		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.ToolStrip MainToolBar;
		private System.Windows.Forms.ToolStripButton ToolBtnOpen;
		private System.Windows.Forms.ToolStripButton ToolBtnSave;
		private System.Windows.Forms.ToolStripButton ToolBtnCal;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		/// <summary>
		/// The text is the search key; the drop-down items are the search history filled by
		/// AddStringToSearchBoxHistory.
		/// </summary>
		private System.Windows.Forms.ToolStripComboBox ToolTbSearch;
		private System.Windows.Forms.ToolStripLabel ToolTxtSearch;
		private System.Windows.Forms.ToolStripButton ToolBtnSearch;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem calculatorToolStripMenuItem;
		private System.Windows.Forms.ColumnHeader colType;
		private System.Windows.Forms.ColumnHeader colDesc;
		private System.Windows.Forms.ToolStripButton ToolBtnAdd;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ColumnHeader colTableNo;
		private System.Windows.Forms.StatusStrip StatusBar;
		private System.Windows.Forms.ToolStripStatusLabel ToolStatusFileName;
		private System.Windows.Forms.ToolStripProgressBar ProgressBar;
		private System.Windows.Forms.ToolStripMenuItem deleteResToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addResToolStripMenuItem;
		private System.Windows.Forms.OpenFileDialog OpenResFD;
		private System.Windows.Forms.ToolStripMenuItem extractToolStripMenuItem;
		/// <summary>
		/// Picks the folder that ExtractResource writes the selected resource into.
		/// </summary>
		private System.Windows.Forms.FolderBrowserDialog SaveResFBD;
		private System.Windows.Forms.ToolStripButton ToolBtnExtract;
		private System.Windows.Forms.ToolStripButton ToolBtnDel;
		private System.Windows.Forms.ToolStripButton ToolBtnEdit;
		private System.Windows.Forms.ToolStripMenuItem editResourceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addResourceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteResourceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem extractResourceToolStripMenuItem;


		/// <summary>
		/// Open and save act only on names ending in .drs, so picking a .dat or other file through
		/// this filter loads or saves nothing.
		/// </summary>
		private const string FILTER_DRS = "DRS Files (*.drs)|*.drs|DAT Files (*.dat)|*.dat|All Files(*.*)|*.*";
		private const string FILTER_RES = "SLP Files (*.slp)|*.slp|Text Files (*.txt)|*.txt|Wave Files (*.wav)|*.wav|All Files(*.*)|*.*";
        internal const string FILTER_RES_S = "SLP Files (*.slp)|*.slp|All Files (*.*)|*.*";
        internal const string FILTER_RES_B = "Text Files (*.txt)|*.txt|Binary Files (*.bin)|*.bin|All Files (*.*)|*.*";
        internal const string FILTER_RES_W = "Wave Files (*.wav)|*.wav|All Files (*.*)|*.*";
		private const int FIELD_LENGTH = 4;
        /// <summary>
        /// Shows SLP resources read from filePath at a resource's FileOffset; updated only from
        /// ResView_SelectedIndexChanged.
        /// </summary>
        private SlpLib.SlpViewer Preview;

		public AOKStudioMainForm()
		{
			InitializeComponent();
		}
		#endregion

		#region Member & Methods
		#region AOKStudioMainForm members
		/// <summary>
		/// Path of the archive as last opened or saved. It is given to DRS.SaveFile,
		/// DRS.ExtractResource and Preview.Display, and is reset to empty by CloseFile.
		/// </summary>
		string filePath = "";

		/// <summary>
		/// index for the last one which found the key str
		/// </summary>
		int lastSearchedIndex = -1;

		/// <summary>
		/// When the key string for search keep the same, 
		/// if we click the search button twice, we need to 
		/// search from where we ended with last time
		/// </summary>
		string lastSearchedStr = "";

		/// <summary>
		/// Gates adding, saving and searching. It is set only when OpenFile accepts a .drs file and
		/// is cleared by CloseFile.
		/// </summary>
		private bool fileOpened;

		/// <summary>
		/// Null until the first .drs file is opened; CloseFile swaps in an empty DRS rather than
		/// null.
		/// </summary>
		private DRS DRS;
		#endregion

		#region AOKStudioMainForm methods
		private void AOKStudio_Load(object sender, System.EventArgs e)
		{
			Init();
		}

		private void Test()
		{
			fileOpened = true;


		}

		private Preference Preference;
		/// <summary>
		/// Preference is read from "preference.ini", resolved against the working directory. Later
		/// dialogs read their initial folders from it, so this must run first.
		/// </summary>
		private void Init()
		{
			this.Preference = new Preference("preference.ini");
			this.Preference.LoadPreference();

			// FILTER_DRS is shared by open and save, so both dialogs offer the same archive types.
			OpenFD.Filter = FILTER_DRS;
			OpenFD.RestoreDirectory = true;

			OpenResFD.Filter = FILTER_RES;
			OpenResFD.RestoreDirectory = true;

			SaveFD.Filter = FILTER_DRS;
			SaveFD.RestoreDirectory = true;
		}

		/// <summary>
		/// MultiSelect is false, so there is at most one selected index. It returns -1 when nothing
		/// is selected, and every edit, delete and extract method treats -1 as a no-op.
		/// </summary>
		private int ResViewSelectedIndex
		{
			get
			{
				if (ResView.SelectedIndices.Count > 0)
				{
					return ResView.SelectedIndices[0];
				}
				else
				{
					return -1;
				}
			}
		}
		#endregion
		#endregion

		#region Event Handlers

		#region ToolBar Event Handlers
		private void ToolBtnOpen_Click(object sender, System.EventArgs e)
		{
			OpenFile();
		}

		private void ToolBtnAdd_Click(object sender, System.EventArgs e)
		{
			if (fileOpened)
				OpenFileToAdd();
		}

		private void ToolBtnCal_Click(object sender, System.EventArgs e)
		{
			OpenCalc();
		}

		private void ToolBtnSave_Click(object sender, System.EventArgs e)
		{
			if (fileOpened)
			{
				OpenSaveFileDialog();
			}
		}

		private void ToolBtnEdit_Click(object sender, System.EventArgs e)
		{
			EditResource(ResViewSelectedIndex);
		}

		private void ToolBtnDel_Click(object sender, System.EventArgs e)
		{
			DeleteResource(ResViewSelectedIndex);
		}

		private void ToolBtnExtract_Click(object sender, System.EventArgs e)
		{
			ExtractResource(ResViewSelectedIndex);
		}

		/// <summary>
		/// Example: key "slp" matches row 3. The first click starts at 0 because lastSearchedIndex
		/// is -1, then selects row 3 and stores 3. A second click, with row 3 still selected and
		/// the same key in any case, starts at row 4.
		/// </summary>
		private void ToolBtnSearch_Click(object sender, System.EventArgs e)
		{	
			// search from next to the end
			if (fileOpened &&
				ResView.Items.Count > 0 &&
				ToolTbSearch.Text.Trim() != "")
			{
				int searchbegin;
				bool found = false;

				// The search continues only if the user left the last hit selected and the key is
				// unchanged, ignoring case; changing either restarts from the top.
				if (lastSearchedIndex == ResViewSelectedIndex
					&& lastSearchedStr.ToUpper()
					== ToolTbSearch.Text.Trim().ToUpper())
				{
					searchbegin = ResViewSelectedIndex + 1;
				}
				else
				{
					searchbegin = 0;
				}
				
				for (; searchbegin < ResView.Items.Count; searchbegin ++)
				{
					// All five columns of a row are tested, upper-cased on both sides, so the
					// match is a case-insensitive substring match.
					foreach (ListViewItem.ListViewSubItem subitem
					in ResView.Items[searchbegin].SubItems)
					{
						if (subitem.Text.ToUpper().
							Contains(ToolTbSearch.Text.Trim().ToUpper()))
						{
							// Selecting the row raises SelectedIndexChanged, which may refresh the
							// preview.
							ResView.Items[searchbegin].Selected = true;
							ResView.Items[searchbegin].EnsureVisible();		// scroll to the item searched

							// things don't forget to remember..
							lastSearchedStr = ToolTbSearch.Text.Trim();
							lastSearchedIndex = searchbegin;
							found = true;
							break;
						}
					}
					if (found)
						break;
				}

				// didn't found anything, restore to the first record
				if (!found)
				{
					// With the selection cleared below, the selected index becomes -1 and no
					// longer equals 0, so the next click searches from row 0 again.
					lastSearchedIndex = 0;

					#region unselect the original selected items
					foreach (ListViewItem item in ResView.Items)
					{
						item.Selected = false;
					}
					#endregion

					MessageBox.Show("查找完毕");
				}

				// The key is stored in the history whether or not anything matched.
				AddStringToSearchBoxHistory(ToolTbSearch.Text.Trim());
			}
		}
		#endregion
		
		#region Menu Event Handlers
		#region File Menu Event Handlers
		private void openToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			OpenFile();
		}

		private void saveToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (fileOpened)
			{
				OpenSaveFileDialog();
			}
		}

		/// <summary>
		/// Save As and Save both go through OpenSaveFileDialog, so every save asks for a file name.
		/// </summary>
		private void saveAsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (fileOpened)
			{
				OpenSaveFileDialog();
			}
		}

		private void closeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CloseFile();
		}

		private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region Help Menu Event Handlers
		private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The dialog is modal. It is closed on OK and disposed on any result before returning
			// to the main window.
			About obj = new AOKStudio.About();
			if (obj.ShowDialog() == DialogResult.OK)
				obj.Close();
			obj.Dispose();
		}
		#endregion

		#region Edit Menu Event Handlers
		private void undoToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show("Sorry, this function is still under construction. " +
				"Please patiently wait for the next release...or maybe the next next release...");
		}

		private void editResourceToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			EditResource(ResViewSelectedIndex);
		}

		private void addResourceToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (fileOpened)
				OpenFileToAdd();
		}

		private void deleteResourceToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			DeleteResource(ResViewSelectedIndex);
		}

		private void extractResourceToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ExtractResource(ResViewSelectedIndex);
		}
		#endregion

		#region Tools Menu Event Handlers
		private void calculatorToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			OpenCalc();
		}
		#endregion

		#endregion 
		
		#region Context Menu Event Handlers
		private void editResToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			EditResource(ResViewSelectedIndex);
		}

		private void deleteResToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			DeleteResource(ResViewSelectedIndex);
		}

		private void extractToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ExtractResource(ResViewSelectedIndex);
		}

		private void addResToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (fileOpened) OpenFileToAdd();
		}
		#endregion
		#endregion

		#region Open/Edit/Manage/Save Resources

		#region File Methods
		private void OpenFile()
		{
			// Starts in the folder of the last opened file, as stored in Preference.
			OpenFD.InitialDirectory = this.Preference.OpenFilePath;

			if (OpenFD.ShowDialog() == DialogResult.OK)
			{
				// Only .drs files are loaded into DRS. Any other chosen file leaves the open
				// archive, fileOpened and filePath as they were.
				if (OpenFD.FileName.ToUpper().EndsWith(".DRS"))
				{
					ToolStatusFileName.Text = OpenFD.FileName;
					fileOpened = true;
					filePath = OpenFD.FileName;
					OpenDrsFile(OpenFD.FileName);
				}

				// The file's folder is stored and later used as the dialog's initial directory.
				this.Preference.OpenFilePath = System.IO.Path.GetDirectoryName(OpenFD.FileName);
			}
		}

		/// <summary>
		/// The user first picks the file to add, then EditResForm supplies the resource number. A
		/// form reporting Error, or a cancel, adds nothing.
		/// </summary>
		private void OpenFileToAdd()
		{		
			OpenResFD.InitialDirectory = this.Preference.ResFilePath;

			if (fileOpened && OpenResFD.ShowDialog() == DialogResult.OK)
			{
				EditResForm form = new EditResForm();

				if (form.ShowDialog() == DialogResult.OK
					&& !form.Error)
				{
					// DRS receives only the file path and the number; the list is rebuilt
					// afterwards to show the new entry.
					this.DRS.AddResource(
						OpenResFD.FileName,
						form.ResourceNum);
					
					RefreshListView();
				}

				// The folder is recorded whenever a file was picked, even if the resource form was
				// cancelled.
				this.Preference.ResFilePath = System.IO.Path.GetDirectoryName(OpenResFD.FileName);
			}
		}
		
		private void OpenSaveFileDialog()
		{
			SaveFD.InitialDirectory = this.Preference.SaveAsPath;

			if (SaveFD.ShowDialog() == DialogResult.OK)
			{
				if (SaveFD.FileName.ToUpper().EndsWith(".DRS"))
				{
					SaveDrsFile(SaveFD.FileName);
				}

				// The folder is recorded for any chosen name, even when the file is not .drs and
				// nothing is saved.
				this.Preference.SaveAsPath = System.IO.Path.GetDirectoryName(SaveFD.FileName);
			}
		}
		#endregion

		#region edit methods
		/// <summary>
		/// Reads the resource at the row index, lets EditResForm change its number and replacement
		/// file, then writes it back at the same index.
		/// </summary>
		private void EditResource(int idx)
		{
			if (idx > -1)
			{
                DrsResource res = this.DRS.GetResourceByIndex(idx);
                EditResForm form = new EditResForm(res);
				if (form.ShowDialog() == DialogResult.OK && !form.Error)
				{
					res.ResNum = form.ResourceNum;					// 资源编号
					res.Path = form.ReplaceFilePath;				// 替换文件的路径
					// A replacement size of zero leaves FileSize as it was.
					if (form.ReplaceFileSize != 0)
						res.FileSize = form.ReplaceFileSize;		// 文件大小

					#region resource status process
                    // A New resource stays New. Any other resource becomes Changed, which colours
                    // its row orange and blocks extraction and preview until a save.
                    if (res.Status != AOKStudio.DRS.ResourceStatusType.New)
					{
                        res.Status = AOKStudio.DRS.ResourceStatusType.Changed;
					}
					#endregion

                    this.DRS.ReplaceResourceByIndex(idx, res);

					RefreshListView();
				}
			}
		}

        private void DeleteResource(int idx)
        {
            if (idx > -1)
            {
                this.DRS.DeleteResourceByIndex(idx);

                RefreshListView();
            }
        }

        /// <summary>
        /// Extraction is handed filePath, the archive on disk, together with the row index.
        /// </summary>
        private void ExtractResource(int idx)
        {
            if (idx > -1)
            {
                DrsResource res = this.DRS.GetResourceByIndex(idx);

                // Rows that are Changed or New are refused, and the message asks the user to save
                // first.
                if (res.Status == AOKStudio.DRS.ResourceStatusType.Changed
                    || res.Status == AOKStudio.DRS.ResourceStatusType.New)
                {
                    MessageBox.Show("不能提取未保存或者新添加的资源。如要提取，请先保存。");
                    return;
                }
                if (SaveResFBD.ShowDialog() == DialogResult.OK)
                {
                    this.DRS.ExtractResource(SaveResFBD.SelectedPath, filePath, idx);
                }
            }
        }
		#endregion
		#endregion

		#region Drs Methods
		/// <summary>
		/// Each open builds a fresh DRS with the description settings from Preference, so the
		/// previous archive's entries and statuses are dropped.
		/// </summary>
		private void OpenDrsFile(string Path)
		{
            this.DRS = new DRS(this.Preference.UseResDesc, this.Preference.ResDescFileName);
            this.DRS.ReadFromFile(Path);

			RefreshListView();
		}

		private void SaveDrsFile(string Path)
		{
			// SaveFile gets the new target and the previous archive path; filePath is updated only
			// afterwards, so the old path is what it sees.
			this.DRS.SaveFile(Path, filePath);
			// Reloading from the saved file replaces the in-memory DRS. Entries are then read back
			// from disk, so they no longer carry New or Changed.
			OpenDrsFile(Path);
			filePath = Path;

			ToolStatusFileName.Text = Path;

			RefreshListView();
		}

		// close the actual file and all record about that file
		private void CloseFile()
		{
			// clear ListView
			ResView.Items.Clear();

            // An empty DRS rather than null keeps later calls into this.DRS from meeting a null
            // reference.
            this.DRS = new DRS();

			filePath = "";

			ToolStatusFileName.Text = "";

			fileOpened = false;
		}
		#endregion
		#region ListView Refresh/Convert Methods
		/// <summary>
		/// Refresh ListView based on DrsFile object
		/// </summary>
		private void RefreshListView()
		{
			ResView.Items.Clear();
			// Example: table 0 holding 2 resources and table 1 holding 3 give rows 0 to 4, with
			// table numbers 0, 0, 1, 1, 1.
			int datatableno = 0;
            
            foreach (DrsDataTable datatable in this.DRS.DataTable)
			{
                foreach (DrsResource resource in datatable.Resources)
                {
                    string[] params_ = {
										   datatableno.ToString(),
										   resource.ResNum.ToString(),
                                           resource.FileSize.ToString(),
                                           resource.Type.ToString(),
										   resource.Description
                                       };

                    ListViewItem lvi = new ListViewItem(params_);

                    // Unsaved additions and edits are coloured orange, matching the statuses that
                    // block extraction and preview.
                    if (resource.Status == AOKStudio.DRS.ResourceStatusType.New
                        || resource.Status == AOKStudio.DRS.ResourceStatusType.Changed)
                    {
                        lvi.BackColor = Color.Orange;
                    }
                    ResView.Items.Add(lvi);

                }

				datatableno ++;
			}
		}

		/// <summary>
		/// convert integer to hexadecimal, at least two digits, upper-cased.
		/// </summary>
		/// <param name="i"></param>
		/// <returns></returns>
		private string Int2Hex(int i) 
		{
			// Example: 10 gives "0A", 255 gives "FF", and 256 gives "100", since x2 only sets a
			// minimum width.
			return string.Format("{0:x2}", i).ToUpper();
		}
		#endregion

		#region RightMenu Event Methods
		/// <summary>
		/// The context menu is attached to ResView, and this handler sets its items on the right
		/// button press before the menu shows.
		/// </summary>
		private void ResView_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				ListViewItem obj = ResView.GetItemAt(e.X, e.Y);
				if (obj == null)
				{
					// On empty space only Add can be enabled, and only while an archive is open.
					if (fileOpened) addResToolStripMenuItem.Enabled = true;
					else addResToolStripMenuItem.Enabled = false;

					editResToolStripMenuItem.Enabled = false;
					deleteResToolStripMenuItem.Enabled = false;
					extractToolStripMenuItem.Enabled = false;
				}
				else
				{
					editResToolStripMenuItem.Enabled = true;
					deleteResToolStripMenuItem.Enabled = true;
					extractToolStripMenuItem.Enabled = true;
				}
			}
			return;
		}
		#endregion RightMenu Event Methods

		#region Some Helpful Methods
		/// <summary>
		/// 添加字符串到搜索框的ComboBox中，已存在则忽略
		/// </summary>
		/// <param name="str"></param>
		private void AddStringToSearchBoxHistory(string str)
		{
			// The check uses an exact, case-sensitive comparison, so "SLP" and "slp" are kept as
			// separate entries.
			if (str.Trim() != "" &&
				!this.ToolTbSearch.Items.Contains(str.Trim()))
			{
				this.ToolTbSearch.Items.Add(str.Trim());
			}
		}
		#endregion

		/// <summary>
		/// Save the configurations when closing the application
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AOKStudioMainForm_FormClosing(
			object sender, 
			FormClosingEventArgs e)
		{
			// Writes back the folders recorded by the open, add and save dialogs.
			this.Preference.SavePreferece();
		}

		private void OpenCalc()
		{
			System.Diagnostics.Process prc = new System.Diagnostics.Process();
			prc.EnableRaisingEvents = false;
			//Use the windows calculator
			prc.StartInfo.FileName = "calc";
			prc.Start();
			// Dispose releases only this Process object; the started program keeps running.
			prc.Dispose();
		}

        private void ResView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ResViewSelectedIndex > -1)
            {
                DrsResource res = this.DRS.GetResourceByIndex(ResViewSelectedIndex);
                // Only SLP resources are previewed.
                if (res.Type == AOKStudio.DRS.ResourceFileType.SLP)
                {
                    // For unsaved entries, and for entries that are not SLP, the preview is left
                    // showing whatever it showed before.
                    if (res.Status != AOKStudio.DRS.ResourceStatusType.Changed
                        && res.Status != AOKStudio.DRS.ResourceStatusType.New)
                    {
                        this.Preview.Display(filePath, res.FileOffset);
                    }
                    
                }
            }
        }
	}
}
