namespace AOKStudio
{
    partial class AOKStudioMainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AOKStudioMainForm));
            this.ResView = new System.Windows.Forms.ListView();
            this.colTableNo = new System.Windows.Forms.ColumnHeader();
            this.colResNo = new System.Windows.Forms.ColumnHeader();
            this.colSize = new System.Windows.Forms.ColumnHeader();
            this.colType = new System.Windows.Forms.ColumnHeader();
            this.colDesc = new System.Windows.Forms.ColumnHeader();
            this.RightMenu_LV = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editResToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteResToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addResToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extractToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editResourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addResourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteResourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extractResourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aOCEditHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenFD = new System.Windows.Forms.OpenFileDialog();
            this.SaveFD = new System.Windows.Forms.SaveFileDialog();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.MainToolBar = new System.Windows.Forms.ToolStrip();
            this.ToolBtnOpen = new System.Windows.Forms.ToolStripButton();
            this.ToolBtnSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolBtnEdit = new System.Windows.Forms.ToolStripButton();
            this.ToolBtnAdd = new System.Windows.Forms.ToolStripButton();
            this.ToolBtnDel = new System.Windows.Forms.ToolStripButton();
            this.ToolBtnExtract = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolTxtSearch = new System.Windows.Forms.ToolStripLabel();
            this.ToolTbSearch = new System.Windows.Forms.ToolStripComboBox();
            this.ToolBtnSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolBtnCal = new System.Windows.Forms.ToolStripButton();
            this.StatusBar = new System.Windows.Forms.StatusStrip();
            this.ToolStatusFileName = new System.Windows.Forms.ToolStripStatusLabel();
            this.ProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.OpenResFD = new System.Windows.Forms.OpenFileDialog();
            this.SaveResFBD = new System.Windows.Forms.FolderBrowserDialog();
            this.Preview = new SlpLib.SlpViewer();
            this.RightMenu_LV.SuspendLayout();
            this.MainMenu.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.MainToolBar.SuspendLayout();
            this.StatusBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // ResView
            // 
            this.ResView.AllowColumnReorder = true;
            this.ResView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTableNo,
            this.colResNo,
            this.colSize,
            this.colType,
            this.colDesc});
            this.ResView.ContextMenuStrip = this.RightMenu_LV;
            this.ResView.FullRowSelect = true;
            this.ResView.GridLines = true;
            this.ResView.HideSelection = false;
            this.ResView.Location = new System.Drawing.Point(0, 66);
            this.ResView.MultiSelect = false;
            this.ResView.Name = "ResView";
            this.ResView.Size = new System.Drawing.Size(542, 449);
            this.ResView.TabIndex = 0;
            this.ResView.UseCompatibleStateImageBehavior = false;
            this.ResView.View = System.Windows.Forms.View.Details;
            this.ResView.SelectedIndexChanged += new System.EventHandler(this.ResView_SelectedIndexChanged);
            this.ResView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ResView_MouseDown);
            // 
            // colTableNo
            // 
            this.colTableNo.Text = "表号";
            this.colTableNo.Width = 25;
            // 
            // colResNo
            // 
            this.colResNo.Text = "资源号";
            this.colResNo.Width = 80;
            // 
            // colSize
            // 
            this.colSize.Text = "长度 (KB)";
            this.colSize.Width = 115;
            // 
            // colType
            // 
            this.colType.Text = "类型";
            this.colType.Width = 65;
            // 
            // colDesc
            // 
            this.colDesc.Text = "描述";
            this.colDesc.Width = 250;
            // 
            // RightMenu_LV
            // 
            this.RightMenu_LV.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editResToolStripMenuItem,
            this.deleteResToolStripMenuItem,
            this.addResToolStripMenuItem,
            this.extractToolStripMenuItem});
            this.RightMenu_LV.Name = "RightMenu";
            this.RightMenu_LV.Size = new System.Drawing.Size(123, 92);
            // 
            // editResToolStripMenuItem
            // 
            this.editResToolStripMenuItem.Name = "editResToolStripMenuItem";
            this.editResToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.editResToolStripMenuItem.Text = "编辑资源";
            this.editResToolStripMenuItem.Click += new System.EventHandler(this.editResToolStripMenuItem_Click);
            // 
            // deleteResToolStripMenuItem
            // 
            this.deleteResToolStripMenuItem.Name = "deleteResToolStripMenuItem";
            this.deleteResToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.deleteResToolStripMenuItem.Text = "删除资源";
            this.deleteResToolStripMenuItem.Click += new System.EventHandler(this.deleteResToolStripMenuItem_Click);
            // 
            // addResToolStripMenuItem
            // 
            this.addResToolStripMenuItem.Name = "addResToolStripMenuItem";
            this.addResToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.addResToolStripMenuItem.Text = "增加资源";
            this.addResToolStripMenuItem.Click += new System.EventHandler(this.addResToolStripMenuItem_Click);
            // 
            // extractToolStripMenuItem
            // 
            this.extractToolStripMenuItem.Name = "extractToolStripMenuItem";
            this.extractToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.extractToolStripMenuItem.Text = "提取资源";
            this.extractToolStripMenuItem.Click += new System.EventHandler(this.extractToolStripMenuItem_Click);
            // 
            // MainMenu
            // 
            this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.MainMenu.Location = new System.Drawing.Point(0, 0);
            this.MainMenu.Name = "MainMenu";
            this.MainMenu.Size = new System.Drawing.Size(907, 24);
            this.MainMenu.TabIndex = 1;
            this.MainMenu.Text = "MainMenu";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.toolStripSeparator4,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator5,
            this.closeToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.fileToolStripMenuItem.Text = "文件";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripMenuItem.Image")));
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.openToolStripMenuItem.Text = "打开";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(107, 6);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.saveToolStripMenuItem.Text = "保存";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveAsToolStripMenuItem.Image")));
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.saveAsToolStripMenuItem.Text = "保存为";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(107, 6);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.closeToolStripMenuItem.Text = "关闭";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.exitToolStripMenuItem.Text = "退出";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editResourceToolStripMenuItem,
            this.addResourceToolStripMenuItem,
            this.deleteResourceToolStripMenuItem,
            this.extractResourceToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.editToolStripMenuItem.Text = "编辑";
            // 
            // editResourceToolStripMenuItem
            // 
            this.editResourceToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("editResourceToolStripMenuItem.Image")));
            this.editResourceToolStripMenuItem.Name = "editResourceToolStripMenuItem";
            this.editResourceToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.editResourceToolStripMenuItem.Text = "编辑资源";
            this.editResourceToolStripMenuItem.Click += new System.EventHandler(this.editResourceToolStripMenuItem_Click);
            // 
            // addResourceToolStripMenuItem
            // 
            this.addResourceToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("addResourceToolStripMenuItem.Image")));
            this.addResourceToolStripMenuItem.Name = "addResourceToolStripMenuItem";
            this.addResourceToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.addResourceToolStripMenuItem.Text = "添加资源";
            this.addResourceToolStripMenuItem.Click += new System.EventHandler(this.addResourceToolStripMenuItem_Click);
            // 
            // deleteResourceToolStripMenuItem
            // 
            this.deleteResourceToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deleteResourceToolStripMenuItem.Image")));
            this.deleteResourceToolStripMenuItem.Name = "deleteResourceToolStripMenuItem";
            this.deleteResourceToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.deleteResourceToolStripMenuItem.Text = "删除资源";
            this.deleteResourceToolStripMenuItem.Click += new System.EventHandler(this.deleteResourceToolStripMenuItem_Click);
            // 
            // extractResourceToolStripMenuItem
            // 
            this.extractResourceToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("extractResourceToolStripMenuItem.Image")));
            this.extractResourceToolStripMenuItem.Name = "extractResourceToolStripMenuItem";
            this.extractResourceToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.extractResourceToolStripMenuItem.Text = "提取资源";
            this.extractResourceToolStripMenuItem.Click += new System.EventHandler(this.extractResourceToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calculatorToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.toolsToolStripMenuItem.Text = "工具";
            // 
            // calculatorToolStripMenuItem
            // 
            this.calculatorToolStripMenuItem.Name = "calculatorToolStripMenuItem";
            this.calculatorToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.calculatorToolStripMenuItem.Text = "计算器";
            this.calculatorToolStripMenuItem.Click += new System.EventHandler(this.calculatorToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aOCEditHelpToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(43, 20);
            this.helpToolStripMenuItem.Text = "帮助";
            // 
            // aOCEditHelpToolStripMenuItem
            // 
            this.aOCEditHelpToolStripMenuItem.Name = "aOCEditHelpToolStripMenuItem";
            this.aOCEditHelpToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.aOCEditHelpToolStripMenuItem.Text = "AOK Studio 帮助";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.aboutToolStripMenuItem.Text = "关于";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(857, 2);
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 25);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(857, 41);
            this.toolStripContainer1.TabIndex = 4;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.MainToolBar);
            // 
            // MainToolBar
            // 
            this.MainToolBar.Dock = System.Windows.Forms.DockStyle.None;
            this.MainToolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MainToolBar.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.MainToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolBtnOpen,
            this.ToolBtnSave,
            this.toolStripSeparator6,
            this.ToolBtnEdit,
            this.ToolBtnAdd,
            this.ToolBtnDel,
            this.ToolBtnExtract,
            this.toolStripSeparator1,
            this.ToolTxtSearch,
            this.ToolTbSearch,
            this.ToolBtnSearch,
            this.toolStripSeparator2,
            this.ToolBtnCal});
            this.MainToolBar.Location = new System.Drawing.Point(0, 0);
            this.MainToolBar.Name = "MainToolBar";
            this.MainToolBar.Size = new System.Drawing.Size(857, 39);
            this.MainToolBar.Stretch = true;
            this.MainToolBar.TabIndex = 0;
            this.MainToolBar.Text = "MainToolBar";
            // 
            // ToolBtnOpen
            // 
            this.ToolBtnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBtnOpen.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtnOpen.Image")));
            this.ToolBtnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBtnOpen.Name = "ToolBtnOpen";
            this.ToolBtnOpen.Size = new System.Drawing.Size(36, 36);
            this.ToolBtnOpen.Text = "Open a new file";
            this.ToolBtnOpen.Click += new System.EventHandler(this.ToolBtnOpen_Click);
            // 
            // ToolBtnSave
            // 
            this.ToolBtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBtnSave.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtnSave.Image")));
            this.ToolBtnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBtnSave.Name = "ToolBtnSave";
            this.ToolBtnSave.Size = new System.Drawing.Size(36, 36);
            this.ToolBtnSave.Text = "Save";
            this.ToolBtnSave.Click += new System.EventHandler(this.ToolBtnSave_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 39);
            // 
            // ToolBtnEdit
            // 
            this.ToolBtnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBtnEdit.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtnEdit.Image")));
            this.ToolBtnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBtnEdit.Name = "ToolBtnEdit";
            this.ToolBtnEdit.Size = new System.Drawing.Size(36, 36);
            this.ToolBtnEdit.Text = "Edit Resource";
            this.ToolBtnEdit.Click += new System.EventHandler(this.ToolBtnEdit_Click);
            // 
            // ToolBtnAdd
            // 
            this.ToolBtnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBtnAdd.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtnAdd.Image")));
            this.ToolBtnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBtnAdd.Name = "ToolBtnAdd";
            this.ToolBtnAdd.Size = new System.Drawing.Size(36, 36);
            this.ToolBtnAdd.Text = "Add Resource";
            this.ToolBtnAdd.Click += new System.EventHandler(this.ToolBtnAdd_Click);
            // 
            // ToolBtnDel
            // 
            this.ToolBtnDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBtnDel.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtnDel.Image")));
            this.ToolBtnDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBtnDel.Name = "ToolBtnDel";
            this.ToolBtnDel.Size = new System.Drawing.Size(36, 36);
            this.ToolBtnDel.Text = "Delete Resource";
            this.ToolBtnDel.Click += new System.EventHandler(this.ToolBtnDel_Click);
            // 
            // ToolBtnExtract
            // 
            this.ToolBtnExtract.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBtnExtract.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtnExtract.Image")));
            this.ToolBtnExtract.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBtnExtract.Name = "ToolBtnExtract";
            this.ToolBtnExtract.Size = new System.Drawing.Size(36, 36);
            this.ToolBtnExtract.Text = "Extract Resource";
            this.ToolBtnExtract.Click += new System.EventHandler(this.ToolBtnExtract_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // ToolTxtSearch
            // 
            this.ToolTxtSearch.Name = "ToolTxtSearch";
            this.ToolTxtSearch.Size = new System.Drawing.Size(31, 36);
            this.ToolTxtSearch.Text = "查找";
            // 
            // ToolTbSearch
            // 
            this.ToolTbSearch.Name = "ToolTbSearch";
            this.ToolTbSearch.Size = new System.Drawing.Size(121, 39);
            // 
            // ToolBtnSearch
            // 
            this.ToolBtnSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBtnSearch.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtnSearch.Image")));
            this.ToolBtnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBtnSearch.Name = "ToolBtnSearch";
            this.ToolBtnSearch.Size = new System.Drawing.Size(36, 36);
            this.ToolBtnSearch.Text = "Search";
            this.ToolBtnSearch.Click += new System.EventHandler(this.ToolBtnSearch_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // ToolBtnCal
            // 
            this.ToolBtnCal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ToolBtnCal.Image = ((System.Drawing.Image)(resources.GetObject("ToolBtnCal.Image")));
            this.ToolBtnCal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolBtnCal.Name = "ToolBtnCal";
            this.ToolBtnCal.Size = new System.Drawing.Size(36, 36);
            this.ToolBtnCal.Text = "Calculator";
            this.ToolBtnCal.Click += new System.EventHandler(this.ToolBtnCal_Click);
            // 
            // StatusBar
            // 
            this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStatusFileName,
            this.ProgressBar});
            this.StatusBar.Location = new System.Drawing.Point(0, 539);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new System.Drawing.Size(907, 22);
            this.StatusBar.TabIndex = 5;
            this.StatusBar.Text = "StatusBar";
            // 
            // ToolStatusFileName
            // 
            this.ToolStatusFileName.Name = "ToolStatusFileName";
            this.ToolStatusFileName.Size = new System.Drawing.Size(10, 17);
            this.ToolStatusFileName.Text = " ";
            // 
            // ProgressBar
            // 
            this.ProgressBar.Name = "ProgressBar";
            this.ProgressBar.Size = new System.Drawing.Size(100, 16);
            // 
            // Preview
            // 
            this.Preview.Location = new System.Drawing.Point(548, 66);
            this.Preview.Name = "Preview";
            this.Preview.Size = new System.Drawing.Size(357, 379);
            this.Preview.TabIndex = 6;
            // 
            // AOKStudioMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(907, 561);
            this.Controls.Add(this.Preview);
            this.Controls.Add(this.StatusBar);
            this.Controls.Add(this.MainMenu);
            this.Controls.Add(this.toolStripContainer1);
            this.Controls.Add(this.ResView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MainMenu;
            this.MaximizeBox = false;
            this.Name = "AOKStudioMainForm";
            this.Text = "AOK Studio";
            this.Load += new System.EventHandler(this.AOKStudio_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AOKStudioMainForm_FormClosing);
            this.RightMenu_LV.ResumeLayout(false);
            this.MainMenu.ResumeLayout(false);
            this.MainMenu.PerformLayout();
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.MainToolBar.ResumeLayout(false);
            this.MainToolBar.PerformLayout();
            this.StatusBar.ResumeLayout(false);
            this.StatusBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
