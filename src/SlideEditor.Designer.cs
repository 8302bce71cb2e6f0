namespace LiveMixApplication
{
    partial class SlideEditor : System.Windows.Forms.UserControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlideEditor));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.saveBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cutBtn = new System.Windows.Forms.ToolStripButton();
            this.copyBtn = new System.Windows.Forms.ToolStripButton();
            this.pasteBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.undoButton = new System.Windows.Forms.ToolStripButton();
            this.redoBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.fontComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.fontSizeComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.boldBtn = new System.Windows.Forms.ToolStripButton();
            this.italicBtn = new System.Windows.Forms.ToolStripButton();
            this.underlineBtn = new System.Windows.Forms.ToolStripButton();
            this.fontColorCB = new OfficePickers.ColorPicker.ToolStripColorPicker();
            this.textAlignComboButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.leftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.centerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imgSlide = new System.Windows.Forms.PictureBox();
            this.imageCMS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectBackgroundImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeBackgroundImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyContentTextBox = new System.Windows.Forms.RichTextBox();
            this.blockContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmiCut = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.cmiAddLayer = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiArrange = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiTop = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiUp = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiDown = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiBottom = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmiClone = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiLayerProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.delNodeCtxBtn = new System.Windows.Forms.ToolStripMenuItem();
            this.lblSlideName = new System.Windows.Forms.Label();
            this.txtSlideName = new System.Windows.Forms.TextBox();
            this.tabProperties = new System.Windows.Forms.TabControl();
            this.tabInfo = new System.Windows.Forms.TabPage();
            this.menuStrip5 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSlideGroupAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.slideTab = new System.Windows.Forms.TabPage();
            this.groupBoxBackground = new System.Windows.Forms.GroupBox();
            this.cboBackColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.rdBtnImage = new System.Windows.Forms.RadioButton();
            this.rdBtnColor = new System.Windows.Forms.RadioButton();
            this.txtBackgroundImage = new System.Windows.Forms.TextBox();
            this.cmdFindPath = new System.Windows.Forms.Button();
            this.lblSlideHeading = new System.Windows.Forms.Label();
            this.menuStrip3 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItemSlideMode = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSlideGroupAsToolStripMenuItemSlideMode = new System.Windows.Forms.ToolStripMenuItem();
            this.imageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textTab = new System.Windows.Forms.TabPage();
            this.gbWindow = new System.Windows.Forms.GroupBox();
            this.windowHeightTB = new System.Windows.Forms.TextBox();
            this.windowHLabel = new System.Windows.Forms.Label();
            this.windowWidthTB = new System.Windows.Forms.TextBox();
            this.windowWLabel = new System.Windows.Forms.Label();
            this.windowTopTB = new System.Windows.Forms.TextBox();
            this.windowTLabel = new System.Windows.Forms.Label();
            this.windowLeftTB = new System.Windows.Forms.TextBox();
            this.windowLLabel = new System.Windows.Forms.Label();
            this.lblWindowHeading = new System.Windows.Forms.Label();
            this.menuStrip6 = new System.Windows.Forms.MenuStrip();
            this.arrangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.upToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cloneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.layerPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSlideGroupAsToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSlide)).BeginInit();
            this.imageCMS.SuspendLayout();
            this.blockContextMenu.SuspendLayout();
            this.tabProperties.SuspendLayout();
            this.tabInfo.SuspendLayout();
            this.menuStrip5.SuspendLayout();
            this.slideTab.SuspendLayout();
            this.groupBoxBackground.SuspendLayout();
            this.menuStrip3.SuspendLayout();
            this.textTab.SuspendLayout();
            this.gbWindow.SuspendLayout();
            this.menuStrip6.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveBtn,
            this.toolStripSeparator2,
            this.cutBtn,
            this.copyBtn,
            this.pasteBtn,
            this.toolStripSeparator4,
            this.undoButton,
            this.redoBtn,
            this.toolStripSeparator6,
            this.fontComboBox,
            this.fontSizeComboBox,
            this.boldBtn,
            this.italicBtn,
            this.underlineBtn,
            this.fontColorCB,
            this.textAlignComboButton});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(475, 26);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip1";
            // 
            // saveBtn
            // 
            this.saveBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveBtn.Image = ((System.Drawing.Image)(resources.GetObject("saveBtn.Image")));
            this.saveBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.Size = new System.Drawing.Size(23, 23);
            this.saveBtn.Text = "L";
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 26);
            // 
            // cutBtn
            // 
            this.cutBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.cutBtn.Image = ((System.Drawing.Image)(resources.GetObject("cutBtn.Image")));
            this.cutBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.cutBtn.Name = "cutBtn";
            this.cutBtn.Size = new System.Drawing.Size(23, 23);
            this.cutBtn.Text = "toolStripButton3";
            this.cutBtn.Click += new System.EventHandler(this.cutBtn_Click);
            // 
            // copyBtn
            // 
            this.copyBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.copyBtn.Image = ((System.Drawing.Image)(resources.GetObject("copyBtn.Image")));
            this.copyBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyBtn.Name = "copyBtn";
            this.copyBtn.Size = new System.Drawing.Size(23, 23);
            this.copyBtn.Text = "toolStripButton4";
            this.copyBtn.Click += new System.EventHandler(this.copyBtn_Click);
            // 
            // pasteBtn
            // 
            this.pasteBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pasteBtn.Image = ((System.Drawing.Image)(resources.GetObject("pasteBtn.Image")));
            this.pasteBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pasteBtn.Name = "pasteBtn";
            this.pasteBtn.Size = new System.Drawing.Size(23, 23);
            this.pasteBtn.Text = "toolStripButton5";
            this.pasteBtn.Click += new System.EventHandler(this.pasteBtn_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 26);
            // 
            // undoButton
            // 
            this.undoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.undoButton.Image = ((System.Drawing.Image)(resources.GetObject("undoButton.Image")));
            this.undoButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.undoButton.Name = "undoButton";
            this.undoButton.Size = new System.Drawing.Size(23, 23);
            this.undoButton.Text = "toolStripButton1";
            this.undoButton.Click += new System.EventHandler(this.undoBtn_Click);
            // 
            // redoBtn
            // 
            this.redoBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.redoBtn.Image = ((System.Drawing.Image)(resources.GetObject("redoBtn.Image")));
            this.redoBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.redoBtn.Name = "redoBtn";
            this.redoBtn.Size = new System.Drawing.Size(23, 23);
            this.redoBtn.Text = "toolStripButton2";
            this.redoBtn.Click += new System.EventHandler(this.redoBtn_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 26);
            // 
            // fontComboBox
            // 
            this.fontComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.fontComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.fontComboBox.Name = "fontComboBox";
            this.fontComboBox.Size = new System.Drawing.Size(121, 26);
            this.fontComboBox.SelectedIndexChanged += new System.EventHandler(this.fontComboBox_SelectedIndexChanged);
            this.fontComboBox.Leave += new System.EventHandler(this.fontComboBox_Leave);
            // 
            // fontSizeComboBox
            // 
            this.fontSizeComboBox.AutoSize = false;
            this.fontSizeComboBox.DropDownWidth = 40;
            this.fontSizeComboBox.Items.AddRange(new object[] {
            "6",
            "8",
            "10",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "36",
            "40",
            "44",
            "48",
            "54",
            "60",
            "66",
            "72",
            "80",
            "88",
            "96"});
            this.fontSizeComboBox.Name = "fontSizeComboBox";
            this.fontSizeComboBox.Size = new System.Drawing.Size(40, 23);
            this.fontSizeComboBox.SelectedIndexChanged += new System.EventHandler(this.fontSizeComboBox_SelectedIndexChanged);
            this.fontSizeComboBox.Leave += new System.EventHandler(this.fontSizeComboBox_Leave);
            // 
            // boldBtn
            // 
            this.boldBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.boldBtn.Image = ((System.Drawing.Image)(resources.GetObject("boldBtn.Image")));
            this.boldBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.boldBtn.Name = "boldBtn";
            this.boldBtn.Size = new System.Drawing.Size(23, 23);
            this.boldBtn.Text = "toolStripButton6";
            this.boldBtn.Click += new System.EventHandler(this.boldBtn_Click);
            // 
            // italicBtn
            // 
            this.italicBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.italicBtn.Image = ((System.Drawing.Image)(resources.GetObject("italicBtn.Image")));
            this.italicBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.italicBtn.Name = "italicBtn";
            this.italicBtn.Size = new System.Drawing.Size(23, 23);
            this.italicBtn.Text = "toolStripButton7";
            this.italicBtn.Click += new System.EventHandler(this.italicBtn_Click);
            // 
            // underlineBtn
            // 
            this.underlineBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.underlineBtn.Image = ((System.Drawing.Image)(resources.GetObject("underlineBtn.Image")));
            this.underlineBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.underlineBtn.Name = "underlineBtn";
            this.underlineBtn.Size = new System.Drawing.Size(23, 23);
            this.underlineBtn.Text = "toolStripButton8";
            this.underlineBtn.Click += new System.EventHandler(this.underlineBtn_Click);
            // 
            // fontColorCB
            // 
            this.fontColorCB.AutoSize = false;
            this.fontColorCB.ButtonDisplayStyle = OfficePickers.ColorPicker.ToolStripColorPickerDisplayType.UnderLineAndImage;
            this.fontColorCB.Color = System.Drawing.Color.Black;
            this.fontColorCB.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.fontColorCB.Image = ((System.Drawing.Image)(resources.GetObject("fontColorCB.Image")));
            this.fontColorCB.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fontColorCB.Name = "fontColorCB";
            this.fontColorCB.Size = new System.Drawing.Size(30, 23);
            this.fontColorCB.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.fontColorCB.ToolTipText = "";
            this.fontColorCB.SelectedColorChanged += new System.EventHandler(this.fontColorCB_SelectedColorChanged);
            this.fontColorCB.ButtonPortionClicked += new System.EventHandler(this.fontColorCB_SelectedColorChanged);
            // 
            // textAlignComboButton
            // 
            this.textAlignComboButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.textAlignComboButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.leftToolStripMenuItem,
            this.centerToolStripMenuItem,
            this.rightToolStripMenuItem});
            this.textAlignComboButton.Image = ((System.Drawing.Image)(resources.GetObject("textAlignComboButton.Image")));
            this.textAlignComboButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.textAlignComboButton.Name = "textAlignComboButton";
            this.textAlignComboButton.Size = new System.Drawing.Size(29, 23);
            this.textAlignComboButton.Text = "toolStripDropDownButton1";
            // 
            // leftToolStripMenuItem
            // 
            this.leftToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("leftToolStripMenuItem.Image")));
            this.leftToolStripMenuItem.Name = "leftToolStripMenuItem";
            this.leftToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.leftToolStripMenuItem.Text = "Alignment Left";
            this.leftToolStripMenuItem.Click += new System.EventHandler(this.leftToolStripMenuItem_Click);
            // 
            // centerToolStripMenuItem
            // 
            this.centerToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("centerToolStripMenuItem.Image")));
            this.centerToolStripMenuItem.Name = "centerToolStripMenuItem";
            this.centerToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.centerToolStripMenuItem.Text = "Alignment Center";
            this.centerToolStripMenuItem.Click += new System.EventHandler(this.centerToolStripMenuItem_Click);
            // 
            // rightToolStripMenuItem
            // 
            this.rightToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("rightToolStripMenuItem.Image")));
            this.rightToolStripMenuItem.Name = "rightToolStripMenuItem";
            this.rightToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
            this.rightToolStripMenuItem.Text = "Alignment Right";
            this.rightToolStripMenuItem.Click += new System.EventHandler(this.rightToolStripMenuItem_Click);
            // 
            // imgSlide
            // 
            this.imgSlide.BackColor = System.Drawing.Color.Black;
            this.imgSlide.ContextMenuStrip = this.imageCMS;
            this.imgSlide.Location = new System.Drawing.Point(0, 29);
            this.imgSlide.MinimumSize = new System.Drawing.Size(300, 200);
            this.imgSlide.Name = "imgSlide";
            this.imgSlide.Size = new System.Drawing.Size(467, 289);
            this.imgSlide.TabIndex = 9;
            this.imgSlide.TabStop = false;
            // 
            // imageCMS
            // 
            this.imageCMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectBackgroundImageToolStripMenuItem,
            this.removeBackgroundImageToolStripMenuItem});
            this.imageCMS.Name = "imageCMS";
            this.imageCMS.Size = new System.Drawing.Size(151, 48);
            // 
            // selectBackgroundImageToolStripMenuItem
            // 
            this.selectBackgroundImageToolStripMenuItem.Name = "selectBackgroundImageToolStripMenuItem";
            this.selectBackgroundImageToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.selectBackgroundImageToolStripMenuItem.Text = "Select Image";
            this.selectBackgroundImageToolStripMenuItem.Click += new System.EventHandler(this.selectBackgroundImageToolStripMenuItem_Click);
            // 
            // removeBackgroundImageToolStripMenuItem
            // 
            this.removeBackgroundImageToolStripMenuItem.Name = "removeBackgroundImageToolStripMenuItem";
            this.removeBackgroundImageToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.removeBackgroundImageToolStripMenuItem.Text = "Remove Image";
            this.removeBackgroundImageToolStripMenuItem.Click += new System.EventHandler(this.removeBackgroundImageToolStripMenuItem_Click);
            // 
            // emptyContentTextBox
            // 
            this.emptyContentTextBox.AutoWordSelection = true;
            this.emptyContentTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.emptyContentTextBox.ContextMenuStrip = this.blockContextMenu;
            this.emptyContentTextBox.HideSelection = false;
            this.emptyContentTextBox.Location = new System.Drawing.Point(273, 96);
            this.emptyContentTextBox.Name = "emptyContentTextBox";
            this.emptyContentTextBox.Size = new System.Drawing.Size(100, 96);
            this.emptyContentTextBox.TabIndex = 0;
            this.emptyContentTextBox.Text = "";
            this.emptyContentTextBox.Visible = false;
            // 
            // blockContextMenu
            // 
            this.blockContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiCut,
            this.cmiCopy,
            this.cmiPaste,
            this.toolStripSeparator7,
            this.cmiAddLayer,
            this.cmiArrange,
            this.toolStripSeparator3,
            this.cmiClone,
            this.cmiLayerProperties,
            this.delNodeCtxBtn});
            this.blockContextMenu.Name = "moveNodeUpCtxBtn";
            this.blockContextMenu.Size = new System.Drawing.Size(211, 214);
            // 
            // cmiCut
            // 
            this.cmiCut.Name = "cmiCut";
            this.cmiCut.Size = new System.Drawing.Size(210, 22);
            this.cmiCut.Text = "Cut";
            this.cmiCut.Click += new System.EventHandler(this.cutBtn_Click);
            // 
            // cmiCopy
            // 
            this.cmiCopy.Name = "cmiCopy";
            this.cmiCopy.Size = new System.Drawing.Size(210, 22);
            this.cmiCopy.Text = "Copy";
            this.cmiCopy.Click += new System.EventHandler(this.copyBtn_Click);
            // 
            // cmiPaste
            // 
            this.cmiPaste.Name = "cmiPaste";
            this.cmiPaste.Size = new System.Drawing.Size(210, 22);
            this.cmiPaste.Text = "Paste";
            this.cmiPaste.Click += new System.EventHandler(this.pasteBtn_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(207, 6);
            // 
            // cmiAddLayer
            // 
            this.cmiAddLayer.Name = "cmiAddLayer";
            this.cmiAddLayer.Size = new System.Drawing.Size(210, 22);
            this.cmiAddLayer.Text = "Add Layer";
            this.cmiAddLayer.Click += new System.EventHandler(this.addLayerToolStripMenuItem_Click);
            // 
            // cmiArrange
            // 
            this.cmiArrange.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiTop,
            this.cmiUp,
            this.cmiDown,
            this.cmiBottom});
            this.cmiArrange.Name = "cmiArrange";
            this.cmiArrange.Size = new System.Drawing.Size(210, 22);
            this.cmiArrange.Text = "Arrange";
            // 
            // cmiTop
            // 
            this.cmiTop.Name = "cmiTop";
            this.cmiTop.Size = new System.Drawing.Size(127, 22);
            this.cmiTop.Text = "Top";
            this.cmiTop.Click += new System.EventHandler(this.topToolStripMenuItem1_Click);
            // 
            // cmiUp
            // 
            this.cmiUp.Name = "cmiUp";
            this.cmiUp.Size = new System.Drawing.Size(127, 22);
            this.cmiUp.Text = "Up";
            this.cmiUp.Click += new System.EventHandler(this.upToolStripMenuItem_Click);
            // 
            // cmiDown
            // 
            this.cmiDown.Name = "cmiDown";
            this.cmiDown.Size = new System.Drawing.Size(127, 22);
            this.cmiDown.Text = "Down";
            this.cmiDown.Click += new System.EventHandler(this.downToolStripMenuItem_Click);
            // 
            // cmiBottom
            // 
            this.cmiBottom.Name = "cmiBottom";
            this.cmiBottom.Size = new System.Drawing.Size(127, 22);
            this.cmiBottom.Text = "Bottom";
            this.cmiBottom.Click += new System.EventHandler(this.bottomToolStripMenuItem1_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(207, 6);
            // 
            // cmiClone
            // 
            this.cmiClone.Name = "cmiClone";
            this.cmiClone.Size = new System.Drawing.Size(210, 22);
            this.cmiClone.Text = "Clone";
            this.cmiClone.Click += new System.EventHandler(this.cmiClone_Click);
            // 
            // cmiLayerProperties
            // 
            this.cmiLayerProperties.Name = "cmiLayerProperties";
            this.cmiLayerProperties.Size = new System.Drawing.Size(210, 22);
            this.cmiLayerProperties.Text = "Properties";
            this.cmiLayerProperties.Click += new System.EventHandler(this.layerPropertiesToolStripMenuItem_Click);
            // 
            // delNodeCtxBtn
            // 
            this.delNodeCtxBtn.Name = "delNodeCtxBtn";
            this.delNodeCtxBtn.Size = new System.Drawing.Size(210, 22);
            this.delNodeCtxBtn.Text = "Delete";
            this.delNodeCtxBtn.Click += new System.EventHandler(this.deleteBlock_Click);
            // 
            // lblSlideName
            // 
            this.lblSlideName.AutoSize = true;
            this.lblSlideName.Location = new System.Drawing.Point(9, 60);
            this.lblSlideName.Name = "lblSlideName";
            this.lblSlideName.Size = new System.Drawing.Size(61, 13);
            this.lblSlideName.TabIndex = 2;
            this.lblSlideName.Text = "Slide Name";
            // 
            // txtSlideName
            // 
            this.txtSlideName.Location = new System.Drawing.Point(76, 57);
            this.txtSlideName.Name = "txtSlideName";
            this.txtSlideName.Size = new System.Drawing.Size(165, 20);
            this.txtSlideName.TabIndex = 3;
            this.txtSlideName.Leave += new System.EventHandler(this.txtSlideName_Leave);
            // 
            // tabProperties
            // 
            this.tabProperties.Controls.Add(this.tabInfo);
            this.tabProperties.Controls.Add(this.slideTab);
            this.tabProperties.Controls.Add(this.textTab);
            this.tabProperties.Location = new System.Drawing.Point(0, 324);
            this.tabProperties.Name = "tabProperties";
            this.tabProperties.SelectedIndex = 0;
            this.tabProperties.Size = new System.Drawing.Size(654, 297);
            this.tabProperties.TabIndex = 0;
            this.tabProperties.SelectedIndexChanged += new System.EventHandler(this.titleTab_SelectedIndexChanged);
            // 
            // tabInfo
            // 
            this.tabInfo.Controls.Add(this.menuStrip5);
            this.tabInfo.Location = new System.Drawing.Point(4, 22);
            this.tabInfo.Name = "tabInfo";
            this.tabInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabInfo.Size = new System.Drawing.Size(646, 271);
            this.tabInfo.TabIndex = 3;
            this.tabInfo.Text = "Slide Group";
            this.tabInfo.UseVisualStyleBackColor = true;
            // 
            // menuStrip5
            // 
            this.menuStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip5.Location = new System.Drawing.Point(3, 3);
            this.menuStrip5.Name = "menuStrip5";
            this.menuStrip5.Size = new System.Drawing.Size(640, 24);
            this.menuStrip5.TabIndex = 0;
            this.menuStrip5.Text = "menuStrip5";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveSlideGroupAsToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // saveSlideGroupAsToolStripMenuItem
            // 
            this.saveSlideGroupAsToolStripMenuItem.Name = "saveSlideGroupAsToolStripMenuItem";
            this.saveSlideGroupAsToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.saveSlideGroupAsToolStripMenuItem.Text = "Save Slide As ...";
            this.saveSlideGroupAsToolStripMenuItem.Click += new System.EventHandler(this.mnuSaveSlideGroupAs_Click);
            // 
            // slideTab
            // 
            this.slideTab.Controls.Add(this.groupBoxBackground);
            this.slideTab.Controls.Add(this.lblSlideHeading);
            this.slideTab.Controls.Add(this.txtSlideName);
            this.slideTab.Controls.Add(this.lblSlideName);
            this.slideTab.Controls.Add(this.menuStrip3);
            this.slideTab.Location = new System.Drawing.Point(4, 22);
            this.slideTab.Name = "slideTab";
            this.slideTab.Padding = new System.Windows.Forms.Padding(3);
            this.slideTab.Size = new System.Drawing.Size(646, 271);
            this.slideTab.TabIndex = 1;
            this.slideTab.Text = "Slide";
            this.slideTab.UseVisualStyleBackColor = true;
            // 
            // groupBoxBackground
            // 
            this.groupBoxBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxBackground.Controls.Add(this.cboBackColor);
            this.groupBoxBackground.Controls.Add(this.rdBtnImage);
            this.groupBoxBackground.Controls.Add(this.rdBtnColor);
            this.groupBoxBackground.Controls.Add(this.txtBackgroundImage);
            this.groupBoxBackground.Controls.Add(this.cmdFindPath);
            this.groupBoxBackground.Location = new System.Drawing.Point(12, 83);
            this.groupBoxBackground.Name = "groupBoxBackground";
            this.groupBoxBackground.Size = new System.Drawing.Size(621, 126);
            this.groupBoxBackground.TabIndex = 4;
            this.groupBoxBackground.TabStop = false;
            this.groupBoxBackground.Text = "Background";
            // 
            // cboBackColor
            // 
            this.cboBackColor.Color = System.Drawing.Color.Black;
            this.cboBackColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboBackColor.DropDownHeight = 1;
            this.cboBackColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBackColor.DropDownWidth = 1;
            this.cboBackColor.FormattingEnabled = true;
            this.cboBackColor.IntegralHeight = false;
            this.cboBackColor.ItemHeight = 16;
            this.cboBackColor.Items.AddRange(new object[] {
            "Black",
            "Gold",
            "Silver",
            "White",
            "Yellow",
            "Blue",
            "Indigo",
            "Violet",
            "Maroon",
            "Red",
            "Orange",
            "Light Orange",
            "Lime",
            "Green",
            "Aqua",
            "Teal",
            "Turquoise",
            "LightBlue",
            "SkyBlue",
            "LightSteelBlue",
            "Blue",
            "Brown",
            "Cream",
            "Beige",
            "AliceBlue",
            "AntiqueWhite",
            "Aqua",
            "Aquamarine",
            "Azure",
            "Beige",
            "Bisque",
            "Black",
            "BlanchedAlmond",
            "Blue",
            "BlueViolet",
            "Brown",
            "BurlyWood",
            "CadetBlue",
            "Chartreuse",
            "Chocolate",
            "Coral",
            "CornflowerBlue",
            "Cornsilk",
            "Crimson",
            "Cyan",
            "DarkBlue",
            "DarkCyan",
            "DarkGoldenrod",
            "DarkGray",
            "DarkGreen",
            "DarkKhaki",
            "DarkMagenta",
            "DarkOliveGreen",
            "DarkOrange",
            "DarkOrchid",
            "DarkRed",
            "DarkSalmon",
            "DarkSeaGreen",
            "DarkSlateBlue",
            "DarkSlateGray",
            "DarkTurquoise",
            "DarkViolet",
            "DeepPink",
            "DeepSkyBlue",
            "DimGray",
            "DodgerBlue",
            "FireBrick",
            "FloralWhite",
            "ForestGreen",
            "Fuchsia",
            "Gainsboro",
            "GhostWhite",
            "Gold",
            "Goldenrod",
            "Gray",
            "Green",
            "GreenYellow",
            "Honeydew",
            "HotPink",
            "IndianRed",
            "Indigo",
            "Ivory"});
            this.cboBackColor.Location = new System.Drawing.Point(108, 40);
            this.cboBackColor.Name = "cboBackColor";
            this.cboBackColor.Size = new System.Drawing.Size(90, 22);
            this.cboBackColor.TabIndex = 2;
            this.cboBackColor.SelectedColorChanged += new System.EventHandler(this.cboBackColor_SelectedColorChanged);
            // 
            // rdBtnImage
            // 
            this.rdBtnImage.AutoSize = true;
            this.rdBtnImage.Location = new System.Drawing.Point(6, 69);
            this.rdBtnImage.Name = "rdBtnImage";
            this.rdBtnImage.Size = new System.Drawing.Size(96, 17);
            this.rdBtnImage.TabIndex = 3;
            this.rdBtnImage.TabStop = true;
            this.rdBtnImage.Text = "Image";
            this.rdBtnImage.UseVisualStyleBackColor = true;
            this.rdBtnImage.Click += new System.EventHandler(this.selectBackgroundImage_Click);
            // 
            // rdBtnColor
            // 
            this.rdBtnColor.AutoSize = true;
            this.rdBtnColor.Location = new System.Drawing.Point(6, 41);
            this.rdBtnColor.Name = "rdBtnColor";
            this.rdBtnColor.Size = new System.Drawing.Size(75, 17);
            this.rdBtnColor.TabIndex = 1;
            this.rdBtnColor.TabStop = true;
            this.rdBtnColor.Text = "Color";
            this.rdBtnColor.UseVisualStyleBackColor = true;
            this.rdBtnColor.CheckedChanged += new System.EventHandler(this.rdBtnColor_CheckedChanged);
            // 
            // txtBackgroundImage
            // 
            this.txtBackgroundImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBackgroundImage.Location = new System.Drawing.Point(108, 68);
            this.txtBackgroundImage.Name = "txtBackgroundImage";
            this.txtBackgroundImage.ReadOnly = true;
            this.txtBackgroundImage.Size = new System.Drawing.Size(470, 20);
            this.txtBackgroundImage.TabIndex = 4;
            // 
            // cmdFindPath
            // 
            this.cmdFindPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFindPath.Location = new System.Drawing.Point(584, 66);
            this.cmdFindPath.Name = "cmdFindPath";
            this.cmdFindPath.Size = new System.Drawing.Size(23, 23);
            this.cmdFindPath.TabIndex = 5;
            this.cmdFindPath.Text = "...";
            this.cmdFindPath.UseVisualStyleBackColor = true;
            this.cmdFindPath.Click += new System.EventHandler(this.selectBackgroundImage_Click);
            // 
            // lblSlideHeading
            // 
            this.lblSlideHeading.AutoSize = true;
            this.lblSlideHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSlideHeading.Location = new System.Drawing.Point(8, 32);
            this.lblSlideHeading.Name = "lblSlideHeading";
            this.lblSlideHeading.Size = new System.Drawing.Size(114, 19);
            this.lblSlideHeading.TabIndex = 1;
            this.lblSlideHeading.Text = "Slide Settings";
            // 
            // menuStrip3
            // 
            this.menuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItemSlideMode,
            this.imageToolStripMenuItem});
            this.menuStrip3.Location = new System.Drawing.Point(3, 3);
            this.menuStrip3.Name = "menuStrip3";
            this.menuStrip3.Size = new System.Drawing.Size(640, 24);
            this.menuStrip3.TabIndex = 0;
            this.menuStrip3.Text = "menuStrip3";
            // 
            // fileToolStripMenuItemSlideMode
            // 
            this.fileToolStripMenuItemSlideMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveSlideGroupAsToolStripMenuItemSlideMode});
            this.fileToolStripMenuItemSlideMode.Name = "fileToolStripMenuItemSlideMode";
            this.fileToolStripMenuItemSlideMode.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItemSlideMode.Text = "File";
            // 
            // saveSlideGroupAsToolStripMenuItemSlideMode
            // 
            this.saveSlideGroupAsToolStripMenuItemSlideMode.Name = "saveSlideGroupAsToolStripMenuItemSlideMode";
            this.saveSlideGroupAsToolStripMenuItemSlideMode.Size = new System.Drawing.Size(167, 22);
            this.saveSlideGroupAsToolStripMenuItemSlideMode.Text = "Save Slide As ...";
            this.saveSlideGroupAsToolStripMenuItemSlideMode.Click += new System.EventHandler(this.saveSlideGroupAsToolStripMenuItemSlideMode_Click);
            // 
            // imageToolStripMenuItem
            // 
            this.imageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectImageToolStripMenuItem,
            this.removeImageToolStripMenuItem,
            this.deleteImageToolStripMenuItem});
            this.imageToolStripMenuItem.Name = "imageToolStripMenuItem";
            this.imageToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.imageToolStripMenuItem.Text = "Image";
            // 
            // selectImageToolStripMenuItem
            // 
            this.selectImageToolStripMenuItem.Name = "selectImageToolStripMenuItem";
            this.selectImageToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.selectImageToolStripMenuItem.Text = "Select Image";
            this.selectImageToolStripMenuItem.Click += new System.EventHandler(this.selectBackgroundImageToolStripMenuItem_Click);
            // 
            // removeImageToolStripMenuItem
            // 
            this.removeImageToolStripMenuItem.Name = "removeImageToolStripMenuItem";
            this.removeImageToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.removeImageToolStripMenuItem.Text = "Remove Image";
            this.removeImageToolStripMenuItem.Click += new System.EventHandler(this.removeBackgroundImageToolStripMenuItem_Click);
            // 
            // deleteImageToolStripMenuItem
            // 
            this.deleteImageToolStripMenuItem.Name = "deleteImageToolStripMenuItem";
            this.deleteImageToolStripMenuItem.Size = new System.Drawing.Size(154, 22);
            this.deleteImageToolStripMenuItem.Text = "Delete";
            this.deleteImageToolStripMenuItem.Click += new System.EventHandler(this.deleteBlock_Click);
            // 
            // textTab
            // 
            this.textTab.Controls.Add(this.gbWindow);
            this.textTab.Controls.Add(this.lblWindowHeading);
            this.textTab.Controls.Add(this.menuStrip6);
            this.textTab.Location = new System.Drawing.Point(4, 22);
            this.textTab.Name = "textTab";
            this.textTab.Size = new System.Drawing.Size(646, 271);
            this.textTab.TabIndex = 2;
            this.textTab.Text = "Window";
            this.textTab.UseVisualStyleBackColor = true;
            // 
            // gbWindow
            // 
            this.gbWindow.Controls.Add(this.windowHeightTB);
            this.gbWindow.Controls.Add(this.windowHLabel);
            this.gbWindow.Controls.Add(this.windowWidthTB);
            this.gbWindow.Controls.Add(this.windowWLabel);
            this.gbWindow.Controls.Add(this.windowTopTB);
            this.gbWindow.Controls.Add(this.windowTLabel);
            this.gbWindow.Controls.Add(this.windowLeftTB);
            this.gbWindow.Controls.Add(this.windowLLabel);
            this.gbWindow.Location = new System.Drawing.Point(12, 84);
            this.gbWindow.Name = "gbWindow";
            this.gbWindow.Size = new System.Drawing.Size(174, 78);
            this.gbWindow.TabIndex = 8;
            this.gbWindow.TabStop = false;
            this.gbWindow.Text = "Show Content";
            // 
            // windowHeightTB
            // 
            this.windowHeightTB.Location = new System.Drawing.Point(130, 48);
            this.windowHeightTB.Name = "windowHeightTB";
            this.windowHeightTB.Size = new System.Drawing.Size(33, 20);
            this.windowHeightTB.TabIndex = 16;
            this.windowHeightTB.Text = "0";
            this.windowHeightTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.windowHeightTB.Leave += new System.EventHandler(this.textWindowBounds_Leave);
            // 
            // windowHLabel
            // 
            this.windowHLabel.AutoSize = true;
            this.windowHLabel.Location = new System.Drawing.Point(86, 51);
            this.windowHLabel.Name = "windowHLabel";
            this.windowHLabel.Size = new System.Drawing.Size(38, 13);
            this.windowHLabel.TabIndex = 15;
            this.windowHLabel.Text = "H:";
            // 
            // windowWidthTB
            // 
            this.windowWidthTB.Location = new System.Drawing.Point(47, 48);
            this.windowWidthTB.Name = "windowWidthTB";
            this.windowWidthTB.Size = new System.Drawing.Size(33, 20);
            this.windowWidthTB.TabIndex = 14;
            this.windowWidthTB.Text = "0";
            this.windowWidthTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.windowWidthTB.Leave += new System.EventHandler(this.textWindowBounds_Leave);
            // 
            // windowWLabel
            // 
            this.windowWLabel.AutoSize = true;
            this.windowWLabel.Location = new System.Drawing.Point(6, 51);
            this.windowWLabel.Name = "windowWLabel";
            this.windowWLabel.Size = new System.Drawing.Size(35, 13);
            this.windowWLabel.TabIndex = 13;
            this.windowWLabel.Text = "W:";
            // 
            // windowTopTB
            // 
            this.windowTopTB.Location = new System.Drawing.Point(130, 22);
            this.windowTopTB.Name = "windowTopTB";
            this.windowTopTB.Size = new System.Drawing.Size(33, 20);
            this.windowTopTB.TabIndex = 12;
            this.windowTopTB.Text = "0";
            this.windowTopTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.windowTopTB.Leave += new System.EventHandler(this.textWindowBounds_Leave);
            // 
            // windowTLabel
            // 
            this.windowTLabel.AutoSize = true;
            this.windowTLabel.Location = new System.Drawing.Point(86, 25);
            this.windowTLabel.Name = "windowTLabel";
            this.windowTLabel.Size = new System.Drawing.Size(26, 13);
            this.windowTLabel.TabIndex = 11;
            this.windowTLabel.Text = "T: ";
            // 
            // windowLeftTB
            // 
            this.windowLeftTB.Location = new System.Drawing.Point(47, 22);
            this.windowLeftTB.Name = "windowLeftTB";
            this.windowLeftTB.Size = new System.Drawing.Size(33, 20);
            this.windowLeftTB.TabIndex = 10;
            this.windowLeftTB.Text = "0";
            this.windowLeftTB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.windowLeftTB.Leave += new System.EventHandler(this.textWindowBounds_Leave);
            // 
            // windowLLabel
            // 
            this.windowLLabel.AutoSize = true;
            this.windowLLabel.Location = new System.Drawing.Point(6, 25);
            this.windowLLabel.Name = "windowLLabel";
            this.windowLLabel.Size = new System.Drawing.Size(25, 13);
            this.windowLLabel.TabIndex = 9;
            this.windowLLabel.Text = "L: ";
            // 
            // lblWindowHeading
            // 
            this.lblWindowHeading.AutoSize = true;
            this.lblWindowHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWindowHeading.Location = new System.Drawing.Point(8, 32);
            this.lblWindowHeading.Name = "lblWindowHeading";
            this.lblWindowHeading.Size = new System.Drawing.Size(143, 19);
            this.lblWindowHeading.TabIndex = 1;
            this.lblWindowHeading.Text = "Content Window";
            // 
            // menuStrip6
            // 
            this.menuStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.arrangeToolStripMenuItem,
            this.editToolStripMenuItem});
            this.menuStrip6.Location = new System.Drawing.Point(0, 0);
            this.menuStrip6.Name = "menuStrip6";
            this.menuStrip6.Size = new System.Drawing.Size(646, 24);
            this.menuStrip6.TabIndex = 0;
            // 
            // arrangeToolStripMenuItem
            // 
            this.arrangeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.topToolStripMenuItem1,
            this.upToolStripMenuItem,
            this.downToolStripMenuItem,
            this.bottomToolStripMenuItem1});
            this.arrangeToolStripMenuItem.Name = "arrangeToolStripMenuItem";
            this.arrangeToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
            this.arrangeToolStripMenuItem.Text = "Arrange";
            // 
            // topToolStripMenuItem1
            // 
            this.topToolStripMenuItem1.Name = "topToolStripMenuItem1";
            this.topToolStripMenuItem1.Size = new System.Drawing.Size(127, 22);
            this.topToolStripMenuItem1.Text = "Top";
            this.topToolStripMenuItem1.Click += new System.EventHandler(this.topToolStripMenuItem1_Click);
            // 
            // upToolStripMenuItem
            // 
            this.upToolStripMenuItem.Name = "upToolStripMenuItem";
            this.upToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.upToolStripMenuItem.Text = "Up";
            this.upToolStripMenuItem.Click += new System.EventHandler(this.upToolStripMenuItem_Click);
            // 
            // downToolStripMenuItem
            // 
            this.downToolStripMenuItem.Name = "downToolStripMenuItem";
            this.downToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.downToolStripMenuItem.Text = "Down";
            this.downToolStripMenuItem.Click += new System.EventHandler(this.downToolStripMenuItem_Click);
            // 
            // bottomToolStripMenuItem1
            // 
            this.bottomToolStripMenuItem1.Name = "bottomToolStripMenuItem1";
            this.bottomToolStripMenuItem1.Size = new System.Drawing.Size(127, 22);
            this.bottomToolStripMenuItem1.Text = "Bottom";
            this.bottomToolStripMenuItem1.Click += new System.EventHandler(this.bottomToolStripMenuItem1_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addLayerToolStripMenuItem,
            this.toolStripSeparator1,
            this.cloneToolStripMenuItem,
            this.layerPropertiesToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // addLayerToolStripMenuItem
            // 
            this.addLayerToolStripMenuItem.Name = "addLayerToolStripMenuItem";
            this.addLayerToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.addLayerToolStripMenuItem.Text = "Add Layer";
            this.addLayerToolStripMenuItem.Click += new System.EventHandler(this.addLayerToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(161, 6);
            // 
            // cloneToolStripMenuItem
            // 
            this.cloneToolStripMenuItem.Name = "cloneToolStripMenuItem";
            this.cloneToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.cloneToolStripMenuItem.Text = "Clone";
            this.cloneToolStripMenuItem.Click += new System.EventHandler(this.cmiClone_Click);
            // 
            // layerPropertiesToolStripMenuItem
            // 
            this.layerPropertiesToolStripMenuItem.Name = "layerPropertiesToolStripMenuItem";
            this.layerPropertiesToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.layerPropertiesToolStripMenuItem.Text = "Properties";
            this.layerPropertiesToolStripMenuItem.Click += new System.EventHandler(this.layerPropertiesToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteBlock_Click);
            // 
            // saveSlideGroupAsToolStripMenuItem2
            // 
            this.saveSlideGroupAsToolStripMenuItem2.Name = "saveSlideGroupAsToolStripMenuItem2";
            this.saveSlideGroupAsToolStripMenuItem2.Size = new System.Drawing.Size(114, 22);
            this.saveSlideGroupAsToolStripMenuItem2.Text = "Save Slide As ...";
            // 
            // SlideEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.emptyContentTextBox);
            this.Controls.Add(this.tabProperties);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.imgSlide);
            this.Name = "SlideEditor";
            this.Size = new System.Drawing.Size(668, 640);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SlideEditor_Layout);
            this.Enter += new System.EventHandler(this.MediaSlideEditor_Enter);
            this.Leave += new System.EventHandler(this.SlideEditor_Leave);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSlide)).EndInit();
            this.imageCMS.ResumeLayout(false);
            this.blockContextMenu.ResumeLayout(false);
            this.tabProperties.ResumeLayout(false);
            this.tabInfo.ResumeLayout(false);
            this.tabInfo.PerformLayout();
            this.menuStrip5.ResumeLayout(false);
            this.menuStrip5.PerformLayout();
            this.slideTab.ResumeLayout(false);
            this.slideTab.PerformLayout();
            this.groupBoxBackground.ResumeLayout(false);
            this.groupBoxBackground.PerformLayout();
            this.menuStrip3.ResumeLayout(false);
            this.menuStrip3.PerformLayout();
            this.textTab.ResumeLayout(false);
            this.textTab.PerformLayout();
            this.gbWindow.ResumeLayout(false);
            this.gbWindow.PerformLayout();
            this.menuStrip6.ResumeLayout(false);
            this.menuStrip6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Creates the editor's controls that InitializeComponent lacks: the slide group's details
        /// (Slide Group tab), the slide's background and playback settings (Slide tab), the block's
        /// outline and shadow (Window tab), the edit box's split and tag items and the preview's
        /// Add Layer item.
        /// </summary>
        private void InitializeEditControls()
        {
            this.lblGroupTitle = new System.Windows.Forms.Label();
            this.tbSlideGroupTitle = new System.Windows.Forms.TextBox();
            this.lblGroupAuthor = new System.Windows.Forms.Label();
            this.tbGroupAuthor = new System.Windows.Forms.TextBox();
            this.lblGroupCopyright = new System.Windows.Forms.Label();
            this.tbGroupCopyright = new System.Windows.Forms.TextBox();
            this.lblGroupLicense = new System.Windows.Forms.Label();
            this.tbGroupLicense = new System.Windows.Forms.TextBox();
            this.lblGroupSound = new System.Windows.Forms.Label();
            this.tbSlideGroupSound = new System.Windows.Forms.TextBox();
            this.ckGroupAutoSave = new System.Windows.Forms.CheckBox();
            this.tbGroupAutoFilePath = new System.Windows.Forms.TextBox();
            this.ckAllSlides = new System.Windows.Forms.CheckBox();
            this.lblStretchMode = new System.Windows.Forms.Label();
            this.cmbStretchMode = new System.Windows.Forms.ComboBox();
            this.ckLoopVideo = new System.Windows.Forms.CheckBox();
            this.ckAutoAdvanceAtEnd = new System.Windows.Forms.CheckBox();
            this.lblAutoAdvance = new System.Windows.Forms.Label();
            this.nudAutoAdvance = new System.Windows.Forms.TextBox();
            this.lblTransition = new System.Windows.Forms.Label();
            this.nudTransition = new System.Windows.Forms.TextBox();
            this.lblSlideGroupSize = new System.Windows.Forms.Label();
            this.tbSlideGroupWidth = new System.Windows.Forms.TextBox();
            this.lblSlideGroupSizeX = new System.Windows.Forms.Label();
            this.tbSlideGroupHeight = new System.Windows.Forms.TextBox();
            this.newSlideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblObjOutlineWidth = new System.Windows.Forms.Label();
            this.tbObjOutlineWidth = new System.Windows.Forms.TextBox();
            this.lblObjShadow = new System.Windows.Forms.Label();
            this.tbObjShadowWidth = new System.Windows.Forms.TextBox();
            this.tbObjShadowHeight = new System.Windows.Forms.TextBox();
            this.splitSlideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertTagToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tagClearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tagKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tagNameTagToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tagBackgroundToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newRenderBlockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAddAudio = new System.Windows.Forms.Button();
            this.cmTransition = new System.Windows.Forms.Button();
            this.tabInfo.SuspendLayout();
            this.slideTab.SuspendLayout();
            this.groupBoxBackground.SuspendLayout();
            this.textTab.SuspendLayout();
            // 
            // lblGroupTitle
            // 
            this.lblGroupTitle.AutoSize = true;
            this.lblGroupTitle.Location = new System.Drawing.Point(9, 36);
            this.lblGroupTitle.Name = "lblGroupTitle";
            this.lblGroupTitle.Text = "Title";
            this.tabInfo.Controls.Add(this.lblGroupTitle);
            // 
            // tbSlideGroupTitle
            // 
            this.tbSlideGroupTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSlideGroupTitle.Location = new System.Drawing.Point(91, 33);
            this.tbSlideGroupTitle.Name = "tbSlideGroupTitle";
            this.tbSlideGroupTitle.Size = new System.Drawing.Size(522, 20);
            this.tbSlideGroupTitle.Leave += new System.EventHandler(this.updatePropertyInfoTabSetting);
            this.tabInfo.Controls.Add(this.tbSlideGroupTitle);
            // 
            // lblGroupAuthor
            // 
            this.lblGroupAuthor.AutoSize = true;
            this.lblGroupAuthor.Location = new System.Drawing.Point(9, 62);
            this.lblGroupAuthor.Name = "lblGroupAuthor";
            this.lblGroupAuthor.Text = "Author";
            this.tabInfo.Controls.Add(this.lblGroupAuthor);
            // 
            // tbGroupAuthor
            // 
            this.tbGroupAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGroupAuthor.Location = new System.Drawing.Point(91, 59);
            this.tbGroupAuthor.Name = "tbGroupAuthor";
            this.tbGroupAuthor.Size = new System.Drawing.Size(522, 20);
            this.tbGroupAuthor.Leave += new System.EventHandler(this.updatePropertyInfoTabSetting);
            this.tabInfo.Controls.Add(this.tbGroupAuthor);
            // 
            // lblGroupCopyright
            // 
            this.lblGroupCopyright.AutoSize = true;
            this.lblGroupCopyright.Location = new System.Drawing.Point(9, 88);
            this.lblGroupCopyright.Name = "lblGroupCopyright";
            this.lblGroupCopyright.Text = "Copyright";
            this.tabInfo.Controls.Add(this.lblGroupCopyright);
            // 
            // tbGroupCopyright
            // 
            this.tbGroupCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGroupCopyright.Location = new System.Drawing.Point(91, 85);
            this.tbGroupCopyright.Name = "tbGroupCopyright";
            this.tbGroupCopyright.Size = new System.Drawing.Size(522, 20);
            this.tbGroupCopyright.Leave += new System.EventHandler(this.updatePropertyInfoTabSetting);
            this.tabInfo.Controls.Add(this.tbGroupCopyright);
            // 
            // lblGroupLicense
            // 
            this.lblGroupLicense.AutoSize = true;
            this.lblGroupLicense.Location = new System.Drawing.Point(9, 114);
            this.lblGroupLicense.Name = "lblGroupLicense";
            this.lblGroupLicense.Text = "License";
            this.tabInfo.Controls.Add(this.lblGroupLicense);
            // 
            // tbGroupLicense
            // 
            this.tbGroupLicense.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGroupLicense.Location = new System.Drawing.Point(91, 111);
            this.tbGroupLicense.Name = "tbGroupLicense";
            this.tbGroupLicense.Size = new System.Drawing.Size(522, 20);
            this.tbGroupLicense.Leave += new System.EventHandler(this.updatePropertyInfoTabSetting);
            this.tabInfo.Controls.Add(this.tbGroupLicense);
            // 
            // lblGroupSound
            // 
            this.lblGroupSound.AutoSize = true;
            this.lblGroupSound.Location = new System.Drawing.Point(9, 140);
            this.lblGroupSound.Name = "lblGroupSound";
            this.lblGroupSound.Text = "Soundtrack";
            this.tabInfo.Controls.Add(this.lblGroupSound);
            // 
            // tbSlideGroupSound
            // 
            this.tbSlideGroupSound.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSlideGroupSound.Location = new System.Drawing.Point(91, 137);
            this.tbSlideGroupSound.Name = "tbSlideGroupSound";
            this.tbSlideGroupSound.ReadOnly = true;
            this.tbSlideGroupSound.Size = new System.Drawing.Size(522, 20);
            this.tabInfo.Controls.Add(this.tbSlideGroupSound);
            // 
            // btnAddAudio
            // 
            this.btnAddAudio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddAudio.Location = new System.Drawing.Point(619, 135);
            this.btnAddAudio.Name = "btnAddAudio";
            this.btnAddAudio.Size = new System.Drawing.Size(23, 23);
            this.btnAddAudio.Text = "...";
            this.btnAddAudio.UseVisualStyleBackColor = true;
            this.btnAddAudio.Click += new System.EventHandler(this.btnAddAudio_Click);
            this.tabInfo.Controls.Add(this.btnAddAudio);
            // 
            // ckGroupAutoSave
            // 
            this.ckGroupAutoSave.AutoSize = true;
            this.ckGroupAutoSave.Location = new System.Drawing.Point(9, 165);
            this.ckGroupAutoSave.Name = "ckGroupAutoSave";
            this.ckGroupAutoSave.Text = "Auto save";
            this.ckGroupAutoSave.UseVisualStyleBackColor = true;
            this.ckGroupAutoSave.CheckedChanged += new System.EventHandler(this.chkSaveFile_CheckedChanged);
            this.tabInfo.Controls.Add(this.ckGroupAutoSave);
            // 
            // tbGroupAutoFilePath
            // 
            this.tbGroupAutoFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGroupAutoFilePath.Location = new System.Drawing.Point(91, 163);
            this.tbGroupAutoFilePath.Name = "tbGroupAutoFilePath";
            this.tbGroupAutoFilePath.ReadOnly = true;
            this.tbGroupAutoFilePath.Size = new System.Drawing.Size(522, 20);
            this.tabInfo.Controls.Add(this.tbGroupAutoFilePath);
            // 
            // ckAllSlides
            // 
            this.ckAllSlides.AutoSize = true;
            this.ckAllSlides.Location = new System.Drawing.Point(6, 17);
            this.ckAllSlides.Name = "ckAllSlides";
            this.ckAllSlides.Text = "Apply to all slides of the group";
            this.ckAllSlides.UseVisualStyleBackColor = true;
            this.ckAllSlides.CheckedChanged += new System.EventHandler(this.chkApplyToGroup_CheckedChanged);
            this.groupBoxBackground.Controls.Add(this.ckAllSlides);
            // 
            // lblStretchMode
            // 
            this.lblStretchMode.AutoSize = true;
            this.lblStretchMode.Location = new System.Drawing.Point(31, 97);
            this.lblStretchMode.Name = "lblStretchMode";
            this.lblStretchMode.Text = "Stretch:";
            this.groupBoxBackground.Controls.Add(this.lblStretchMode);
            // 
            // cmbStretchMode
            // 
            this.cmbStretchMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStretchMode.Items.AddRange(new object[] {
            "Fill",
            "Uniform",
            "Uniform To Fill"});
            this.cmbStretchMode.Location = new System.Drawing.Point(108, 94);
            this.cmbStretchMode.Name = "cmbStretchMode";
            this.cmbStretchMode.Size = new System.Drawing.Size(121, 21);
            this.cmbStretchMode.SelectedIndexChanged += new System.EventHandler(this.cmbStretchMode_SelectedIndexChanged);
            this.groupBoxBackground.Controls.Add(this.cmbStretchMode);
            // 
            // ckLoopVideo
            // 
            this.ckLoopVideo.AutoSize = true;
            this.ckLoopVideo.Location = new System.Drawing.Point(235, 96);
            this.ckLoopVideo.Name = "ckLoopVideo";
            this.ckLoopVideo.Text = "Loop";
            this.ckLoopVideo.UseVisualStyleBackColor = true;
            this.ckLoopVideo.CheckedChanged += new System.EventHandler(this.ckLoopVideo_CheckedChanged);
            this.groupBoxBackground.Controls.Add(this.ckLoopVideo);
            // 
            // ckAutoAdvanceAtEnd
            // 
            this.ckAutoAdvanceAtEnd.AutoSize = true;
            this.ckAutoAdvanceAtEnd.Location = new System.Drawing.Point(321, 96);
            this.ckAutoAdvanceAtEnd.Name = "ckAutoAdvanceAtEnd";
            this.ckAutoAdvanceAtEnd.Text = "Advance at end";
            this.ckAutoAdvanceAtEnd.UseVisualStyleBackColor = true;
            this.ckAutoAdvanceAtEnd.CheckedChanged += new System.EventHandler(this.chkAdvance_CheckedChanged);
            this.groupBoxBackground.Controls.Add(this.ckAutoAdvanceAtEnd);
            // 
            // lblAutoAdvance
            // 
            this.lblAutoAdvance.AutoSize = true;
            this.lblAutoAdvance.Location = new System.Drawing.Point(9, 220);
            this.lblAutoAdvance.Name = "lblAutoAdvance";
            this.lblAutoAdvance.Text = "Auto advance (s)";
            this.slideTab.Controls.Add(this.lblAutoAdvance);
            // 
            // nudAutoAdvance
            // 
            this.nudAutoAdvance.Location = new System.Drawing.Point(105, 217);
            this.nudAutoAdvance.Name = "nudAutoAdvance";
            this.nudAutoAdvance.Size = new System.Drawing.Size(44, 20);
            this.nudAutoAdvance.Leave += new System.EventHandler(this.txtDurationTransition_ValueUpdated);
            this.slideTab.Controls.Add(this.nudAutoAdvance);
            // 
            // lblTransition
            // 
            this.lblTransition.AutoSize = true;
            this.lblTransition.Location = new System.Drawing.Point(160, 220);
            this.lblTransition.Name = "lblTransition";
            this.lblTransition.Text = "Transition";
            this.slideTab.Controls.Add(this.lblTransition);
            // 
            // cmTransition
            // 
            this.cmTransition.Location = new System.Drawing.Point(220, 215);
            this.cmTransition.Name = "cmTransition";
            this.cmTransition.Size = new System.Drawing.Size(140, 23);
            this.cmTransition.UseVisualStyleBackColor = true;
            this.cmTransition.Click += new System.EventHandler(this.cogButton_Click);
            this.slideTab.Controls.Add(this.cmTransition);
            // 
            // nudTransition
            // 
            this.nudTransition.Location = new System.Drawing.Point(366, 217);
            this.nudTransition.Name = "nudTransition";
            this.nudTransition.Size = new System.Drawing.Size(44, 20);
            this.nudTransition.Leave += new System.EventHandler(this.txtAnimationTime_LostFocus);
            this.slideTab.Controls.Add(this.nudTransition);
            // 
            // lblSlideGroupSize
            // 
            this.lblSlideGroupSize.AutoSize = true;
            this.lblSlideGroupSize.Location = new System.Drawing.Point(450, 220);
            this.lblSlideGroupSize.Name = "lblSlideGroupSize";
            this.lblSlideGroupSize.Text = "Size";
            this.slideTab.Controls.Add(this.lblSlideGroupSize);
            // 
            // tbSlideGroupWidth
            // 
            this.tbSlideGroupWidth.Location = new System.Drawing.Point(485, 217);
            this.tbSlideGroupWidth.Name = "tbSlideGroupWidth";
            this.tbSlideGroupWidth.Size = new System.Drawing.Size(44, 20);
            this.tbSlideGroupWidth.Leave += new System.EventHandler(this.updateRenderBlockSizeValues);
            this.slideTab.Controls.Add(this.tbSlideGroupWidth);
            // 
            // lblSlideGroupSizeX
            // 
            this.lblSlideGroupSizeX.AutoSize = true;
            this.lblSlideGroupSizeX.Location = new System.Drawing.Point(533, 220);
            this.lblSlideGroupSizeX.Name = "lblSlideGroupSizeX";
            this.lblSlideGroupSizeX.Text = "x";
            this.slideTab.Controls.Add(this.lblSlideGroupSizeX);
            // 
            // tbSlideGroupHeight
            // 
            this.tbSlideGroupHeight.Location = new System.Drawing.Point(548, 217);
            this.tbSlideGroupHeight.Name = "tbSlideGroupHeight";
            this.tbSlideGroupHeight.Size = new System.Drawing.Size(44, 20);
            this.tbSlideGroupHeight.Leave += new System.EventHandler(this.updateRenderBlockSizeValues);
            this.slideTab.Controls.Add(this.tbSlideGroupHeight);
            // 
            // newSlideToolStripMenuItem
            // 
            this.newSlideToolStripMenuItem.Name = "newSlideToolStripMenuItem";
            this.newSlideToolStripMenuItem.Text = "New Slide";
            this.fileToolStripMenuItemSlideMode.DropDownItems.Add(this.newSlideToolStripMenuItem);
            this.fileToolStripMenuItemSlideMode.DropDownOpening += new System.EventHandler(this.newSlideToolstripMenuitem_DropDownOpening);
            // 
            // saveAsTemplateToolStripMenuItem
            // 
            this.saveAsTemplateToolStripMenuItem.Name = "saveAsTemplateToolStripMenuItem";
            this.saveAsTemplateToolStripMenuItem.Text = "Save As Template ...";
            this.saveAsTemplateToolStripMenuItem.Click += new System.EventHandler(this.saveAsTemplateToolStripMenuItem_Click);
            this.fileToolStripMenuItemSlideMode.DropDownItems.Add(this.saveAsTemplateToolStripMenuItem);
            // 
            // lblObjOutlineWidth
            // 
            this.lblObjOutlineWidth.AutoSize = true;
            this.lblObjOutlineWidth.Location = new System.Drawing.Point(200, 90);
            this.lblObjOutlineWidth.Name = "lblObjOutlineWidth";
            this.lblObjOutlineWidth.Text = "Outline";
            this.textTab.Controls.Add(this.lblObjOutlineWidth);
            // 
            // tbObjOutlineWidth
            // 
            this.tbObjOutlineWidth.Location = new System.Drawing.Point(260, 87);
            this.tbObjOutlineWidth.Name = "tbObjOutlineWidth";
            this.tbObjOutlineWidth.Size = new System.Drawing.Size(33, 20);
            this.tbObjOutlineWidth.Leave += new System.EventHandler(this.updateRenderBlockTextRenderTabSetting);
            this.textTab.Controls.Add(this.tbObjOutlineWidth);
            // 
            // lblObjShadow
            // 
            this.lblObjShadow.AutoSize = true;
            this.lblObjShadow.Location = new System.Drawing.Point(200, 116);
            this.lblObjShadow.Name = "lblObjShadow";
            this.lblObjShadow.Text = "Shadow";
            this.textTab.Controls.Add(this.lblObjShadow);
            // 
            // tbObjShadowWidth
            // 
            this.tbObjShadowWidth.Location = new System.Drawing.Point(260, 113);
            this.tbObjShadowWidth.Name = "tbObjShadowWidth";
            this.tbObjShadowWidth.Size = new System.Drawing.Size(33, 20);
            this.tbObjShadowWidth.Leave += new System.EventHandler(this.updateRenderBlockValueTabSetting);
            this.textTab.Controls.Add(this.tbObjShadowWidth);
            // 
            // tbObjShadowHeight
            // 
            this.tbObjShadowHeight.Location = new System.Drawing.Point(299, 113);
            this.tbObjShadowHeight.Name = "tbObjShadowHeight";
            this.tbObjShadowHeight.Size = new System.Drawing.Size(33, 20);
            this.tbObjShadowHeight.Leave += new System.EventHandler(this.updateRenderBlockValueTabSetting);
            this.textTab.Controls.Add(this.tbObjShadowHeight);
            // 
            // splitSlideToolStripMenuItem
            // 
            this.splitSlideToolStripMenuItem.Name = "splitSlideToolStripMenuItem";
            this.splitSlideToolStripMenuItem.Text = "Split Slide Here";
            this.splitSlideToolStripMenuItem.Click += new System.EventHandler(this.splitSlideToolStripMenuItem_Click);
            this.blockContextMenu.Items.Add(this.splitSlideToolStripMenuItem);
            // 
            // insertTagToolStripMenuItem
            // 
            this.insertTagToolStripMenuItem.Name = "insertTagToolStripMenuItem";
            this.insertTagToolStripMenuItem.Text = "Insert Tag";
            this.blockContextMenu.Items.Add(this.insertTagToolStripMenuItem);
            // 
            // tagClearToolStripMenuItem
            // 
            this.tagClearToolStripMenuItem.Name = "tagClearToolStripMenuItem";
            this.tagClearToolStripMenuItem.Text = "{Clear}";
            this.tagClearToolStripMenuItem.Click += new System.EventHandler(this.tagClearToolStripMenuItem_Click);
            this.insertTagToolStripMenuItem.DropDownItems.Add(this.tagClearToolStripMenuItem);
            // 
            // tagKeyToolStripMenuItem
            // 
            this.tagKeyToolStripMenuItem.Name = "tagKeyToolStripMenuItem";
            this.tagKeyToolStripMenuItem.Text = "{Key=N}";
            this.tagKeyToolStripMenuItem.Click += new System.EventHandler(this.tagKeyToolStripMenuItem_Click);
            this.insertTagToolStripMenuItem.DropDownItems.Add(this.tagKeyToolStripMenuItem);
            // 
            // tagNameTagToolStripMenuItem
            // 
            this.tagNameTagToolStripMenuItem.Name = "tagNameTagToolStripMenuItem";
            this.tagNameTagToolStripMenuItem.Text = "{NameTag}";
            this.tagNameTagToolStripMenuItem.Click += new System.EventHandler(this.tagNameTagToolStripMenuItem_Click);
            this.insertTagToolStripMenuItem.DropDownItems.Add(this.tagNameTagToolStripMenuItem);
            // 
            // tagBackgroundToolStripMenuItem
            // 
            this.tagBackgroundToolStripMenuItem.Name = "tagBackgroundToolStripMenuItem";
            this.tagBackgroundToolStripMenuItem.Text = "{Background=No}";
            this.tagBackgroundToolStripMenuItem.Click += new System.EventHandler(this.tagBackgroundToolStripMenuItem_Click);
            this.insertTagToolStripMenuItem.DropDownItems.Add(this.tagBackgroundToolStripMenuItem);
            // 
            // newRenderBlockToolStripMenuItem
            // 
            this.newRenderBlockToolStripMenuItem.Name = "newRenderBlockToolStripMenuItem";
            this.newRenderBlockToolStripMenuItem.Text = "Add Layer";
            this.newRenderBlockToolStripMenuItem.Click += new System.EventHandler(this.newRenderBlockToolStripMenuItem_Click);
            this.imageCMS.Items.Add(this.newRenderBlockToolStripMenuItem);
            this.tabInfo.ResumeLayout(false);
            this.tabInfo.PerformLayout();
            this.slideTab.ResumeLayout(false);
            this.slideTab.PerformLayout();
            this.groupBoxBackground.ResumeLayout(false);
            this.groupBoxBackground.PerformLayout();
            this.textTab.ResumeLayout(false);
            this.textTab.PerformLayout();
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton saveBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton cutBtn;
        private System.Windows.Forms.ToolStripButton copyBtn;
        private System.Windows.Forms.ToolStripButton pasteBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton undoButton;
        private System.Windows.Forms.ToolStripButton redoBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripComboBox fontComboBox;
        private System.Windows.Forms.ToolStripComboBox fontSizeComboBox;
        private System.Windows.Forms.ToolStripButton boldBtn;
        private System.Windows.Forms.ToolStripButton italicBtn;
        private System.Windows.Forms.ToolStripButton underlineBtn;
        private OfficePickers.ColorPicker.ToolStripColorPicker fontColorCB;
        private System.Windows.Forms.ToolStripDropDownButton textAlignComboButton;
        private System.Windows.Forms.ToolStripMenuItem leftToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem centerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rightToolStripMenuItem;
        private System.Windows.Forms.PictureBox imgSlide;
        private System.Windows.Forms.ContextMenuStrip imageCMS;
        private System.Windows.Forms.ToolStripMenuItem selectBackgroundImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeBackgroundImageToolStripMenuItem;
        private System.Windows.Forms.RichTextBox emptyContentTextBox;
        private System.Windows.Forms.ContextMenuStrip blockContextMenu;
        private System.Windows.Forms.ToolStripMenuItem cmiCut;
        private System.Windows.Forms.ToolStripMenuItem cmiCopy;
        private System.Windows.Forms.ToolStripMenuItem cmiPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem cmiAddLayer;
        private System.Windows.Forms.ToolStripMenuItem cmiArrange;
        private System.Windows.Forms.ToolStripMenuItem cmiTop;
        private System.Windows.Forms.ToolStripMenuItem cmiUp;
        private System.Windows.Forms.ToolStripMenuItem cmiDown;
        private System.Windows.Forms.ToolStripMenuItem cmiBottom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem cmiClone;
        private System.Windows.Forms.ToolStripMenuItem cmiLayerProperties;
        private System.Windows.Forms.ToolStripMenuItem delNodeCtxBtn;
        private System.Windows.Forms.Label lblSlideName;
        private System.Windows.Forms.TextBox txtSlideName;
        private System.Windows.Forms.MenuStrip menuStrip5;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSlideGroupAsToolStripMenuItem;
        private System.Windows.Forms.TabPage slideTab;
        private System.Windows.Forms.GroupBox groupBoxBackground;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cboBackColor;
        private System.Windows.Forms.RadioButton rdBtnImage;
        private System.Windows.Forms.RadioButton rdBtnColor;
        private System.Windows.Forms.TextBox txtBackgroundImage;
        private System.Windows.Forms.Button cmdFindPath;
        private System.Windows.Forms.Label lblSlideHeading;
        private System.Windows.Forms.MenuStrip menuStrip3;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItemSlideMode;
        private System.Windows.Forms.ToolStripMenuItem saveSlideGroupAsToolStripMenuItemSlideMode;
        private System.Windows.Forms.ToolStripMenuItem imageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteImageToolStripMenuItem;
        private System.Windows.Forms.TabPage textTab;
        private System.Windows.Forms.GroupBox gbWindow;
        private System.Windows.Forms.TextBox windowHeightTB;
        private System.Windows.Forms.Label windowHLabel;
        private System.Windows.Forms.TextBox windowWidthTB;
        private System.Windows.Forms.Label windowWLabel;
        private System.Windows.Forms.TextBox windowTopTB;
        private System.Windows.Forms.Label windowTLabel;
        private System.Windows.Forms.TextBox windowLeftTB;
        private System.Windows.Forms.Label windowLLabel;
        private System.Windows.Forms.Label lblWindowHeading;
        private System.Windows.Forms.MenuStrip menuStrip6;
        private System.Windows.Forms.ToolStripMenuItem arrangeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem topToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem upToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem downToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bottomToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addLayerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem cloneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem layerPropertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSlideGroupAsToolStripMenuItem2;
        private System.Windows.Forms.Label lblGroupTitle;
        private System.Windows.Forms.TextBox tbSlideGroupTitle;
        private System.Windows.Forms.Label lblGroupAuthor;
        private System.Windows.Forms.TextBox tbGroupAuthor;
        private System.Windows.Forms.Label lblGroupCopyright;
        private System.Windows.Forms.TextBox tbGroupCopyright;
        private System.Windows.Forms.Label lblGroupLicense;
        private System.Windows.Forms.TextBox tbGroupLicense;
        private System.Windows.Forms.Label lblGroupSound;
        private System.Windows.Forms.TextBox tbSlideGroupSound;
        private System.Windows.Forms.CheckBox ckGroupAutoSave;
        private System.Windows.Forms.TextBox tbGroupAutoFilePath;
        private System.Windows.Forms.CheckBox ckAllSlides;
        private System.Windows.Forms.Label lblStretchMode;
        private System.Windows.Forms.ComboBox cmbStretchMode;
        private System.Windows.Forms.CheckBox ckLoopVideo;
        private System.Windows.Forms.CheckBox ckAutoAdvanceAtEnd;
        private System.Windows.Forms.Label lblAutoAdvance;
        private System.Windows.Forms.TextBox nudAutoAdvance;
        private System.Windows.Forms.Label lblTransition;
        private System.Windows.Forms.TextBox nudTransition;
        private System.Windows.Forms.Label lblSlideGroupSize;
        private System.Windows.Forms.TextBox tbSlideGroupWidth;
        private System.Windows.Forms.Label lblSlideGroupSizeX;
        private System.Windows.Forms.TextBox tbSlideGroupHeight;
        private System.Windows.Forms.ToolStripMenuItem newSlideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsTemplateToolStripMenuItem;
        private System.Windows.Forms.Label lblObjOutlineWidth;
        private System.Windows.Forms.TextBox tbObjOutlineWidth;
        private System.Windows.Forms.Label lblObjShadow;
        private System.Windows.Forms.TextBox tbObjShadowWidth;
        private System.Windows.Forms.TextBox tbObjShadowHeight;
        private System.Windows.Forms.ToolStripMenuItem splitSlideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertTagToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tagClearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tagKeyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tagNameTagToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tagBackgroundToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newRenderBlockToolStripMenuItem;
    }
}
