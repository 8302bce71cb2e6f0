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
            this.pasteChildNodeBtn = new System.Windows.Forms.ToolStripButton();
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
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmiCut = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.cmiPasteChildNode = new System.Windows.Forms.ToolStripMenuItem();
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
            this.lblFooterColor = new System.Windows.Forms.Label();
            this.cmdFooterBackColor = new System.Windows.Forms.Button();
            this.txtFooterBackColor = new System.Windows.Forms.TextBox();
            this.lblFooterHeading = new System.Windows.Forms.Label();
            this.menuStrip5 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSlideGroupAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblHeader = new System.Windows.Forms.Label();
            this.txtHeader = new System.Windows.Forms.TextBox();
            this.txtFooterRight = new System.Windows.Forms.TextBox();
            this.lblFooterRight = new System.Windows.Forms.Label();
            this.txtFooterCenter = new System.Windows.Forms.TextBox();
            this.lblFooterCenter = new System.Windows.Forms.Label();
            this.txtFooterLeft = new System.Windows.Forms.TextBox();
            this.lblFooterLeft = new System.Windows.Forms.Label();
            this.cmdFontColor = new System.Windows.Forms.CheckBox();
            this.cmdApplyOnAllSlides = new System.Windows.Forms.Button();
            this.txtFooterColor = new System.Windows.Forms.TextBox();
            this.slideTab = new System.Windows.Forms.TabPage();
            this.lblImage = new System.Windows.Forms.Label();
            this.txtSlideIndex = new System.Windows.Forms.TextBox();
            this.lblSlideIndex = new System.Windows.Forms.Label();
            this.cmdClearImageObject = new System.Windows.Forms.Button();
            this.slideTitle = new System.Windows.Forms.TextBox();
            this.lblMainTitle = new System.Windows.Forms.Label();
            this.txtScaleX = new System.Windows.Forms.TextBox();
            this.lblScaleX = new System.Windows.Forms.Label();
            this.txtScaleY = new System.Windows.Forms.TextBox();
            this.lblScaleY = new System.Windows.Forms.Label();
            this.groupBoxBackground = new System.Windows.Forms.GroupBox();
            this.chkMib = new System.Windows.Forms.CheckBox();
            this.chkHideSlideGroup = new System.Windows.Forms.CheckBox();
            this.cboBackColor = new OfficePickers.ColorPicker.ComboBoxColorPicker();
            this.rdBtnImage = new System.Windows.Forms.RadioButton();
            this.rdBtnColor = new System.Windows.Forms.RadioButton();
            this.txtBackgroundImage = new System.Windows.Forms.TextBox();
            this.cmdFindPath = new System.Windows.Forms.Button();
            this.lblPosition = new System.Windows.Forms.Label();
            this.chkReserved = new System.Windows.Forms.CheckBox();
            this.cboPosition = new System.Windows.Forms.ComboBox();
            this.lblSlideHeading = new System.Windows.Forms.Label();
            this.menuStrip3 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItemSlideMode = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSlideGroupAsToolStripMenuItemSlideMode = new System.Windows.Forms.ToolStripMenuItem();
            this.trashMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.txtGridColumns = new System.Windows.Forms.TextBox();
            this.lblGrid = new System.Windows.Forms.Label();
            this.txtGridRows = new System.Windows.Forms.TextBox();
            this.lblGridX = new System.Windows.Forms.Label();
            this.txtLayerCount = new System.Windows.Forms.TextBox();
            this.lblLayerCount = new System.Windows.Forms.Label();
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
            this.contextMenuStrip1.SuspendLayout();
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
            this.pasteChildNodeBtn,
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
            // pasteChildNodeBtn
            // 
            this.pasteChildNodeBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pasteChildNodeBtn.Image = ((System.Drawing.Image)(resources.GetObject("pasteChildNodeBtn.Image")));
            this.pasteChildNodeBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pasteChildNodeBtn.Name = "pasteChildNodeBtn";
            this.pasteChildNodeBtn.Size = new System.Drawing.Size(23, 23);
            this.pasteChildNodeBtn.Text = "toolStripButton5";
            this.pasteChildNodeBtn.ToolTipText = "Paste as Child";
            this.pasteChildNodeBtn.Click += new System.EventHandler(this.pasteChildNodeBtn_Click);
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
            this.emptyContentTextBox.ContextMenuStrip = this.contextMenuStrip1;
            this.emptyContentTextBox.HideSelection = false;
            this.emptyContentTextBox.Location = new System.Drawing.Point(273, 96);
            this.emptyContentTextBox.Name = "emptyContentTextBox";
            this.emptyContentTextBox.Size = new System.Drawing.Size(100, 96);
            this.emptyContentTextBox.TabIndex = 0;
            this.emptyContentTextBox.Text = "";
            this.emptyContentTextBox.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmiCut,
            this.cmiCopy,
            this.cmiPaste,
            this.cmiPasteChildNode,
            this.toolStripSeparator7,
            this.cmiAddLayer,
            this.cmiArrange,
            this.toolStripSeparator3,
            this.cmiClone,
            this.cmiLayerProperties,
            this.delNodeCtxBtn});
            this.contextMenuStrip1.Name = "moveNodeUpCtxBtn";
            this.contextMenuStrip1.Size = new System.Drawing.Size(211, 214);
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
            // cmiPasteChildNode
            // 
            this.cmiPasteChildNode.Name = "cmiPasteChildNode";
            this.cmiPasteChildNode.Size = new System.Drawing.Size(210, 22);
            this.cmiPasteChildNode.Text = "Paste As Child";
            this.cmiPasteChildNode.Click += new System.EventHandler(this.pasteChildNodeBtn_Click);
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
            this.delNodeCtxBtn.Click += new System.EventHandler(this.deleteSlide);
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
            this.tabInfo.Controls.Add(this.lblFooterColor);
            this.tabInfo.Controls.Add(this.cmdFooterBackColor);
            this.tabInfo.Controls.Add(this.txtFooterBackColor);
            this.tabInfo.Controls.Add(this.lblFooterHeading);
            this.tabInfo.Controls.Add(this.menuStrip5);
            this.tabInfo.Controls.Add(this.lblHeader);
            this.tabInfo.Controls.Add(this.txtHeader);
            this.tabInfo.Controls.Add(this.txtFooterRight);
            this.tabInfo.Controls.Add(this.lblFooterRight);
            this.tabInfo.Controls.Add(this.txtFooterCenter);
            this.tabInfo.Controls.Add(this.lblFooterCenter);
            this.tabInfo.Controls.Add(this.txtFooterLeft);
            this.tabInfo.Controls.Add(this.lblFooterLeft);
            this.tabInfo.Controls.Add(this.cmdFontColor);
            this.tabInfo.Controls.Add(this.cmdApplyOnAllSlides);
            this.tabInfo.Controls.Add(this.txtFooterColor);
            this.tabInfo.Location = new System.Drawing.Point(4, 22);
            this.tabInfo.Name = "tabInfo";
            this.tabInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabInfo.Size = new System.Drawing.Size(646, 271);
            this.tabInfo.TabIndex = 3;
            this.tabInfo.Text = "Date & Text";
            this.tabInfo.UseVisualStyleBackColor = true;
            // 
            // lblFooterColor
            // 
            this.lblFooterColor.AutoSize = true;
            this.lblFooterColor.Location = new System.Drawing.Point(9, 190);
            this.lblFooterColor.Name = "lblFooterColor";
            this.lblFooterColor.Size = new System.Drawing.Size(69, 13);
            this.lblFooterColor.TabIndex = 13;
            this.lblFooterColor.Text = "Footer Color";
            // 
            // cmdFooterBackColor
            // 
            this.cmdFooterBackColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdFooterBackColor.Location = new System.Drawing.Point(619, 185);
            this.cmdFooterBackColor.Name = "cmdFooterBackColor";
            this.cmdFooterBackColor.Size = new System.Drawing.Size(23, 23);
            this.cmdFooterBackColor.TabIndex = 15;
            this.cmdFooterBackColor.Text = "...";
            this.cmdFooterBackColor.UseVisualStyleBackColor = true;
            this.cmdFooterBackColor.Click += new System.EventHandler(this.cmdFooterBackColor_Click);
            // 
            // txtFooterBackColor
            // 
            this.txtFooterBackColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFooterBackColor.Location = new System.Drawing.Point(91, 187);
            this.txtFooterBackColor.Name = "txtFooterBackColor";
            this.txtFooterBackColor.ReadOnly = true;
            this.txtFooterBackColor.Size = new System.Drawing.Size(522, 20);
            this.txtFooterBackColor.TabIndex = 14;
            // 
            // lblFooterHeading
            // 
            this.lblFooterHeading.AutoSize = true;
            this.lblFooterHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFooterHeading.Location = new System.Drawing.Point(8, 32);
            this.lblFooterHeading.Name = "lblFooterHeading";
            this.lblFooterHeading.Size = new System.Drawing.Size(99, 19);
            this.lblFooterHeading.TabIndex = 1;
            this.lblFooterHeading.Text = "Footer Text";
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
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(9, 60);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(27, 13);
            this.lblHeader.TabIndex = 2;
            this.lblHeader.Text = "Header";
            // 
            // txtHeader
            // 
            this.txtHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHeader.Location = new System.Drawing.Point(91, 57);
            this.txtHeader.Name = "txtHeader";
            this.txtHeader.Size = new System.Drawing.Size(522, 20);
            this.txtHeader.TabIndex = 3;
            this.txtHeader.Leave += new System.EventHandler(this.changeSlideDate);
            // 
            // txtFooterRight
            // 
            this.txtFooterRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFooterRight.Location = new System.Drawing.Point(91, 135);
            this.txtFooterRight.Name = "txtFooterRight";
            this.txtFooterRight.Size = new System.Drawing.Size(522, 20);
            this.txtFooterRight.TabIndex = 9;
            this.txtFooterRight.Leave += new System.EventHandler(this.changeSlideDate);
            // 
            // lblFooterRight
            // 
            this.lblFooterRight.AutoSize = true;
            this.lblFooterRight.Location = new System.Drawing.Point(9, 138);
            this.lblFooterRight.Name = "lblFooterRight";
            this.lblFooterRight.Size = new System.Drawing.Size(44, 13);
            this.lblFooterRight.TabIndex = 8;
            this.lblFooterRight.Text = "Footer Right";
            // 
            // txtFooterCenter
            // 
            this.txtFooterCenter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFooterCenter.Location = new System.Drawing.Point(91, 109);
            this.txtFooterCenter.Name = "txtFooterCenter";
            this.txtFooterCenter.Size = new System.Drawing.Size(522, 20);
            this.txtFooterCenter.TabIndex = 7;
            this.txtFooterCenter.Leave += new System.EventHandler(this.changeSlideDate);
            // 
            // lblFooterCenter
            // 
            this.lblFooterCenter.AutoSize = true;
            this.lblFooterCenter.Location = new System.Drawing.Point(9, 112);
            this.lblFooterCenter.Name = "lblFooterCenter";
            this.lblFooterCenter.Size = new System.Drawing.Size(51, 13);
            this.lblFooterCenter.TabIndex = 6;
            this.lblFooterCenter.Text = "Footer Center";
            // 
            // txtFooterLeft
            // 
            this.txtFooterLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFooterLeft.Location = new System.Drawing.Point(91, 83);
            this.txtFooterLeft.Name = "txtFooterLeft";
            this.txtFooterLeft.Size = new System.Drawing.Size(522, 20);
            this.txtFooterLeft.TabIndex = 5;
            this.txtFooterLeft.Leave += new System.EventHandler(this.changeSlideDate);
            // 
            // lblFooterLeft
            // 
            this.lblFooterLeft.AutoSize = true;
            this.lblFooterLeft.Location = new System.Drawing.Point(9, 86);
            this.lblFooterLeft.Name = "lblFooterLeft";
            this.lblFooterLeft.Size = new System.Drawing.Size(38, 13);
            this.lblFooterLeft.TabIndex = 4;
            this.lblFooterLeft.Text = "Footer Left";
            // 
            // cmdFontColor
            // 
            this.cmdFontColor.AutoSize = true;
            this.cmdFontColor.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdFontColor.Location = new System.Drawing.Point(9, 163);
            this.cmdFontColor.Name = "cmdFontColor";
            this.cmdFontColor.Size = new System.Drawing.Size(76, 17);
            this.cmdFontColor.TabIndex = 10;
            this.cmdFontColor.Text = "Font Color";
            this.cmdFontColor.UseVisualStyleBackColor = true;
            this.cmdFontColor.CheckedChanged += new System.EventHandler(this.cmdFontColor_CheckedChanged);
            // 
            // cmdApplyOnAllSlides
            // 
            this.cmdApplyOnAllSlides.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdApplyOnAllSlides.Location = new System.Drawing.Point(619, 159);
            this.cmdApplyOnAllSlides.Name = "cmdApplyOnAllSlides";
            this.cmdApplyOnAllSlides.Size = new System.Drawing.Size(23, 23);
            this.cmdApplyOnAllSlides.TabIndex = 12;
            this.cmdApplyOnAllSlides.Text = "...";
            this.cmdApplyOnAllSlides.UseVisualStyleBackColor = true;
            this.cmdApplyOnAllSlides.Click += new System.EventHandler(this.btnApplyAll_Click);
            // 
            // txtFooterColor
            // 
            this.txtFooterColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFooterColor.Location = new System.Drawing.Point(91, 161);
            this.txtFooterColor.Name = "txtFooterColor";
            this.txtFooterColor.ReadOnly = true;
            this.txtFooterColor.Size = new System.Drawing.Size(522, 20);
            this.txtFooterColor.TabIndex = 11;
            // 
            // slideTab
            // 
            this.slideTab.Controls.Add(this.lblImage);
            this.slideTab.Controls.Add(this.txtSlideIndex);
            this.slideTab.Controls.Add(this.lblSlideIndex);
            this.slideTab.Controls.Add(this.cmdClearImageObject);
            this.slideTab.Controls.Add(this.slideTitle);
            this.slideTab.Controls.Add(this.lblMainTitle);
            this.slideTab.Controls.Add(this.txtScaleX);
            this.slideTab.Controls.Add(this.lblScaleX);
            this.slideTab.Controls.Add(this.txtScaleY);
            this.slideTab.Controls.Add(this.lblScaleY);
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
            // lblImage
            // 
            this.lblImage.AutoSize = true;
            this.lblImage.Location = new System.Drawing.Point(9, 220);
            this.lblImage.Name = "lblImage";
            this.lblImage.Size = new System.Drawing.Size(53, 13);
            this.lblImage.TabIndex = 5;
            this.lblImage.Text = "Image Object";
            // 
            // txtSlideIndex
            // 
            this.txtSlideIndex.Location = new System.Drawing.Point(253, 217);
            this.txtSlideIndex.Name = "txtSlideIndex";
            this.txtSlideIndex.Size = new System.Drawing.Size(44, 20);
            this.txtSlideIndex.TabIndex = 8;
            this.txtSlideIndex.Leave += new System.EventHandler(this.changeSlideIndex);
            // 
            // lblSlideIndex
            // 
            this.lblSlideIndex.AutoSize = true;
            this.lblSlideIndex.Location = new System.Drawing.Point(212, 220);
            this.lblSlideIndex.Name = "lblSlideIndex";
            this.lblSlideIndex.Size = new System.Drawing.Size(38, 13);
            this.lblSlideIndex.TabIndex = 7;
            this.lblSlideIndex.Text = "Slide";
            // 
            // cmdClearImageObject
            // 
            this.cmdClearImageObject.AutoEllipsis = true;
            this.cmdClearImageObject.Enabled = false;
            this.cmdClearImageObject.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.cmdClearImageObject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdClearImageObject.Image = ((System.Drawing.Image)(resources.GetObject("cmdClearImageObject.Image")));
            this.cmdClearImageObject.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdClearImageObject.Location = new System.Drawing.Point(68, 215);
            this.cmdClearImageObject.Name = "cmdClearImageObject";
            this.cmdClearImageObject.Size = new System.Drawing.Size(138, 23);
            this.cmdClearImageObject.TabIndex = 6;
            this.cmdClearImageObject.Text = "X";
            this.cmdClearImageObject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdClearImageObject.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.cmdClearImageObject.UseVisualStyleBackColor = true;
            this.cmdClearImageObject.Click += new System.EventHandler(this.cmdClearImageObject_Click);
            // 
            // slideTitle
            // 
            this.slideTitle.Location = new System.Drawing.Point(384, 217);
            this.slideTitle.Name = "slideTitle";
            this.slideTitle.Size = new System.Drawing.Size(44, 20);
            this.slideTitle.TabIndex = 10;
            this.slideTitle.Leave += new System.EventHandler(this.slideTitle_Leave);
            // 
            // lblMainTitle
            // 
            this.lblMainTitle.AutoSize = true;
            this.lblMainTitle.Location = new System.Drawing.Point(303, 220);
            this.lblMainTitle.Name = "lblMainTitle";
            this.lblMainTitle.Size = new System.Drawing.Size(75, 13);
            this.lblMainTitle.TabIndex = 9;
            this.lblMainTitle.Text = "Title";
            // 
            // txtScaleX
            // 
            this.txtScaleX.Location = new System.Drawing.Point(517, 217);
            this.txtScaleX.Name = "txtScaleX";
            this.txtScaleX.Size = new System.Drawing.Size(33, 20);
            this.txtScaleX.TabIndex = 12;
            this.txtScaleX.Text = "100";
            this.txtScaleX.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtScaleX.Leave += new System.EventHandler(this.changeLayerState);
            // 
            // lblScaleX
            // 
            this.lblScaleX.AutoSize = true;
            this.lblScaleX.Location = new System.Drawing.Point(450, 220);
            this.lblScaleX.Name = "lblScaleX";
            this.lblScaleX.Size = new System.Drawing.Size(61, 13);
            this.lblScaleX.TabIndex = 11;
            this.lblScaleX.Text = "W: %";
            // 
            // txtScaleY
            // 
            this.txtScaleY.Location = new System.Drawing.Point(600, 217);
            this.txtScaleY.Name = "txtScaleY";
            this.txtScaleY.Size = new System.Drawing.Size(33, 20);
            this.txtScaleY.TabIndex = 14;
            this.txtScaleY.Text = "100";
            this.txtScaleY.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtScaleY.Leave += new System.EventHandler(this.changeLayerState);
            // 
            // lblScaleY
            // 
            this.lblScaleY.AutoSize = true;
            this.lblScaleY.Location = new System.Drawing.Point(556, 220);
            this.lblScaleY.Name = "lblScaleY";
            this.lblScaleY.Size = new System.Drawing.Size(38, 13);
            this.lblScaleY.TabIndex = 13;
            this.lblScaleY.Text = "H: %";
            // 
            // groupBoxBackground
            // 
            this.groupBoxBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxBackground.Controls.Add(this.chkMib);
            this.groupBoxBackground.Controls.Add(this.chkHideSlideGroup);
            this.groupBoxBackground.Controls.Add(this.cboBackColor);
            this.groupBoxBackground.Controls.Add(this.rdBtnImage);
            this.groupBoxBackground.Controls.Add(this.rdBtnColor);
            this.groupBoxBackground.Controls.Add(this.txtBackgroundImage);
            this.groupBoxBackground.Controls.Add(this.cmdFindPath);
            this.groupBoxBackground.Controls.Add(this.lblPosition);
            this.groupBoxBackground.Controls.Add(this.chkReserved);
            this.groupBoxBackground.Controls.Add(this.cboPosition);
            this.groupBoxBackground.Location = new System.Drawing.Point(12, 83);
            this.groupBoxBackground.Name = "groupBoxBackground";
            this.groupBoxBackground.Size = new System.Drawing.Size(621, 126);
            this.groupBoxBackground.TabIndex = 4;
            this.groupBoxBackground.TabStop = false;
            this.groupBoxBackground.Text = "Background";
            // 
            // chkMib
            // 
            this.chkMib.AutoSize = true;
            this.chkMib.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.chkMib.Location = new System.Drawing.Point(6, 17);
            this.chkMib.Name = "chkMib";
            this.chkMib.Size = new System.Drawing.Size(241, 17);
            this.chkMib.TabIndex = 0;
            this.chkMib.Text = "Multi-image background (slow the drill down)";
            this.chkMib.UseVisualStyleBackColor = false;
            this.chkMib.CheckedChanged += new System.EventHandler(this.chkMib_CheckedChanged);
            // 
            // chkHideSlideGroup
            // 
            this.chkHideSlideGroup.AutoSize = true;
            this.chkHideSlideGroup.Location = new System.Drawing.Point(321, 96);
            this.chkHideSlideGroup.Name = "chkHideSlideGroup";
            this.chkHideSlideGroup.Size = new System.Drawing.Size(103, 17);
            this.chkHideSlideGroup.TabIndex = 9;
            this.chkHideSlideGroup.Text = "Hide slides group";
            this.chkHideSlideGroup.UseVisualStyleBackColor = true;
            this.chkHideSlideGroup.CheckedChanged += new System.EventHandler(this.chkHideSlideGroup_CheckedChanged);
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
            // lblPosition
            // 
            this.lblPosition.AutoSize = true;
            this.lblPosition.Location = new System.Drawing.Point(31, 97);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(71, 13);
            this.lblPosition.TabIndex = 6;
            this.lblPosition.Text = "Position:";
            // 
            // chkReserved
            // 
            this.chkReserved.AutoSize = true;
            this.chkReserved.Location = new System.Drawing.Point(235, 96);
            this.chkReserved.Name = "chkReserved";
            this.chkReserved.Size = new System.Drawing.Size(80, 17);
            this.chkReserved.TabIndex = 8;
            this.chkReserved.Text = "Save space";
            this.chkReserved.UseVisualStyleBackColor = true;
            this.chkReserved.CheckedChanged += new System.EventHandler(this.chkReserved_CheckedChanged);
            // 
            // cboPosition
            // 
            this.cboPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPosition.FormattingEnabled = true;
            this.cboPosition.Items.AddRange(new object[] {
            "Top left",
            "Top Right",
            "Bottom Right"});
            this.cboPosition.Location = new System.Drawing.Point(108, 94);
            this.cboPosition.Name = "cboPosition";
            this.cboPosition.Size = new System.Drawing.Size(121, 21);
            this.cboPosition.TabIndex = 7;
            this.cboPosition.SelectionChangeCommitted += new System.EventHandler(this.cboPosition_SelectionChangeCommitted);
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
            this.trashMenuItem,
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
            // trashMenuItem
            // 
            this.trashMenuItem.Name = "trashMenuItem";
            this.trashMenuItem.Size = new System.Drawing.Size(76, 20);
            this.trashMenuItem.Text = "Trash";
            this.trashMenuItem.DropDownOpening += new System.EventHandler(this.cmdReadRecycledFiles_OnOpening);
            this.trashMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmdReadRecycledFiles_OnClick);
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
            this.deleteImageToolStripMenuItem.Click += new System.EventHandler(this.deleteSlide);
            // 
            // textTab
            // 
            this.textTab.Controls.Add(this.gbWindow);
            this.textTab.Controls.Add(this.lblWindowHeading);
            this.textTab.Controls.Add(this.txtGridColumns);
            this.textTab.Controls.Add(this.lblGrid);
            this.textTab.Controls.Add(this.txtGridRows);
            this.textTab.Controls.Add(this.lblGridX);
            this.textTab.Controls.Add(this.txtLayerCount);
            this.textTab.Controls.Add(this.lblLayerCount);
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
            // txtGridColumns
            // 
            this.txtGridColumns.Location = new System.Drawing.Point(245, 58);
            this.txtGridColumns.Name = "txtGridColumns";
            this.txtGridColumns.Size = new System.Drawing.Size(33, 20);
            this.txtGridColumns.TabIndex = 5;
            this.txtGridColumns.Text = "1";
            this.txtGridColumns.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGridColumns.TextChanged += new System.EventHandler(this.gridSize_TextChanged);
            // 
            // lblGrid
            // 
            this.lblGrid.AutoSize = true;
            this.lblGrid.Location = new System.Drawing.Point(149, 61);
            this.lblGrid.Name = "lblGrid";
            this.lblGrid.Size = new System.Drawing.Size(90, 13);
            this.lblGrid.TabIndex = 4;
            this.lblGrid.Text = "Grid (cols x rows):";
            // 
            // txtGridRows
            // 
            this.txtGridRows.Location = new System.Drawing.Point(304, 58);
            this.txtGridRows.Name = "txtGridRows";
            this.txtGridRows.Size = new System.Drawing.Size(33, 20);
            this.txtGridRows.TabIndex = 7;
            this.txtGridRows.Text = "1";
            this.txtGridRows.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGridRows.TextChanged += new System.EventHandler(this.gridSize_TextChanged);
            // 
            // lblGridX
            // 
            this.lblGridX.AutoSize = true;
            this.lblGridX.Location = new System.Drawing.Point(284, 61);
            this.lblGridX.Name = "lblGridX";
            this.lblGridX.Size = new System.Drawing.Size(14, 13);
            this.lblGridX.TabIndex = 6;
            this.lblGridX.Text = "x";
            // 
            // txtLayerCount
            // 
            this.txtLayerCount.Location = new System.Drawing.Point(110, 58);
            this.txtLayerCount.Name = "txtLayerCount";
            this.txtLayerCount.Size = new System.Drawing.Size(33, 20);
            this.txtLayerCount.TabIndex = 3;
            this.txtLayerCount.Text = "1";
            this.txtLayerCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLayerCount.TextChanged += new System.EventHandler(this.layerCount_TextChanged);
            // 
            // lblLayerCount
            // 
            this.lblLayerCount.AutoSize = true;
            this.lblLayerCount.Location = new System.Drawing.Point(9, 61);
            this.lblLayerCount.Name = "lblLayerCount";
            this.lblLayerCount.Size = new System.Drawing.Size(95, 13);
            this.lblLayerCount.TabIndex = 2;
            this.lblLayerCount.Text = "Number of layers:";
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
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteSlide);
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
            this.Leave += new System.EventHandler(this.SlideEditor_Leave);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgSlide)).EndInit();
            this.imageCMS.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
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

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton saveBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton cutBtn;
        private System.Windows.Forms.ToolStripButton copyBtn;
        private System.Windows.Forms.ToolStripButton pasteBtn;
        private System.Windows.Forms.ToolStripButton pasteChildNodeBtn;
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
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cmiCut;
        private System.Windows.Forms.ToolStripMenuItem cmiCopy;
        private System.Windows.Forms.ToolStripMenuItem cmiPaste;
        private System.Windows.Forms.ToolStripMenuItem cmiPasteChildNode;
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
        private System.Windows.Forms.TabControl tabProperties;
        private System.Windows.Forms.TabPage tabInfo;
        private System.Windows.Forms.Label lblFooterColor;
        private System.Windows.Forms.Button cmdFooterBackColor;
        private System.Windows.Forms.TextBox txtFooterBackColor;
        private System.Windows.Forms.Label lblFooterHeading;
        private System.Windows.Forms.MenuStrip menuStrip5;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSlideGroupAsToolStripMenuItem;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.TextBox txtHeader;
        private System.Windows.Forms.TextBox txtFooterRight;
        private System.Windows.Forms.Label lblFooterRight;
        private System.Windows.Forms.TextBox txtFooterCenter;
        private System.Windows.Forms.Label lblFooterCenter;
        private System.Windows.Forms.TextBox txtFooterLeft;
        private System.Windows.Forms.Label lblFooterLeft;
        private System.Windows.Forms.CheckBox cmdFontColor;
        private System.Windows.Forms.Button cmdApplyOnAllSlides;
        private System.Windows.Forms.TextBox txtFooterColor;
        private System.Windows.Forms.TabPage slideTab;
        private System.Windows.Forms.Label lblImage;
        private System.Windows.Forms.TextBox txtSlideIndex;
        private System.Windows.Forms.Label lblSlideIndex;
        private System.Windows.Forms.Button cmdClearImageObject;
        private System.Windows.Forms.TextBox slideTitle;
        private System.Windows.Forms.Label lblMainTitle;
        private System.Windows.Forms.TextBox txtScaleX;
        private System.Windows.Forms.Label lblScaleX;
        private System.Windows.Forms.TextBox txtScaleY;
        private System.Windows.Forms.Label lblScaleY;
        private System.Windows.Forms.GroupBox groupBoxBackground;
        private System.Windows.Forms.CheckBox chkMib;
        private System.Windows.Forms.CheckBox chkHideSlideGroup;
        private OfficePickers.ColorPicker.ComboBoxColorPicker cboBackColor;
        private System.Windows.Forms.RadioButton rdBtnImage;
        private System.Windows.Forms.RadioButton rdBtnColor;
        private System.Windows.Forms.TextBox txtBackgroundImage;
        private System.Windows.Forms.Button cmdFindPath;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.CheckBox chkReserved;
        private System.Windows.Forms.ComboBox cboPosition;
        private System.Windows.Forms.Label lblSlideHeading;
        private System.Windows.Forms.MenuStrip menuStrip3;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItemSlideMode;
        private System.Windows.Forms.ToolStripMenuItem saveSlideGroupAsToolStripMenuItemSlideMode;
        private System.Windows.Forms.ToolStripMenuItem trashMenuItem;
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
        private System.Windows.Forms.TextBox txtGridColumns;
        private System.Windows.Forms.Label lblGrid;
        private System.Windows.Forms.TextBox txtGridRows;
        private System.Windows.Forms.Label lblGridX;
        private System.Windows.Forms.TextBox txtLayerCount;
        private System.Windows.Forms.Label lblLayerCount;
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
    }
}
