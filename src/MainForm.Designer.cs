namespace Priritia.DesktopSearch.RenbeVio
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tabsPropertiesGB = new System.Windows.Forms.Panel();
            this.groupBoxSeparator1 = new System.Windows.Forms.PictureBox();
            this.lblTabProperties = new System.Windows.Forms.Label();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.menuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemNewProject = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemNewProjectEng = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemNewProjectFra = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemNewProjectEsp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemNewProjectDeu = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOpenProject = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemExportLocal = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemExportSpecificLocation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemHelpContents = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.deskbarPreviewGB = new System.Windows.Forms.Panel();
            this.deskbarImages = new System.Windows.Forms.ImageList(this.components);
            this.groupBoxSeparator2 = new System.Windows.Forms.PictureBox();
            this.lblDeskbarPreview = new System.Windows.Forms.Label();
            this.toolbarPreviewGB = new System.Windows.Forms.Panel();
            this.panelVisibleArea = new System.Windows.Forms.Panel();
            this.gbVisibleArea = new System.Windows.Forms.GroupBox();
            this.mainToolbarFooterLeft = new System.Windows.Forms.PictureBox();
            this.whitePixel = new System.Windows.Forms.PictureBox();
            this.mainToolbar = new System.Windows.Forms.ToolStrip();
            this.mainToolbarFooter = new System.Windows.Forms.PictureBox();
            this.lblToolbarChangeOrder = new System.Windows.Forms.Label();
            this.rbtn1280x1024 = new System.Windows.Forms.RadioButton();
            this.rbtn1024x768 = new System.Windows.Forms.RadioButton();
            this.rbtn800x600 = new System.Windows.Forms.RadioButton();
            this.lblScreenResolution = new System.Windows.Forms.Label();
            this.btnMoveToolbarItemRight = new System.Windows.Forms.Button();
            this.btnMoveToolbarItemLeft = new System.Windows.Forms.Button();
            this.lblToolbarPreview = new System.Windows.Forms.Label();
            this.subCategoriesPanel = new System.Windows.Forms.Panel();
            this.closeSubCategoriesPanelIcon = new System.Windows.Forms.PictureBox();
            this.btnMoveToolbarSubItemDown = new System.Windows.Forms.Button();
            this.btnMoveToolbarSubItemUp = new System.Windows.Forms.Button();
            this.lblSubCategoryChangeOrder = new System.Windows.Forms.Label();
            this.lblDefaultCategory = new System.Windows.Forms.Label();
            this.cbDefaultCategory = new System.Windows.Forms.ComboBox();
            this.listViewSubCategories = new Priritia.DesktopSearch.RenbeVio.Controls.DragAndDropListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.deskbarPanel = new Priritia.DesktopSearch.RenbeVio.Controls.PriritiaPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listViewDeskbar = new Priritia.DesktopSearch.RenbeVio.Controls.DragAndDropListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.btnMoveDeskbarItemDown = new System.Windows.Forms.Button();
            this.btnMoveDeskbarItemUp = new System.Windows.Forms.Button();
            this.lblDeskbarChangeOrder = new System.Windows.Forms.Label();
            this.propertiesPanel = new Priritia.DesktopSearch.RenbeVio.Controls.PriritiaPanel();
            this.tabPropertiesBottomPanel = new System.Windows.Forms.Panel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnBrowserToolbarImage = new System.Windows.Forms.Button();
            this.chkAvailableInDeskbar = new System.Windows.Forms.CheckBox();
            this.chkAvailableInToolbar = new System.Windows.Forms.CheckBox();
            this.lblPropertyLocation = new System.Windows.Forms.Label();
            this.cbCategoryType = new System.Windows.Forms.ComboBox();
            this.lblPropertyCategoryType = new System.Windows.Forms.Label();
            this.txtToolbarImage = new System.Windows.Forms.TextBox();
            this.lblPropertyToolbarImage = new System.Windows.Forms.Label();
            this.tabPropertiesUrlPanel = new System.Windows.Forms.Panel();
            this.lblSearchUrlOptional = new System.Windows.Forms.Label();
            this.lblHomeUrlOptional = new System.Windows.Forms.Label();
            this.txtQueryURL = new System.Windows.Forms.TextBox();
            this.lblPropertyQueryURL = new System.Windows.Forms.Label();
            this.txtHomeURL = new System.Windows.Forms.TextBox();
            this.lblPropertyHomeURL = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblPropertyName = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lnkNewGroup = new System.Windows.Forms.LinkLabel();
            this.lnkNewTab = new System.Windows.Forms.LinkLabel();
            this.lblTreeViewTitle = new System.Windows.Forms.Label();
            this.tabTreeView = new System.Windows.Forms.TreeView();
            this.tabsPropertiesGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSeparator1)).BeginInit();
            this.mainMenu.SuspendLayout();
            this.deskbarPreviewGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSeparator2)).BeginInit();
            this.toolbarPreviewGB.SuspendLayout();
            this.panelVisibleArea.SuspendLayout();
            this.gbVisibleArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainToolbarFooterLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.whitePixel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainToolbarFooter)).BeginInit();
            this.subCategoriesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closeSubCategoriesPanelIcon)).BeginInit();
            this.deskbarPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.propertiesPanel.SuspendLayout();
            this.tabPropertiesBottomPanel.SuspendLayout();
            this.tabPropertiesUrlPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabsPropertiesGB
            // 
            this.tabsPropertiesGB.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tabsPropertiesGB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tabsPropertiesGB.BackColor = System.Drawing.Color.Transparent;
            this.tabsPropertiesGB.Controls.Add(this.propertiesPanel);
            this.tabsPropertiesGB.Controls.Add(this.groupBoxSeparator1);
            this.tabsPropertiesGB.Controls.Add(this.lblTabProperties);
            this.tabsPropertiesGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 0.01F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabsPropertiesGB.Location = new System.Drawing.Point(10, 34);
            this.tabsPropertiesGB.Margin = new System.Windows.Forms.Padding(0);
            this.tabsPropertiesGB.Name = "tabsPropertiesGB";
            this.tabsPropertiesGB.Size = new System.Drawing.Size(484, 341);
            this.tabsPropertiesGB.TabIndex = 0;
            this.tabsPropertiesGB.Paint += new System.Windows.Forms.PaintEventHandler(this.tabsPropertiesGB_Paint);
            // 
            // groupBoxSeparator1
            // 
            this.groupBoxSeparator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSeparator1.Location = new System.Drawing.Point(2, 40);
            this.groupBoxSeparator1.Name = "groupBoxSeparator1";
            this.groupBoxSeparator1.Size = new System.Drawing.Size(478, 4);
            this.groupBoxSeparator1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.groupBoxSeparator1.TabIndex = 1;
            this.groupBoxSeparator1.TabStop = false;
            // 
            // lblTabProperties
            // 
            this.lblTabProperties.AutoSize = true;
            this.lblTabProperties.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTabProperties.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTabProperties.Location = new System.Drawing.Point(4, 17);
            this.lblTabProperties.Name = "lblTabProperties";
            this.lblTabProperties.Size = new System.Drawing.Size(130, 19);
            this.lblTabProperties.TabIndex = 2;
            this.lblTabProperties.Text = "Tab Properties";
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemFile,
            this.menuItemHelp});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mainMenu.Size = new System.Drawing.Size(850, 24);
            this.mainMenu.TabIndex = 4;
            this.mainMenu.Text = "menuStrip1";
            // 
            // menuItemFile
            // 
            this.menuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemNewProject,
            this.menuItemOpenProject,
            this.menuItemSave,
            this.menuItemSaveAs,
            this.toolStripMenuItem2,
            this.menuItemExport,
            this.toolStripMenuItem1,
            this.menuItemExit});
            this.menuItemFile.Name = "menuItemFile";
            this.menuItemFile.Size = new System.Drawing.Size(37, 20);
            this.menuItemFile.Text = "&File";
            // 
            // menuItemNewProject
            // 
            this.menuItemNewProject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemNewProjectEng,
            this.menuItemNewProjectFra,
            this.menuItemNewProjectEsp,
            this.menuItemNewProjectDeu});
            this.menuItemNewProject.Name = "menuItemNewProject";
            this.menuItemNewProject.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.menuItemNewProject.Size = new System.Drawing.Size(195, 22);
            this.menuItemNewProject.Text = "&New";
            // 
            // menuItemNewProjectEng
            // 
            this.menuItemNewProjectEng.Name = "menuItemNewProjectEng";
            this.menuItemNewProjectEng.Size = new System.Drawing.Size(117, 22);
            this.menuItemNewProjectEng.Text = "En&glish";
            this.menuItemNewProjectEng.Click += new System.EventHandler(this.menuItemNewProjectEng_Click);
            // 
            // menuItemNewProjectFra
            // 
            this.menuItemNewProjectFra.Name = "menuItemNewProjectFra";
            this.menuItemNewProjectFra.Size = new System.Drawing.Size(117, 22);
            this.menuItemNewProjectFra.Text = "F&rench";
            this.menuItemNewProjectFra.Click += new System.EventHandler(this.menuItemNewProjectFra_Click);
            // 
            // menuItemNewProjectEsp
            // 
            this.menuItemNewProjectEsp.Name = "menuItemNewProjectEsp";
            this.menuItemNewProjectEsp.Size = new System.Drawing.Size(117, 22);
            this.menuItemNewProjectEsp.Text = "Span&ish";
            this.menuItemNewProjectEsp.Click += new System.EventHandler(this.menuItemNewProjectEsp_Click);
            // 
            // menuItemNewProjectDeu
            // 
            this.menuItemNewProjectDeu.Name = "menuItemNewProjectDeu";
            this.menuItemNewProjectDeu.Size = new System.Drawing.Size(117, 22);
            this.menuItemNewProjectDeu.Text = "De&utsch";
            this.menuItemNewProjectDeu.Click += new System.EventHandler(this.menuItemNewProjectDeu_Click);
            // 
            // menuItemOpenProject
            // 
            this.menuItemOpenProject.Name = "menuItemOpenProject";
            this.menuItemOpenProject.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.menuItemOpenProject.Size = new System.Drawing.Size(195, 22);
            this.menuItemOpenProject.Text = "&Open";
            this.menuItemOpenProject.Click += new System.EventHandler(this.menuItemOpenProject_Click);
            // 
            // menuItemSave
            // 
            this.menuItemSave.Name = "menuItemSave";
            this.menuItemSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.menuItemSave.Size = new System.Drawing.Size(195, 22);
            this.menuItemSave.Text = "&Save";
            this.menuItemSave.Click += new System.EventHandler(this.menuItemSave_Click);
            // 
            // menuItemSaveAs
            // 
            this.menuItemSaveAs.Name = "menuItemSaveAs";
            this.menuItemSaveAs.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.menuItemSaveAs.Size = new System.Drawing.Size(195, 22);
            this.menuItemSaveAs.Text = "Save &As...";
            this.menuItemSaveAs.Click += new System.EventHandler(this.menuItemSaveAs_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(192, 6);
            // 
            // menuItemExport
            // 
            this.menuItemExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemExportLocal,
            this.menuItemExportSpecificLocation});
            this.menuItemExport.Name = "menuItemExport";
            this.menuItemExport.Size = new System.Drawing.Size(195, 22);
            this.menuItemExport.Text = "&Export";
            // 
            // menuItemExportLocal
            // 
            this.menuItemExportLocal.Name = "menuItemExportLocal";
            this.menuItemExportLocal.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.menuItemExportLocal.Size = new System.Drawing.Size(250, 22);
            this.menuItemExportLocal.Text = "&Export to local FENVAVEL";
            this.menuItemExportLocal.Click += new System.EventHandler(this.menuItemExportLocal_Click);
            // 
            // menuItemExportSpecificLocation
            // 
            this.menuItemExportSpecificLocation.Name = "menuItemExportSpecificLocation";
            this.menuItemExportSpecificLocation.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.L)));
            this.menuItemExportSpecificLocation.Size = new System.Drawing.Size(250, 22);
            this.menuItemExportSpecificLocation.Text = "Export to specific &location";
            this.menuItemExportSpecificLocation.Click += new System.EventHandler(this.menuItemExportSpecificLocation_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(192, 6);
            // 
            // menuItemExit
            // 
            this.menuItemExit.Name = "menuItemExit";
            this.menuItemExit.Size = new System.Drawing.Size(195, 22);
            this.menuItemExit.Text = "&Exit";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // menuItemHelp
            // 
            this.menuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemHelpContents,
            this.toolStripMenuItem3,
            this.menuItemAbout});
            this.menuItemHelp.Name = "menuItemHelp";
            this.menuItemHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.menuItemHelp.Size = new System.Drawing.Size(44, 20);
            this.menuItemHelp.Text = "&Help";
            // 
            // menuItemHelpContents
            // 
            this.menuItemHelpContents.Name = "menuItemHelpContents";
            this.menuItemHelpContents.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.menuItemHelpContents.Size = new System.Drawing.Size(229, 22);
            this.menuItemHelpContents.Text = "&Help Contents";
            this.menuItemHelpContents.Click += new System.EventHandler(this.menuItemHelpContents_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(226, 6);
            // 
            // menuItemAbout
            // 
            this.menuItemAbout.Name = "menuItemAbout";
            this.menuItemAbout.Size = new System.Drawing.Size(229, 22);
            this.menuItemAbout.Text = "&About FENVAVEL Customization Kit";
            this.menuItemAbout.Click += new System.EventHandler(this.menuItemAbout_Click);
            // 
            // deskbarPreviewGB
            // 
            this.deskbarPreviewGB.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.deskbarPreviewGB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.deskbarPreviewGB.BackColor = System.Drawing.Color.Transparent;
            this.deskbarPreviewGB.Controls.Add(this.deskbarPanel);
            this.deskbarPreviewGB.Controls.Add(this.groupBoxSeparator2);
            this.deskbarPreviewGB.Controls.Add(this.lblDeskbarPreview);
            this.deskbarPreviewGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 0.01F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.deskbarPreviewGB.Location = new System.Drawing.Point(503, 34);
            this.deskbarPreviewGB.Margin = new System.Windows.Forms.Padding(0);
            this.deskbarPreviewGB.Name = "deskbarPreviewGB";
            this.deskbarPreviewGB.Size = new System.Drawing.Size(338, 341);
            this.deskbarPreviewGB.TabIndex = 1;
            this.deskbarPreviewGB.Paint += new System.Windows.Forms.PaintEventHandler(this.deskbarPreviewGB_Paint);
            // 
            // deskbarImages
            // 
            this.deskbarImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.deskbarImages.ImageSize = new System.Drawing.Size(16, 16);
            this.deskbarImages.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // groupBoxSeparator2
            // 
            this.groupBoxSeparator2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSeparator2.Location = new System.Drawing.Point(2, 40);
            this.groupBoxSeparator2.Name = "groupBoxSeparator2";
            this.groupBoxSeparator2.Size = new System.Drawing.Size(332, 4);
            this.groupBoxSeparator2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.groupBoxSeparator2.TabIndex = 1;
            this.groupBoxSeparator2.TabStop = false;
            // 
            // lblDeskbarPreview
            // 
            this.lblDeskbarPreview.AutoSize = true;
            this.lblDeskbarPreview.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeskbarPreview.Location = new System.Drawing.Point(3, 17);
            this.lblDeskbarPreview.Name = "lblDeskbarPreview";
            this.lblDeskbarPreview.Size = new System.Drawing.Size(146, 19);
            this.lblDeskbarPreview.TabIndex = 2;
            this.lblDeskbarPreview.Text = "Deskbar preview";
            // 
            // toolbarPreviewGB
            // 
            this.toolbarPreviewGB.BackColor = System.Drawing.Color.Transparent;
            this.toolbarPreviewGB.Controls.Add(this.cbDefaultCategory);
            this.toolbarPreviewGB.Controls.Add(this.lblDefaultCategory);
            this.toolbarPreviewGB.Controls.Add(this.panelVisibleArea);
            this.toolbarPreviewGB.Controls.Add(this.lblToolbarChangeOrder);
            this.toolbarPreviewGB.Controls.Add(this.rbtn1280x1024);
            this.toolbarPreviewGB.Controls.Add(this.rbtn1024x768);
            this.toolbarPreviewGB.Controls.Add(this.rbtn800x600);
            this.toolbarPreviewGB.Controls.Add(this.lblScreenResolution);
            this.toolbarPreviewGB.Controls.Add(this.btnMoveToolbarItemRight);
            this.toolbarPreviewGB.Controls.Add(this.btnMoveToolbarItemLeft);
            this.toolbarPreviewGB.Controls.Add(this.lblToolbarPreview);
            this.toolbarPreviewGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 0.01F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.toolbarPreviewGB.Location = new System.Drawing.Point(10, 384);
            this.toolbarPreviewGB.Name = "toolbarPreviewGB";
            this.toolbarPreviewGB.Padding = new System.Windows.Forms.Padding(3, 3, 5, 5);
            this.toolbarPreviewGB.Size = new System.Drawing.Size(831, 229);
            this.toolbarPreviewGB.TabIndex = 2;
            this.toolbarPreviewGB.Paint += new System.Windows.Forms.PaintEventHandler(this.toolbarPreviewGB_Paint);
            // 
            // panelVisibleArea
            // 
            this.panelVisibleArea.AutoScroll = true;
            this.panelVisibleArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(135)))), ((int)(((byte)(115)))));
            this.panelVisibleArea.Controls.Add(this.gbVisibleArea);
            this.panelVisibleArea.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelVisibleArea.Location = new System.Drawing.Point(3, 72);
            this.panelVisibleArea.Name = "panelVisibleArea";
            this.panelVisibleArea.Size = new System.Drawing.Size(823, 152);
            this.panelVisibleArea.TabIndex = 0;
            // 
            // gbVisibleArea
            // 
            this.gbVisibleArea.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(135)))), ((int)(((byte)(115)))));
            this.gbVisibleArea.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.gbVisibleArea.Controls.Add(this.mainToolbarFooterLeft);
            this.gbVisibleArea.Controls.Add(this.whitePixel);
            this.gbVisibleArea.Controls.Add(this.mainToolbar);
            this.gbVisibleArea.Controls.Add(this.mainToolbarFooter);
            this.gbVisibleArea.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbVisibleArea.ForeColor = System.Drawing.Color.White;
            this.gbVisibleArea.Location = new System.Drawing.Point(8, 10);
            this.gbVisibleArea.Margin = new System.Windows.Forms.Padding(0);
            this.gbVisibleArea.Name = "gbVisibleArea";
            this.gbVisibleArea.Padding = new System.Windows.Forms.Padding(0);
            this.gbVisibleArea.Size = new System.Drawing.Size(764, 123);
            this.gbVisibleArea.TabIndex = 0;
            this.gbVisibleArea.TabStop = false;
            this.gbVisibleArea.Text = "Visible area";
            // 
            // mainToolbarFooterLeft
            // 
            this.mainToolbarFooterLeft.Location = new System.Drawing.Point(6, 80);
            this.mainToolbarFooterLeft.Name = "mainToolbarFooterLeft";
            this.mainToolbarFooterLeft.Size = new System.Drawing.Size(3, 30);
            this.mainToolbarFooterLeft.TabIndex = 0;
            this.mainToolbarFooterLeft.TabStop = false;
            // 
            // whitePixel
            // 
            this.whitePixel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.whitePixel.Location = new System.Drawing.Point(832, 88);
            this.whitePixel.Name = "whitePixel";
            this.whitePixel.Size = new System.Drawing.Size(1, 1);
            this.whitePixel.TabIndex = 1;
            this.whitePixel.TabStop = false;
            this.whitePixel.Visible = false;
            // 
            // mainToolbar
            // 
            this.mainToolbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainToolbar.AutoSize = false;
            this.mainToolbar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.mainToolbar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mainToolbar.Dock = System.Windows.Forms.DockStyle.None;
            this.mainToolbar.GripMargin = new System.Windows.Forms.Padding(0);
            this.mainToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mainToolbar.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.mainToolbar.Location = new System.Drawing.Point(12, 20);
            this.mainToolbar.Name = "mainToolbar";
            this.mainToolbar.Padding = new System.Windows.Forms.Padding(0);
            this.mainToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.mainToolbar.ShowItemToolTips = false;
            this.mainToolbar.Size = new System.Drawing.Size(741, 60);
            this.mainToolbar.TabIndex = 2;
            this.mainToolbar.Text = "toolStrip2";
            this.mainToolbar.ItemAdded += new System.Windows.Forms.ToolStripItemEventHandler(this.mainToolbar_ItemAdded);
            this.mainToolbar.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mainToolbar_ItemClicked);
            // 
            // mainToolbarFooter
            // 
            this.mainToolbarFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainToolbarFooter.BackColor = System.Drawing.Color.Transparent;
            this.mainToolbarFooter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.mainToolbarFooter.Location = new System.Drawing.Point(7, 80);
            this.mainToolbarFooter.Name = "mainToolbarFooter";
            this.mainToolbarFooter.Size = new System.Drawing.Size(746, 30);
            this.mainToolbarFooter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.mainToolbarFooter.TabIndex = 3;
            this.mainToolbarFooter.TabStop = false;
            // 
            // lblToolbarChangeOrder
            // 
            this.lblToolbarChangeOrder.AutoSize = true;
            this.lblToolbarChangeOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToolbarChangeOrder.Location = new System.Drawing.Point(204, 42);
            this.lblToolbarChangeOrder.Name = "lblToolbarChangeOrder";
            this.lblToolbarChangeOrder.Size = new System.Drawing.Size(87, 13);
            this.lblToolbarChangeOrder.TabIndex = 1;
            this.lblToolbarChangeOrder.Text = "Change order:";
            // 
            // rbtn1280x1024
            // 
            this.rbtn1280x1024.AutoSize = true;
            this.rbtn1280x1024.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtn1280x1024.Location = new System.Drawing.Point(691, 44);
            this.rbtn1280x1024.Name = "rbtn1280x1024";
            this.rbtn1280x1024.Size = new System.Drawing.Size(84, 17);
            this.rbtn1280x1024.TabIndex = 4;
            this.rbtn1280x1024.TabStop = true;
            this.rbtn1280x1024.Text = "1280 x 1024";
            this.rbtn1280x1024.UseVisualStyleBackColor = true;
            this.rbtn1280x1024.CheckedChanged += new System.EventHandler(this.rbtn1280x1024_CheckedChanged);
            // 
            // rbtn1024x768
            // 
            this.rbtn1024x768.AutoSize = true;
            this.rbtn1024x768.Checked = true;
            this.rbtn1024x768.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtn1024x768.Location = new System.Drawing.Point(691, 27);
            this.rbtn1024x768.Name = "rbtn1024x768";
            this.rbtn1024x768.Size = new System.Drawing.Size(78, 17);
            this.rbtn1024x768.TabIndex = 3;
            this.rbtn1024x768.TabStop = true;
            this.rbtn1024x768.Text = "1024 x 768";
            this.rbtn1024x768.UseVisualStyleBackColor = true;
            this.rbtn1024x768.CheckedChanged += new System.EventHandler(this.rbtn1024x768_CheckedChanged);
            // 
            // rbtn800x600
            // 
            this.rbtn800x600.AutoSize = true;
            this.rbtn800x600.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtn800x600.Location = new System.Drawing.Point(691, 12);
            this.rbtn800x600.Name = "rbtn800x600";
            this.rbtn800x600.Size = new System.Drawing.Size(72, 17);
            this.rbtn800x600.TabIndex = 2;
            this.rbtn800x600.TabStop = true;
            this.rbtn800x600.Text = "800 x 600";
            this.rbtn800x600.UseVisualStyleBackColor = true;
            this.rbtn800x600.CheckedChanged += new System.EventHandler(this.rbtn800x600_CheckedChanged);
            // 
            // lblScreenResolution
            // 
            this.lblScreenResolution.AutoSize = true;
            this.lblScreenResolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScreenResolution.Location = new System.Drawing.Point(568, 14);
            this.lblScreenResolution.Name = "lblScreenResolution";
            this.lblScreenResolution.Size = new System.Drawing.Size(115, 13);
            this.lblScreenResolution.TabIndex = 5;
            this.lblScreenResolution.Text = "Screen Resolution:";
            // 
            // btnMoveToolbarItemRight
            // 
            this.btnMoveToolbarItemRight.BackColor = System.Drawing.SystemColors.Control;
            this.btnMoveToolbarItemRight.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnMoveToolbarItemRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveToolbarItemRight.Location = new System.Drawing.Point(378, 38);
            this.btnMoveToolbarItemRight.Name = "btnMoveToolbarItemRight";
            this.btnMoveToolbarItemRight.Size = new System.Drawing.Size(75, 23);
            this.btnMoveToolbarItemRight.TabIndex = 1;
            this.btnMoveToolbarItemRight.Text = "Move right";
            this.btnMoveToolbarItemRight.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnMoveToolbarItemRight.UseVisualStyleBackColor = false;
            this.btnMoveToolbarItemRight.Click += new System.EventHandler(this.btnMoveToolbarItemRight_Click);
            // 
            // btnMoveToolbarItemLeft
            // 
            this.btnMoveToolbarItemLeft.BackColor = System.Drawing.SystemColors.Control;
            this.btnMoveToolbarItemLeft.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnMoveToolbarItemLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveToolbarItemLeft.Location = new System.Drawing.Point(297, 38);
            this.btnMoveToolbarItemLeft.Name = "btnMoveToolbarItemLeft";
            this.btnMoveToolbarItemLeft.Size = new System.Drawing.Size(75, 23);
            this.btnMoveToolbarItemLeft.TabIndex = 0;
            this.btnMoveToolbarItemLeft.Text = "Move left";
            this.btnMoveToolbarItemLeft.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMoveToolbarItemLeft.UseVisualStyleBackColor = false;
            this.btnMoveToolbarItemLeft.Click += new System.EventHandler(this.btnMoveToolbarItemLeft_Click);
            // 
            // lblToolbarPreview
            // 
            this.lblToolbarPreview.AutoSize = true;
            this.lblToolbarPreview.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToolbarPreview.Location = new System.Drawing.Point(8, 9);
            this.lblToolbarPreview.Name = "lblToolbarPreview";
            this.lblToolbarPreview.Size = new System.Drawing.Size(142, 19);
            this.lblToolbarPreview.TabIndex = 8;
            this.lblToolbarPreview.Text = "Toolbar preview";
            // 
            // subCategoriesPanel
            // 
            this.subCategoriesPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.subCategoriesPanel.Controls.Add(this.closeSubCategoriesPanelIcon);
            this.subCategoriesPanel.Controls.Add(this.listViewSubCategories);
            this.subCategoriesPanel.Controls.Add(this.btnMoveToolbarSubItemDown);
            this.subCategoriesPanel.Controls.Add(this.btnMoveToolbarSubItemUp);
            this.subCategoriesPanel.Controls.Add(this.lblSubCategoryChangeOrder);
            this.subCategoriesPanel.Location = new System.Drawing.Point(486, 249);
            this.subCategoriesPanel.Name = "subCategoriesPanel";
            this.subCategoriesPanel.Size = new System.Drawing.Size(257, 95);
            this.subCategoriesPanel.TabIndex = 0;
            this.subCategoriesPanel.Visible = false;
            // 
            // closeSubCategoriesPanelIcon
            // 
            this.closeSubCategoriesPanelIcon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closeSubCategoriesPanelIcon.Location = new System.Drawing.Point(224, 3);
            this.closeSubCategoriesPanelIcon.Name = "closeSubCategoriesPanelIcon";
            this.closeSubCategoriesPanelIcon.Size = new System.Drawing.Size(20, 15);
            this.closeSubCategoriesPanelIcon.TabIndex = 0;
            this.closeSubCategoriesPanelIcon.TabStop = false;
            this.closeSubCategoriesPanelIcon.Click += new System.EventHandler(this.closeSubCategoriesPanelIcon_Click);
            // 
            // btnMoveToolbarSubItemDown
            // 
            this.btnMoveToolbarSubItemDown.Location = new System.Drawing.Point(211, 47);
            this.btnMoveToolbarSubItemDown.Name = "btnMoveToolbarSubItemDown";
            this.btnMoveToolbarSubItemDown.Size = new System.Drawing.Size(29, 23);
            this.btnMoveToolbarSubItemDown.TabIndex = 1;
            this.btnMoveToolbarSubItemDown.UseVisualStyleBackColor = true;
            this.btnMoveToolbarSubItemDown.Click += new System.EventHandler(this.btnMoveToolbarSubItemDown_Click);
            // 
            // btnMoveToolbarSubItemUp
            // 
            this.btnMoveToolbarSubItemUp.Location = new System.Drawing.Point(173, 47);
            this.btnMoveToolbarSubItemUp.Name = "btnMoveToolbarSubItemUp";
            this.btnMoveToolbarSubItemUp.Size = new System.Drawing.Size(29, 23);
            this.btnMoveToolbarSubItemUp.TabIndex = 0;
            this.btnMoveToolbarSubItemUp.UseVisualStyleBackColor = true;
            this.btnMoveToolbarSubItemUp.Click += new System.EventHandler(this.btnMoveToolbarSubItemUp_Click);
            // 
            // lblSubCategoryChangeOrder
            // 
            this.lblSubCategoryChangeOrder.AutoSize = true;
            this.lblSubCategoryChangeOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubCategoryChangeOrder.Location = new System.Drawing.Point(165, 30);
            this.lblSubCategoryChangeOrder.Name = "lblSubCategoryChangeOrder";
            this.lblSubCategoryChangeOrder.Size = new System.Drawing.Size(87, 13);
            this.lblSubCategoryChangeOrder.TabIndex = 4;
            this.lblSubCategoryChangeOrder.Text = "Change order:";
            // 
            // lblDefaultCategory
            // 
            this.lblDefaultCategory.AutoSize = true;
            this.lblDefaultCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDefaultCategory.Location = new System.Drawing.Point(204, 14);
            this.lblDefaultCategory.Name = "lblDefaultCategory";
            this.lblDefaultCategory.Size = new System.Drawing.Size(74, 13);
            this.lblDefaultCategory.TabIndex = 9;
            this.lblDefaultCategory.Text = "Default tab:";
            // 
            // cbDefaultCategory
            // 
            this.cbDefaultCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDefaultCategory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDefaultCategory.FormattingEnabled = true;
            this.cbDefaultCategory.Location = new System.Drawing.Point(298, 11);
            this.cbDefaultCategory.Name = "cbDefaultCategory";
            this.cbDefaultCategory.Size = new System.Drawing.Size(154, 21);
            this.cbDefaultCategory.TabIndex = 0;
            this.cbDefaultCategory.SelectionChangeCommitted += new System.EventHandler(this.cbDefaultCategory_SelectionChangeCommited);
            // 
            // listViewSubCategories
            // 
            this.listViewSubCategories.AllowDrop = true;
            this.listViewSubCategories.AllowRowReorder = false;
            this.listViewSubCategories.AutoArrange = false;
            this.listViewSubCategories.BackgroundSelectionColor = System.Drawing.Color.Blue;
            this.listViewSubCategories.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewSubCategories.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.listViewSubCategories.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewSubCategories.ForeColor = System.Drawing.Color.Blue;
            this.listViewSubCategories.FullRowSelect = true;
            this.listViewSubCategories.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewSubCategories.HideSelection = false;
            this.listViewSubCategories.LargeImageList = this.deskbarImages;
            this.listViewSubCategories.Location = new System.Drawing.Point(0, 0);
            this.listViewSubCategories.Margin = new System.Windows.Forms.Padding(0);
            this.listViewSubCategories.MultiSelect = false;
            this.listViewSubCategories.Name = "listViewSubCategories";
            this.listViewSubCategories.OwnerDraw = true;
            this.listViewSubCategories.ShowGroups = false;
            this.listViewSubCategories.Size = new System.Drawing.Size(162, 93);
            this.listViewSubCategories.SmallImageList = this.deskbarImages;
            this.listViewSubCategories.TabIndex = 1;
            this.listViewSubCategories.TabStop = false;
            this.listViewSubCategories.UseCompatibleStateImageBehavior = false;
            this.listViewSubCategories.View = System.Windows.Forms.View.Details;
            this.listViewSubCategories.SelectedIndexChanged += new System.EventHandler(this.listViewSubCategories_SelectedIndexChanged);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "";
            this.columnHeader2.Width = 162;
            // 
            // deskbarPanel
            // 
            this.deskbarPanel.BackColor = System.Drawing.SystemColors.Control;
            this.deskbarPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(158)))), ((int)(((byte)(162)))));
            this.deskbarPanel.BorderWidth = 1;
            this.deskbarPanel.Controls.Add(this.panel1);
            this.deskbarPanel.Controls.Add(this.btnMoveDeskbarItemDown);
            this.deskbarPanel.Controls.Add(this.btnMoveDeskbarItemUp);
            this.deskbarPanel.Controls.Add(this.lblDeskbarChangeOrder);
            this.deskbarPanel.EnableTransparency = false;
            this.deskbarPanel.Location = new System.Drawing.Point(11, 55);
            this.deskbarPanel.Margin = new System.Windows.Forms.Padding(0);
            this.deskbarPanel.Name = "deskbarPanel";
            this.deskbarPanel.Padding = new System.Windows.Forms.Padding(2);
            this.deskbarPanel.Size = new System.Drawing.Size(316, 273);
            this.deskbarPanel.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.listViewDeskbar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 269);
            this.panel1.TabIndex = 0;
            // 
            // listViewDeskbar
            // 
            this.listViewDeskbar.AllowDrop = true;
            this.listViewDeskbar.AllowRowReorder = false;
            this.listViewDeskbar.AutoArrange = false;
            this.listViewDeskbar.BackgroundSelectionColor = System.Drawing.Color.Blue;
            this.listViewDeskbar.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewDeskbar.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewDeskbar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewDeskbar.ForeColor = System.Drawing.Color.Blue;
            this.listViewDeskbar.FullRowSelect = true;
            this.listViewDeskbar.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewDeskbar.HideSelection = false;
            this.listViewDeskbar.LabelWrap = false;
            this.listViewDeskbar.LargeImageList = this.deskbarImages;
            this.listViewDeskbar.Location = new System.Drawing.Point(0, 11);
            this.listViewDeskbar.Margin = new System.Windows.Forms.Padding(0);
            this.listViewDeskbar.MultiSelect = false;
            this.listViewDeskbar.Name = "listViewDeskbar";
            this.listViewDeskbar.OwnerDraw = true;
            this.listViewDeskbar.ShowGroups = false;
            this.listViewDeskbar.Size = new System.Drawing.Size(200, 251);
            this.listViewDeskbar.SmallImageList = this.deskbarImages;
            this.listViewDeskbar.TabIndex = 2;
            this.listViewDeskbar.TabStop = false;
            this.listViewDeskbar.UseCompatibleStateImageBehavior = false;
            this.listViewDeskbar.View = System.Windows.Forms.View.Details;
            this.listViewDeskbar.Click += new System.EventHandler(this.listViewDeskbar_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 200;
            // 
            // btnMoveDeskbarItemDown
            // 
            this.btnMoveDeskbarItemDown.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnMoveDeskbarItemDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveDeskbarItemDown.Location = new System.Drawing.Point(229, 70);
            this.btnMoveDeskbarItemDown.Name = "btnMoveDeskbarItemDown";
            this.btnMoveDeskbarItemDown.Size = new System.Drawing.Size(75, 23);
            this.btnMoveDeskbarItemDown.TabIndex = 1;
            this.btnMoveDeskbarItemDown.Text = "Move Down";
            this.btnMoveDeskbarItemDown.UseVisualStyleBackColor = true;
            this.btnMoveDeskbarItemDown.Click += new System.EventHandler(this.btnMoveDeskbarItemDown_Click);
            // 
            // btnMoveDeskbarItemUp
            // 
            this.btnMoveDeskbarItemUp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnMoveDeskbarItemUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMoveDeskbarItemUp.Location = new System.Drawing.Point(229, 41);
            this.btnMoveDeskbarItemUp.Name = "btnMoveDeskbarItemUp";
            this.btnMoveDeskbarItemUp.Size = new System.Drawing.Size(75, 23);
            this.btnMoveDeskbarItemUp.TabIndex = 0;
            this.btnMoveDeskbarItemUp.Text = "Move Up";
            this.btnMoveDeskbarItemUp.UseVisualStyleBackColor = true;
            this.btnMoveDeskbarItemUp.Click += new System.EventHandler(this.btnMoveDeskbarItemUp_Click);
            // 
            // lblDeskbarChangeOrder
            // 
            this.lblDeskbarChangeOrder.AutoSize = true;
            this.lblDeskbarChangeOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeskbarChangeOrder.Location = new System.Drawing.Point(226, 19);
            this.lblDeskbarChangeOrder.Name = "lblDeskbarChangeOrder";
            this.lblDeskbarChangeOrder.Size = new System.Drawing.Size(87, 13);
            this.lblDeskbarChangeOrder.TabIndex = 3;
            this.lblDeskbarChangeOrder.Text = "Change order:";
            // 
            // propertiesPanel
            // 
            this.propertiesPanel.BackColor = System.Drawing.SystemColors.Control;
            this.propertiesPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(158)))), ((int)(((byte)(162)))));
            this.propertiesPanel.BorderWidth = 1;
            this.propertiesPanel.Controls.Add(this.tabPropertiesBottomPanel);
            this.propertiesPanel.Controls.Add(this.tabPropertiesUrlPanel);
            this.propertiesPanel.Controls.Add(this.txtName);
            this.propertiesPanel.Controls.Add(this.lblPropertyName);
            this.propertiesPanel.Controls.Add(this.panel3);
            this.propertiesPanel.EnableTransparency = false;
            this.propertiesPanel.Location = new System.Drawing.Point(10, 55);
            this.propertiesPanel.Margin = new System.Windows.Forms.Padding(0);
            this.propertiesPanel.Name = "propertiesPanel";
            this.propertiesPanel.Padding = new System.Windows.Forms.Padding(2);
            this.propertiesPanel.Size = new System.Drawing.Size(463, 273);
            this.propertiesPanel.TabIndex = 0;
            // 
            // tabPropertiesBottomPanel
            // 
            this.tabPropertiesBottomPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabPropertiesBottomPanel.Controls.Add(this.btnDelete);
            this.tabPropertiesBottomPanel.Controls.Add(this.btnSave);
            this.tabPropertiesBottomPanel.Controls.Add(this.btnCancel);
            this.tabPropertiesBottomPanel.Controls.Add(this.btnAdd);
            this.tabPropertiesBottomPanel.Controls.Add(this.btnBrowserToolbarImage);
            this.tabPropertiesBottomPanel.Controls.Add(this.chkAvailableInDeskbar);
            this.tabPropertiesBottomPanel.Controls.Add(this.chkAvailableInToolbar);
            this.tabPropertiesBottomPanel.Controls.Add(this.lblPropertyLocation);
            this.tabPropertiesBottomPanel.Controls.Add(this.cbCategoryType);
            this.tabPropertiesBottomPanel.Controls.Add(this.lblPropertyCategoryType);
            this.tabPropertiesBottomPanel.Controls.Add(this.txtToolbarImage);
            this.tabPropertiesBottomPanel.Controls.Add(this.lblPropertyToolbarImage);
            this.tabPropertiesBottomPanel.Location = new System.Drawing.Point(190, 137);
            this.tabPropertiesBottomPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tabPropertiesBottomPanel.Name = "tabPropertiesBottomPanel";
            this.tabPropertiesBottomPanel.Size = new System.Drawing.Size(267, 127);
            this.tabPropertiesBottomPanel.TabIndex = 2;
            // 
            // btnDelete
            // 
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(212, 98);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(50, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(98, 98);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(50, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "OK";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(155, 98);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(50, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Tag = "7";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new System.Drawing.Point(98, 98);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(50, 23);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Tag = "6";
            this.btnAdd.Text = "OK";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Visible = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnBrowserToolbarImage
            // 
            this.btnBrowserToolbarImage.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnBrowserToolbarImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowserToolbarImage.Location = new System.Drawing.Point(238, 21);
            this.btnBrowserToolbarImage.Name = "btnBrowserToolbarImage";
            this.btnBrowserToolbarImage.Size = new System.Drawing.Size(24, 23);
            this.btnBrowserToolbarImage.TabIndex = 1;
            this.btnBrowserToolbarImage.Text = "...";
            this.btnBrowserToolbarImage.UseVisualStyleBackColor = true;
            this.btnBrowserToolbarImage.Click += new System.EventHandler(this.btnBrowserToolbarImage_Click);
            // 
            // chkAvailableInDeskbar
            // 
            this.chkAvailableInDeskbar.AutoSize = true;
            this.chkAvailableInDeskbar.Checked = true;
            this.chkAvailableInDeskbar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAvailableInDeskbar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAvailableInDeskbar.Location = new System.Drawing.Point(202, 71);
            this.chkAvailableInDeskbar.Name = "chkAvailableInDeskbar";
            this.chkAvailableInDeskbar.Size = new System.Drawing.Size(66, 17);
            this.chkAvailableInDeskbar.TabIndex = 4;
            this.chkAvailableInDeskbar.Text = "Deskbar";
            this.chkAvailableInDeskbar.UseVisualStyleBackColor = true;
            this.chkAvailableInDeskbar.CheckedChanged += new System.EventHandler(this.DisplayIn_CheckStateChanged);
            // 
            // chkAvailableInToolbar
            // 
            this.chkAvailableInToolbar.AutoSize = true;
            this.chkAvailableInToolbar.Checked = true;
            this.chkAvailableInToolbar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAvailableInToolbar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAvailableInToolbar.Location = new System.Drawing.Point(144, 71);
            this.chkAvailableInToolbar.Name = "chkAvailableInToolbar";
            this.chkAvailableInToolbar.Size = new System.Drawing.Size(62, 17);
            this.chkAvailableInToolbar.TabIndex = 3;
            this.chkAvailableInToolbar.Text = "Toolbar";
            this.chkAvailableInToolbar.UseVisualStyleBackColor = true;
            this.chkAvailableInToolbar.CheckedChanged += new System.EventHandler(this.DisplayIn_CheckStateChanged);
            // 
            // lblPropertyLocation
            // 
            this.lblPropertyLocation.AutoSize = true;
            this.lblPropertyLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPropertyLocation.Location = new System.Drawing.Point(141, 53);
            this.lblPropertyLocation.Name = "lblPropertyLocation";
            this.lblPropertyLocation.Size = new System.Drawing.Size(77, 13);
            this.lblPropertyLocation.TabIndex = 7;
            this.lblPropertyLocation.Text = "Available in:";
            // 
            // cbCategoryType
            // 
            this.cbCategoryType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCategoryType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCategoryType.FormattingEnabled = true;
            this.cbCategoryType.Location = new System.Drawing.Point(0, 69);
            this.cbCategoryType.Name = "cbCategoryType";
            this.cbCategoryType.Size = new System.Drawing.Size(127, 21);
            this.cbCategoryType.TabIndex = 2;
            this.cbCategoryType.SelectedIndexChanged += new System.EventHandler(this.cbCategoryType_SelectedIndexChanged);
            // 
            // lblPropertyCategoryType
            // 
            this.lblPropertyCategoryType.AutoSize = true;
            this.lblPropertyCategoryType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPropertyCategoryType.Location = new System.Drawing.Point(0, 53);
            this.lblPropertyCategoryType.Name = "lblPropertyCategoryType";
            this.lblPropertyCategoryType.Size = new System.Drawing.Size(39, 13);
            this.lblPropertyCategoryType.TabIndex = 4;
            this.lblPropertyCategoryType.Text = "Type:";
            // 
            // txtToolbarImage
            // 
            this.txtToolbarImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtToolbarImage.Location = new System.Drawing.Point(0, 23);
            this.txtToolbarImage.Name = "txtToolbarImage";
            this.txtToolbarImage.Size = new System.Drawing.Size(236, 20);
            this.txtToolbarImage.TabIndex = 0;
            this.txtToolbarImage.TextChanged += new System.EventHandler(this.requiredField_TextChanged);
            // 
            // lblPropertyToolbarImage
            // 
            this.lblPropertyToolbarImage.AutoSize = true;
            this.lblPropertyToolbarImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPropertyToolbarImage.Location = new System.Drawing.Point(0, 7);
            this.lblPropertyToolbarImage.Name = "lblPropertyToolbarImage";
            this.lblPropertyToolbarImage.Size = new System.Drawing.Size(116, 13);
            this.lblPropertyToolbarImage.TabIndex = 6;
            this.lblPropertyToolbarImage.Text = "FENVAVELToolbar image:";
            // 
            // tabPropertiesUrlPanel
            // 
            this.tabPropertiesUrlPanel.AutoSize = true;
            this.tabPropertiesUrlPanel.BackColor = System.Drawing.Color.Transparent;
            this.tabPropertiesUrlPanel.Controls.Add(this.lblSearchUrlOptional);
            this.tabPropertiesUrlPanel.Controls.Add(this.lblHomeUrlOptional);
            this.tabPropertiesUrlPanel.Controls.Add(this.txtQueryURL);
            this.tabPropertiesUrlPanel.Controls.Add(this.lblPropertyQueryURL);
            this.tabPropertiesUrlPanel.Controls.Add(this.txtHomeURL);
            this.tabPropertiesUrlPanel.Controls.Add(this.lblPropertyHomeURL);
            this.tabPropertiesUrlPanel.Location = new System.Drawing.Point(190, 43);
            this.tabPropertiesUrlPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tabPropertiesUrlPanel.Name = "tabPropertiesUrlPanel";
            this.tabPropertiesUrlPanel.Size = new System.Drawing.Size(267, 94);
            this.tabPropertiesUrlPanel.TabIndex = 1;
            // 
            // lblSearchUrlOptional
            // 
            this.lblSearchUrlOptional.AutoSize = true;
            this.lblSearchUrlOptional.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearchUrlOptional.ForeColor = System.Drawing.Color.Gray;
            this.lblSearchUrlOptional.Location = new System.Drawing.Point(225, 56);
            this.lblSearchUrlOptional.Name = "lblSearchUrlOptional";
            this.lblSearchUrlOptional.Size = new System.Drawing.Size(39, 12);
            this.lblSearchUrlOptional.TabIndex = 5;
            this.lblSearchUrlOptional.Text = "Optional";
            // 
            // lblHomeUrlOptional
            // 
            this.lblHomeUrlOptional.AutoSize = true;
            this.lblHomeUrlOptional.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHomeUrlOptional.ForeColor = System.Drawing.Color.Gray;
            this.lblHomeUrlOptional.Location = new System.Drawing.Point(223, 9);
            this.lblHomeUrlOptional.Name = "lblHomeUrlOptional";
            this.lblHomeUrlOptional.Size = new System.Drawing.Size(39, 12);
            this.lblHomeUrlOptional.TabIndex = 4;
            this.lblHomeUrlOptional.Text = "Optional";
            // 
            // txtQueryURL
            // 
            this.txtQueryURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQueryURL.Location = new System.Drawing.Point(0, 71);
            this.txtQueryURL.Name = "txtQueryURL";
            this.txtQueryURL.Size = new System.Drawing.Size(262, 20);
            this.txtQueryURL.TabIndex = 1;
            this.txtQueryURL.TextChanged += new System.EventHandler(this.requiredField_TextChanged);
            // 
            // lblPropertyQueryURL
            // 
            this.lblPropertyQueryURL.AutoSize = true;
            this.lblPropertyQueryURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPropertyQueryURL.Location = new System.Drawing.Point(0, 55);
            this.lblPropertyQueryURL.Name = "lblPropertyQueryURL";
            this.lblPropertyQueryURL.Size = new System.Drawing.Size(157, 13);
            this.lblPropertyQueryURL.TabIndex = 3;
            this.lblPropertyQueryURL.Text = "URL without search terms:";
            // 
            // txtHomeURL
            // 
            this.txtHomeURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHomeURL.Location = new System.Drawing.Point(0, 25);
            this.txtHomeURL.Name = "txtHomeURL";
            this.txtHomeURL.Size = new System.Drawing.Size(262, 20);
            this.txtHomeURL.TabIndex = 0;
            this.txtHomeURL.TextChanged += new System.EventHandler(this.requiredField_TextChanged);
            // 
            // lblPropertyHomeURL
            // 
            this.lblPropertyHomeURL.AutoSize = true;
            this.lblPropertyHomeURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPropertyHomeURL.Location = new System.Drawing.Point(0, 9);
            this.lblPropertyHomeURL.Name = "lblPropertyHomeURL";
            this.lblPropertyHomeURL.Size = new System.Drawing.Size(72, 13);
            this.lblPropertyHomeURL.TabIndex = 1;
            this.lblPropertyHomeURL.Text = "Home URL:";
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtName.Location = new System.Drawing.Point(190, 22);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(262, 20);
            this.txtName.TabIndex = 0;
            this.txtName.TextChanged += new System.EventHandler(this.requiredField_TextChanged);
            // 
            // lblPropertyName
            // 
            this.lblPropertyName.AutoSize = true;
            this.lblPropertyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPropertyName.Location = new System.Drawing.Point(190, 7);
            this.lblPropertyName.Name = "lblPropertyName";
            this.lblPropertyName.Size = new System.Drawing.Size(43, 13);
            this.lblPropertyName.TabIndex = 1;
            this.lblPropertyName.Text = "Name:";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.lnkNewGroup);
            this.panel3.Controls.Add(this.lnkNewTab);
            this.panel3.Controls.Add(this.lblTreeViewTitle);
            this.panel3.Controls.Add(this.tabTreeView);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(2, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(178, 269);
            this.panel3.TabIndex = 3;
            // 
            // lnkNewGroup
            // 
            this.lnkNewGroup.AutoSize = true;
            this.lnkNewGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkNewGroup.Location = new System.Drawing.Point(6, 39);
            this.lnkNewGroup.Name = "lnkNewGroup";
            this.lnkNewGroup.Size = new System.Drawing.Size(59, 13);
            this.lnkNewGroup.TabIndex = 1;
            this.lnkNewGroup.TabStop = true;
            this.lnkNewGroup.Text = "New group";
            this.lnkNewGroup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNewGroup_LinkClicked);
            // 
            // lnkNewTab
            // 
            this.lnkNewTab.AutoSize = true;
            this.lnkNewTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkNewTab.Location = new System.Drawing.Point(6, 22);
            this.lnkNewTab.Name = "lnkNewTab";
            this.lnkNewTab.Size = new System.Drawing.Size(47, 13);
            this.lnkNewTab.TabIndex = 0;
            this.lnkNewTab.TabStop = true;
            this.lnkNewTab.Text = "New tab";
            this.lnkNewTab.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNewTab_LinkClicked);
            // 
            // lblTreeViewTitle
            // 
            this.lblTreeViewTitle.AutoSize = true;
            this.lblTreeViewTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTreeViewTitle.Location = new System.Drawing.Point(3, 5);
            this.lblTreeViewTitle.Name = "lblTreeViewTitle";
            this.lblTreeViewTitle.Size = new System.Drawing.Size(69, 13);
            this.lblTreeViewTitle.TabIndex = 2;
            this.lblTreeViewTitle.Text = "Select tab:";
            this.lblTreeViewTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabTreeView
            // 
            this.tabTreeView.AllowDrop = true;
            this.tabTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tabTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabTreeView.HideSelection = false;
            this.tabTreeView.Location = new System.Drawing.Point(3, 55);
            this.tabTreeView.Name = "tabTreeView";
            this.tabTreeView.Size = new System.Drawing.Size(172, 207);
            this.tabTreeView.TabIndex = 2;
            this.tabTreeView.TabStop = false;
            this.tabTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.tabTreeView_DragDrop);
            this.tabTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tabTreeView_AfterSelect);
            this.tabTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabTreeView_MouseDown);
            this.tabTreeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.tabTreeView_DragEnter);
            this.tabTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tabTreeView_ItemDrag);
            this.tabTreeView.DragOver += new System.Windows.Forms.DragEventHandler(this.tabTreeView_DragOver);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(850, 643);
            this.Controls.Add(this.subCategoriesPanel);
            this.Controls.Add(this.toolbarPreviewGB);
            this.Controls.Add(this.deskbarPreviewGB);
            this.Controls.Add(this.tabsPropertiesGB);
            this.Controls.Add(this.mainMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenu;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FENVAVEL Customization Kit";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.tabsPropertiesGB.ResumeLayout(false);
            this.tabsPropertiesGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSeparator1)).EndInit();
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.deskbarPreviewGB.ResumeLayout(false);
            this.deskbarPreviewGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSeparator2)).EndInit();
            this.toolbarPreviewGB.ResumeLayout(false);
            this.toolbarPreviewGB.PerformLayout();
            this.panelVisibleArea.ResumeLayout(false);
            this.gbVisibleArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainToolbarFooterLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.whitePixel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainToolbarFooter)).EndInit();
            this.subCategoriesPanel.ResumeLayout(false);
            this.subCategoriesPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.closeSubCategoriesPanelIcon)).EndInit();
            this.deskbarPanel.ResumeLayout(false);
            this.deskbarPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.propertiesPanel.ResumeLayout(false);
            this.propertiesPanel.PerformLayout();
            this.tabPropertiesBottomPanel.ResumeLayout(false);
            this.tabPropertiesBottomPanel.PerformLayout();
            this.tabPropertiesUrlPanel.ResumeLayout(false);
            this.tabPropertiesUrlPanel.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel tabsPropertiesGB;
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem menuItemFile;
        private System.Windows.Forms.ToolStripMenuItem menuItemHelp;
        private System.Windows.Forms.Panel deskbarPreviewGB;
        private System.Windows.Forms.Label lblTabProperties;
        private System.Windows.Forms.Label lblDeskbarPreview;
        private System.Windows.Forms.PictureBox groupBoxSeparator1;
        private System.Windows.Forms.PictureBox groupBoxSeparator2;
        private System.Windows.Forms.Panel toolbarPreviewGB;
        private System.Windows.Forms.Label lblToolbarPreview;
        private System.Windows.Forms.Button btnMoveToolbarItemRight;
        private System.Windows.Forms.Button btnMoveToolbarItemLeft;
        private System.Windows.Forms.Label lblToolbarChangeOrder;
        private System.Windows.Forms.RadioButton rbtn1280x1024;
        private System.Windows.Forms.RadioButton rbtn1024x768;
        private System.Windows.Forms.RadioButton rbtn800x600;
        private System.Windows.Forms.Label lblScreenResolution;
        private System.Windows.Forms.ImageList deskbarImages;
        private Priritia.DesktopSearch.RenbeVio.Controls.PriritiaPanel deskbarPanel;
        private System.Windows.Forms.Label lblDeskbarChangeOrder;
        private System.Windows.Forms.Button btnMoveDeskbarItemDown;
        private System.Windows.Forms.Button btnMoveDeskbarItemUp;
        private System.Windows.Forms.Panel panel1;
        private Priritia.DesktopSearch.RenbeVio.Controls.DragAndDropListView listViewDeskbar;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Panel panelVisibleArea;
        private System.Windows.Forms.GroupBox gbVisibleArea;
        private System.Windows.Forms.PictureBox mainToolbarFooterLeft;
        public System.Windows.Forms.PictureBox whitePixel;
        private System.Windows.Forms.ToolStrip mainToolbar;
        private System.Windows.Forms.PictureBox mainToolbarFooter;
        private System.Windows.Forms.Panel subCategoriesPanel;
        private System.Windows.Forms.Button btnMoveToolbarSubItemDown;
        private System.Windows.Forms.Button btnMoveToolbarSubItemUp;
        private System.Windows.Forms.Label lblSubCategoryChangeOrder;
        private Priritia.DesktopSearch.RenbeVio.Controls.DragAndDropListView listViewSubCategories;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private Priritia.DesktopSearch.RenbeVio.Controls.PriritiaPanel propertiesPanel;
        private System.Windows.Forms.Panel tabPropertiesBottomPanel;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnBrowserToolbarImage;
        private System.Windows.Forms.CheckBox chkAvailableInDeskbar;
        private System.Windows.Forms.CheckBox chkAvailableInToolbar;
        private System.Windows.Forms.Label lblPropertyLocation;
        private System.Windows.Forms.ComboBox cbCategoryType;
        private System.Windows.Forms.Label lblPropertyCategoryType;
        private System.Windows.Forms.TextBox txtToolbarImage;
        private System.Windows.Forms.Label lblPropertyToolbarImage;
        private System.Windows.Forms.Panel tabPropertiesUrlPanel;
        private System.Windows.Forms.TextBox txtQueryURL;
        private System.Windows.Forms.Label lblPropertyQueryURL;
        private System.Windows.Forms.TextBox txtHomeURL;
        private System.Windows.Forms.Label lblPropertyHomeURL;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblPropertyName;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.LinkLabel lnkNewTab;
        private System.Windows.Forms.Label lblTreeViewTitle;
        private System.Windows.Forms.TreeView tabTreeView;
        private System.Windows.Forms.ToolStripMenuItem menuItemExport;
        private System.Windows.Forms.ToolStripMenuItem menuItemOpenProject;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem menuItemSaveAs;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuItemExit;
        private System.Windows.Forms.PictureBox closeSubCategoriesPanelIcon;
        private System.Windows.Forms.ToolStripMenuItem menuItemSave;
        private System.Windows.Forms.LinkLabel lnkNewGroup;
        private System.Windows.Forms.ToolStripMenuItem menuItemNewProject;
        private System.Windows.Forms.ToolStripMenuItem menuItemAbout;
        private System.Windows.Forms.ToolStripMenuItem menuItemHelpContents;
        private System.Windows.Forms.ToolStripMenuItem menuItemExportLocal;
        private System.Windows.Forms.ToolStripMenuItem menuItemExportSpecificLocation;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.Label lblHomeUrlOptional;
        private System.Windows.Forms.Label lblSearchUrlOptional;
        private System.Windows.Forms.ToolStripMenuItem menuItemNewProjectEng;
        private System.Windows.Forms.ToolStripMenuItem menuItemNewProjectFra;
        private System.Windows.Forms.ToolStripMenuItem menuItemNewProjectEsp;
        private System.Windows.Forms.ToolStripMenuItem menuItemNewProjectDeu;
        private System.Windows.Forms.ComboBox cbDefaultCategory;
        private System.Windows.Forms.Label lblDefaultCategory;
    }
}
