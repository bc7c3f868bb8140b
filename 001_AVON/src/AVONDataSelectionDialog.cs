/*
 * Lays out the data selection window in code, with a toolbar, a folder tree beside a parts panel,
 * two preview boxes and a part-entry group, and wires their handlers; Main runs it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using Fenvilin.Avon;

namespace AVON
{
/// <summary>
/// Class that brings up the Data Selection Dialog in AVON
/// </summary>
public partial class AVONDataSelectionDialog : System.Windows.Forms.Form, IDataSelectionDialog
{
	#region Windows Form Designer generated code
	#region COMMENTS
	/********************************
	* Method InitializeComponent()
	* initialize all the required components for the custom dialog.
	* @param void
	* @return void 
	********/
	#endregion

	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AVONDataSelectionDialog));
		this.imageList = new System.Windows.Forms.ImageList(this.components);
		this.columnHeaderImageList = new System.Windows.Forms.ImageList(this.components);
		this.partsListDisplay = new System.Windows.Forms.ContextMenu();
		this.popUpMaterial = new System.Windows.Forms.MenuItem();
		this.popUpThichness = new System.Windows.Forms.MenuItem();
		this.popUpSizeX = new System.Windows.Forms.MenuItem();
		this.popUpSizeY = new System.Windows.Forms.MenuItem();
		this.popUpComment = new System.Windows.Forms.MenuItem();
		this.popUpCreationDate = new System.Windows.Forms.MenuItem();
		this.popUpRefreshDate = new System.Windows.Forms.MenuItem();
		this.popUpAccessDate = new System.Windows.Forms.MenuItem();
		this.mainPanel = new System.Windows.Forms.Panel();
		this.treeListPanel = new System.Windows.Forms.Panel();
		this.partsListPanel = new System.Windows.Forms.Panel();
		this.splitter1 = new System.Windows.Forms.Splitter();
		this.folderList = new System.Windows.Forms.TreeView();
		this.show3DData = new System.Windows.Forms.PictureBox();
		this.show2DData = new System.Windows.Forms.PictureBox();
		this.partDetails = new System.Windows.Forms.GroupBox();
		this.chk_PLSDownLoad = new System.Windows.Forms.CheckBox();
		this.chk_OnlySY4 = new System.Windows.Forms.CheckBox();
		this.inputNoCheck = new System.Windows.Forms.CheckBox();
		this.add = new System.Windows.Forms.Button();
		this.cancel = new System.Windows.Forms.Button();
		this.open = new System.Windows.Forms.Button();
		this.partNumber = new System.Windows.Forms.TextBox();
		this.part = new System.Windows.Forms.Label();
		this.buttonPanel = new System.Windows.Forms.Panel();
        this.bmdImageBtn = new System.Windows.Forms.Button();
        this.igaImageBtn = new System.Windows.Forms.Button();
		this.GraphicButton = new System.Windows.Forms.Button();
		this.ListButton = new System.Windows.Forms.Button();
		this.option = new System.Windows.Forms.Button();
		this.machineLabel = new System.Windows.Forms.Label();
		this.machine = new System.Windows.Forms.ComboBox();
		this.search = new System.Windows.Forms.Button();
		this.dataTypeLabel = new System.Windows.Forms.Label();
		this.dataType = new System.Windows.Forms.ComboBox();
		this.addServer = new System.Windows.Forms.Button();
		this.AVONDataSelectionToolTip = new System.Windows.Forms.ToolTip(this.components);
        this.partListPopupMenu = new System.Windows.Forms.ContextMenu();
        this.addToSelection = new System.Windows.Forms.MenuItem();
        this.removeFromSelection = new System.Windows.Forms.MenuItem();
        this.partImageList = new System.Windows.Forms.ImageList(this.components);
		this.mainPanel.SuspendLayout();
		this.treeListPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.show3DData)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.show2DData)).BeginInit();
		this.partDetails.SuspendLayout();
		this.buttonPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// imageList
		// 
		this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
		this.imageList.TransparentColor = System.Drawing.Color.Magenta;
		this.imageList.Images.SetKeyName(0, "");
		this.imageList.Images.SetKeyName(1, "");
		this.imageList.Images.SetKeyName(2, "");
		this.imageList.Images.SetKeyName(3, "");
		this.imageList.Images.SetKeyName(4, "");
		this.imageList.Images.SetKeyName(5, "");
		this.imageList.Images.SetKeyName(6, "");
		this.imageList.Images.SetKeyName(7, "");
		this.imageList.Images.SetKeyName(8, "");
		this.imageList.Images.SetKeyName(9, "");
		this.imageList.Images.SetKeyName(10, "");
		this.imageList.Images.SetKeyName(11, "");
		this.imageList.Images.SetKeyName(12, "");
		this.imageList.Images.SetKeyName(13, "");
		// 
		// columnHeaderImageList
		// 
		this.columnHeaderImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("columnHeaderImageList.ImageStream")));
		this.columnHeaderImageList.TransparentColor = System.Drawing.Color.White;
		this.columnHeaderImageList.Images.SetKeyName(0, "");
		this.columnHeaderImageList.Images.SetKeyName(1, "");
		// 
		// partsListDisplay
		// 
		this.partsListDisplay.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.popUpMaterial,
																						  this.popUpThichness,
																						  this.popUpSizeX,
																						  this.popUpSizeY,
																						  this.popUpComment,
																						  this.popUpCreationDate,
																						  this.popUpRefreshDate,
																						  this.popUpAccessDate});
		// 
		// popUpMaterial
		// 
		this.popUpMaterial.Index = 0;
		this.popUpMaterial.Text = "Material Name";
		// 
		// popUpThichness
		// 
		this.popUpThichness.Index = 1;
		this.popUpThichness.Text = "Thickness";
		// 
		// popUpSizeX
		// 
		this.popUpSizeX.Index = 2;
		this.popUpSizeX.Text = "Unfold Size X";
		// 
		// popUpSizeY
		// 
		this.popUpSizeY.Index = 3;
		this.popUpSizeY.Text = "Unfold Size Y";
		// 
		// popUpComment
		// 
		this.popUpComment.Index = 4;
		this.popUpComment.Text = "Part Comment";
		// 
		// popUpCreationDate
		// 
		this.popUpCreationDate.Index = 5;
		this.popUpCreationDate.Text = "Data Created Date";
		// 
		// popUpRefreshDate
		// 
		this.popUpRefreshDate.Index = 6;
		this.popUpRefreshDate.Text = "Data Refresh Date";
		// 
		// popUpAccessDate
		// 
		this.popUpAccessDate.Index = 7;
		this.popUpAccessDate.Text = "Data Access Date";
		// 
		// mainPanel
		// 
		this.mainPanel.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right);
		this.mainPanel.BackColor = System.Drawing.SystemColors.Control;
		this.mainPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																				this.treeListPanel,
																				this.show3DData,
																				this.show2DData,
																				this.partDetails,
																				this.buttonPanel});
		this.mainPanel.ForeColor = System.Drawing.SystemColors.ControlText;
		this.mainPanel.Location = new System.Drawing.Point(5, 3);
		this.mainPanel.Name = "mainPanel";
		this.mainPanel.Size = new System.Drawing.Size(845, 568);
		this.mainPanel.TabIndex = 19;
		// 
		// treeListPanel
		// 
		this.treeListPanel.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right);
		this.treeListPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.partsListPanel,
																					this.splitter1,
																					this.folderList});
		this.treeListPanel.Location = new System.Drawing.Point(8, 56);
		this.treeListPanel.Name = "treeListPanel";
		this.treeListPanel.Size = new System.Drawing.Size(634, 416);
		this.treeListPanel.TabIndex = 18;
		// 
		// partsListPanel
		// 
		this.partsListPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.partsListPanel.Location = new System.Drawing.Point(203, 0);
		this.partsListPanel.Name = "partsListPanel";
		this.partsListPanel.Size = new System.Drawing.Size(431, 416);
		this.partsListPanel.TabIndex = 18;
		// 
		// splitter1
		// 
		this.splitter1.Location = new System.Drawing.Point(200, 0);
		this.splitter1.Name = "splitter1";
		this.splitter1.Size = new System.Drawing.Size(3, 416);
		this.splitter1.TabIndex = 17;
		this.splitter1.TabStop = false;
		// 
		// folderList
		// 
		this.folderList.Dock = System.Windows.Forms.DockStyle.Left;
		this.folderList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.folderList.HideSelection = false;
		this.folderList.ImageIndex = 0;
		this.folderList.ImageList = this.imageList;
		this.folderList.ImeMode = System.Windows.Forms.ImeMode.On;
		this.folderList.Location = new System.Drawing.Point(0, 0);
		this.folderList.Name = "folderList";
		this.folderList.SelectedImageIndex = 0;
		this.folderList.Size = new System.Drawing.Size(200, 416);
		this.folderList.TabIndex = 16;
		// 
		// show3DData
		// 
		this.show3DData.Anchor = System.Windows.Forms.AnchorStyles.Right;
		this.show3DData.BackColor = System.Drawing.Color.Black;
		this.show3DData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.show3DData.Location = new System.Drawing.Point(642, 264);
		this.show3DData.Name = "show3DData";
		this.show3DData.Size = new System.Drawing.Size(196, 208);
		this.show3DData.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.show3DData.TabIndex = 17;
		this.show3DData.TabStop = false;
		// 
		// show2DData
		// 
		this.show2DData.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Right);
		this.show2DData.BackColor = System.Drawing.Color.White;
		this.show2DData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.show2DData.Location = new System.Drawing.Point(642, 56);
		this.show2DData.Name = "show2DData";
		this.show2DData.Size = new System.Drawing.Size(196, 208);
		this.show2DData.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
		this.show2DData.TabIndex = 16;
		this.show2DData.TabStop = false;
		// 
		// partDetails
		// 
		this.partDetails.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right);
		this.partDetails.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.chk_PLSDownLoad,
                                                                                  this.chk_OnlySY4,
																				  this.inputNoCheck,
																				  this.add,
																				  this.cancel,
																				  this.open,
																				  this.partNumber,
																				  this.part});
		this.partDetails.Location = new System.Drawing.Point(8, 472);
		this.partDetails.Name = "partDetails";
		this.partDetails.Size = new System.Drawing.Size(834, 88);
		this.partDetails.TabIndex = 14;
		this.partDetails.TabStop = false;
		// 
		// chk_PLSDownLoad
		// 
		this.chk_PLSDownLoad.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		this.chk_PLSDownLoad.Location = new System.Drawing.Point(304, 56);
        this.chk_PLSDownLoad.Name = "chk_PLSDownLoad";
        this.chk_PLSDownLoad.Size = new System.Drawing.Size(104, 24);
        this.chk_PLSDownLoad.TabIndex = 15;
        this.chk_PLSDownLoad.Text = "PLS DownLoad";
        this.chk_PLSDownLoad.Visible = false;
		// 
		// chk_OnlySY4
		// 
		this.chk_OnlySY4.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
		this.chk_OnlySY4.Location = new System.Drawing.Point(308, 24);
        this.chk_OnlySY4.Name = "chk_OnlySY4";
        this.chk_OnlySY4.Size = new System.Drawing.Size(145, 24);
        this.chk_OnlySY4.TabIndex = 14;
        this.chk_OnlySY4.Text = "Only SY4";
		this.chk_OnlySY4.CheckedChanged += new System.EventHandler(this.chk_OnlySY4_CheckedChanged);
		// 
		// inputNoCheck
		// 
		this.inputNoCheck.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.inputNoCheck.Location = new System.Drawing.Point(458, 24);
		this.inputNoCheck.Name = "inputNoCheck";
		this.inputNoCheck.Size = new System.Drawing.Size(96, 24);
		this.inputNoCheck.TabIndex = 13;
		this.inputNoCheck.Text = "Input No.";
		// 
		// add
		// 
		this.add.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.add.Cursor = System.Windows.Forms.Cursors.Hand;
		this.add.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.add.Location = new System.Drawing.Point(565, 24);
		this.add.Name = "add";
		this.add.Size = new System.Drawing.Size(85, 24);
		this.add.TabIndex = 12;
		this.add.Click += new System.EventHandler(this.OnAddButtonClick);
		// 
		// cancel
		// 
		this.cancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.cancel.Cursor = System.Windows.Forms.Cursors.Hand;
		this.cancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.cancel.Location = new System.Drawing.Point(744, 24);
		this.cancel.Name = "cancel";
		this.cancel.Size = new System.Drawing.Size(85, 24);
		this.cancel.TabIndex = 11;
		this.cancel.Click += new System.EventHandler(this.cancel_Click);
		// 
		// open
		// 
		this.open.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		this.open.Cursor = System.Windows.Forms.Cursors.Hand;
		this.open.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.open.Location = new System.Drawing.Point(655, 24);
		this.open.Name = "open";
		this.open.Size = new System.Drawing.Size(85, 24);
		this.open.TabIndex = 10;
		this.open.Click += new System.EventHandler(this.open_Click);
		// 
		// partNumber
		// 
		this.partNumber.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right);
		this.partNumber.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
		this.partNumber.Location = new System.Drawing.Point(80, 24);
		this.partNumber.MaxLength = 100;
		this.partNumber.Name = "partNumber";
		this.partNumber.Size = new System.Drawing.Size(218, 20);
		this.partNumber.TabIndex = 6;
		this.partNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnPartNoKeyPress);
		// 
		// part
		// 
		this.part.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
		this.part.Location = new System.Drawing.Point(8, 24);
		this.part.Name = "part";
		this.part.Size = new System.Drawing.Size(64, 24);
		this.part.TabIndex = 5;
		this.part.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// buttonPanel
		// 
		this.buttonPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                  this.bmdImageBtn,
                                                                                  this.igaImageBtn,
																				  this.GraphicButton,
																				  this.ListButton,
																				  this.option,
																				  this.machineLabel,
																				  this.machine,
																				  this.search,
																				  this.dataTypeLabel,
																				  this.dataType,
																				  this.addServer});
		this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.buttonPanel.Location = new System.Drawing.Point(0, 0);
		this.buttonPanel.Name = "buttonPanel";
		this.buttonPanel.Size = new System.Drawing.Size(845, 48);
		this.buttonPanel.TabIndex = 0;
		// 
        // bmdImageBtn
        //
        this.bmdImageBtn.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
        this.bmdImageBtn.Cursor = System.Windows.Forms.Cursors.Hand;
        this.bmdImageBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.bmdImageBtn.Location = new System.Drawing.Point(753, 8);
        this.bmdImageBtn.Name = "bmdImageBtn";
        this.bmdImageBtn.Size = new System.Drawing.Size(20, 21);
        this.bmdImageBtn.TabIndex = 30;
        this.bmdImageBtn.Visible = false;
        this.bmdImageBtn.Click += new System.EventHandler(this.bmdImageBtn_Click);
        // 
        // igaImageBtn
        // 
        this.igaImageBtn.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
        this.igaImageBtn.Cursor = System.Windows.Forms.Cursors.Hand;
        this.igaImageBtn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.igaImageBtn.Location = new System.Drawing.Point(729, 8);
        this.igaImageBtn.Name = "igaImageBtn";
        this.igaImageBtn.Size = new System.Drawing.Size(20, 21);
        this.igaImageBtn.TabIndex = 29;
        this.igaImageBtn.Visible = false;
        this.igaImageBtn.Click += new System.EventHandler(this.igaImageBtn_Click);
		// 
		// GraphicButton
		// 
		this.GraphicButton.Cursor = System.Windows.Forms.Cursors.Hand;
		this.GraphicButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.GraphicButton.ImageIndex = 15;
		this.GraphicButton.Location = new System.Drawing.Point(432, 8);
		this.GraphicButton.Name = "GraphicButton";
		this.GraphicButton.Size = new System.Drawing.Size(26, 24);
		this.GraphicButton.TabIndex = 28;
		this.GraphicButton.Click += new System.EventHandler(this.GraphicButton_Click);
		// 
		// ListButton
		// 
		this.ListButton.Cursor = System.Windows.Forms.Cursors.Hand;
		this.ListButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.ListButton.ImageIndex = 17;
		this.ListButton.Location = new System.Drawing.Point(398, 8);
		this.ListButton.Name = "ListButton";
		this.ListButton.Size = new System.Drawing.Size(26, 24);
		this.ListButton.TabIndex = 27;
		this.ListButton.Click += new System.EventHandler(this.ListButton_Click);
		// 
		// option
		// 
		this.option.Cursor = System.Windows.Forms.Cursors.Hand;
		this.option.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.option.Location = new System.Drawing.Point(464, 7);
		this.option.Name = "option";
		this.option.Size = new System.Drawing.Size(20, 21);
		this.option.TabIndex = 23;
		this.option.Click += new System.EventHandler(this.option_Click);
		// 
		// machineLabel
		// 
		this.machineLabel.Location = new System.Drawing.Point(536, 17);
		this.machineLabel.Name = "machineLabel";
		this.machineLabel.Size = new System.Drawing.Size(56, 16);
		this.machineLabel.TabIndex = 22;
		this.machineLabel.Text = "Machine";
		this.machineLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.machineLabel.Visible = false;
		// 
		// machine
		// 
		this.machine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.machine.Items.AddRange(new object[] {"ALL"});
		this.machine.Location = new System.Drawing.Point(592, 14);
		this.machine.Name = "machine";
		this.machine.Size = new System.Drawing.Size(120, 21);
		this.machine.TabIndex = 21;
		this.machine.Visible = false;
		// 
		// search
		// 
		this.search.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("search.BackgroundImage")));
		this.search.Cursor = System.Windows.Forms.Cursors.Hand;
		this.search.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.search.Location = new System.Drawing.Point(360, 8);
		this.search.Name = "search";
		this.search.Size = new System.Drawing.Size(24, 24);
		this.search.TabIndex = 20;
		this.search.Click += new System.EventHandler(this.search_Click);
		// 
		// dataTypeLabel
		// 
		this.dataTypeLabel.Location = new System.Drawing.Point(128, 10);
		this.dataTypeLabel.Name = "dataTypeLabel";
		this.dataTypeLabel.Size = new System.Drawing.Size(80, 16);
		this.dataTypeLabel.TabIndex = 17;
		this.dataTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// dataType
		// 
		this.dataType.Cursor = System.Windows.Forms.Cursors.Default;
		this.dataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.dataType.Location = new System.Drawing.Point(208, 8);
		this.dataType.Name = "dataType";
		this.dataType.Size = new System.Drawing.Size(144, 21);
		this.dataType.TabIndex = 16;
		// 
		// addServer
		// 
		this.addServer.Cursor = System.Windows.Forms.Cursors.Hand;
		this.addServer.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.addServer.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
		this.addServer.ImageIndex = 2;
		this.addServer.ImageList = this.imageList;
		this.addServer.Location = new System.Drawing.Point(8, 8);
		this.addServer.Name = "addServer";
		this.addServer.Size = new System.Drawing.Size(102, 24);
		this.addServer.TabIndex = 1;
		this.addServer.Click += new System.EventHandler(this.addServer_Click);


		// 
		// partListPopupMenu
		// 
        this.partListPopupMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                           this.addToSelection,
                                                                                           this.removeFromSelection});
		// 
		// addToSelection
		// 
        this.addToSelection.Index = 0;
        this.addToSelection.Text = "Add";
		// 
		// removeFromSelection
		// 
        this.removeFromSelection.Index = 1;
        this.removeFromSelection.Text = "Remove";
		// 
        // partImageList
        // 
        this.partImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("partImageList.ImageStream")));
        this.partImageList.TransparentColor = System.Drawing.Color.Magenta;
        this.partImageList.Images.SetKeyName(0, "");
        this.partImageList.Images.SetKeyName(1, "");
        this.partImageList.Images.SetKeyName(2, "");
        this.partImageList.Images.SetKeyName(3, "");
        this.partImageList.Images.SetKeyName(4, "");
        this.partImageList.Images.SetKeyName(5, "");
        this.partImageList.Images.SetKeyName(6, "");
        this.partImageList.Images.SetKeyName(7, "");
        this.partImageList.Images.SetKeyName(8, "");
        this.partImageList.Images.SetKeyName(9, "");
        this.partImageList.Images.SetKeyName(10, "");
        this.partImageList.Images.SetKeyName(11, "");
        this.partImageList.Images.SetKeyName(12, "");
        this.partImageList.Images.SetKeyName(13, "");
        this.partImageList.Images.SetKeyName(14, "");
        this.partImageList.Images.SetKeyName(15, "");
        this.partImageList.Images.SetKeyName(16, "");
        this.partImageList.Images.SetKeyName(17, "");
        this.partImageList.Images.SetKeyName(18, "");
        this.partImageList.Images.SetKeyName(19, "");
        this.partImageList.Images.SetKeyName(20, "");
        this.partImageList.Images.SetKeyName(21, "");
        this.partImageList.Images.SetKeyName(22, "");
        this.partImageList.Images.SetKeyName(23, "");
        this.partImageList.Images.SetKeyName(24, "");
        this.partImageList.Images.SetKeyName(25, "");
        this.partImageList.Images.SetKeyName(26, "");
        this.partImageList.Images.SetKeyName(27, "");
        this.partImageList.Images.SetKeyName(28, "");
        this.partImageList.Images.SetKeyName(29, "");
        this.partImageList.Images.SetKeyName(30, "");
        this.partImageList.Images.SetKeyName(31, "");
        this.partImageList.Images.SetKeyName(32, "");
        this.partImageList.Images.SetKeyName(33, "");
        this.partImageList.Images.SetKeyName(34, "");
        this.partImageList.Images.SetKeyName(35, "");
        this.partImageList.Images.SetKeyName(36, "");
        this.partImageList.Images.SetKeyName(37, "");
        this.partImageList.Images.SetKeyName(38, "");
        this.partImageList.Images.SetKeyName(39, "");
        this.partImageList.Images.SetKeyName(40, "");
        this.partImageList.Images.SetKeyName(41, "");
        this.partImageList.Images.SetKeyName(42, "");
        this.partImageList.Images.SetKeyName(43, "");
        this.partImageList.Images.SetKeyName(44, "");
        this.partImageList.Images.SetKeyName(45, "");
        this.partImageList.Images.SetKeyName(46, "");
        this.partImageList.Images.SetKeyName(47, "SY3SY4.bmp");
        this.partImageList.Images.SetKeyName(48, "SY3SY4_FLAT.bmp");
        this.partImageList.Images.SetKeyName(49, "SY3SY4_FOLDED.bmp");
        this.partImageList.Images.SetKeyName(50, "SY3SY4_NC.bmp");
        this.partImageList.Images.SetKeyName(51, "SY3SY4_FLAT_FOLDED.bmp");
        this.partImageList.Images.SetKeyName(52, "SY3SY4_FLAT_NC.bmp");
        this.partImageList.Images.SetKeyName(53, "SY3SY4_FOLDED_NC.bmp");
        this.partImageList.Images.SetKeyName(54, "SY3SY4_FLAT_FOLDED_NC.bmp");
        this.partImageList.Images.SetKeyName(55, "SY3SY5.bmp");
        this.partImageList.Images.SetKeyName(56, "SY3SY5_FLAT.bmp");
        this.partImageList.Images.SetKeyName(57, "SY3SY5_FOLDED.bmp");
        this.partImageList.Images.SetKeyName(58, "SY3SY5_NC.bmp");
        this.partImageList.Images.SetKeyName(59, "SY3SY5_FLAT_FOLDED.bmp");
        this.partImageList.Images.SetKeyName(60, "SY3SY5_FLAT_NC.bmp");
        this.partImageList.Images.SetKeyName(61, "SY3SY5_FOLDED_NC.bmp");
        this.partImageList.Images.SetKeyName(62, "SY3SY5_FLAT_FOLDED_NC.bmp");
        this.partImageList.Images.SetKeyName(63, "SY3SY4SY5.bmp");
        this.partImageList.Images.SetKeyName(64, "SY3SY4SY5_FLAT.bmp");
        this.partImageList.Images.SetKeyName(65, "SY3SY4SY5_FOLDED.bmp");
        this.partImageList.Images.SetKeyName(66, "SY3SY4SY5_NC.bmp");
        this.partImageList.Images.SetKeyName(67, "SY3SY4SY5_FLAT_FOLDED.bmp");
        this.partImageList.Images.SetKeyName(68, "SY3SY4SY5_FLAT_NC.bmp");
        this.partImageList.Images.SetKeyName(69, "SY3SY4SY5_FOLDED_NC.bmp");
        this.partImageList.Images.SetKeyName(70, "SY3SY4SY5_FLAT_FOLDED_NC.bmp");
        this.partImageList.Images.SetKeyName(71, "NoThumbnail.bmp");
		// 
		// AVONDataSelectionDialog
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.BackColor = System.Drawing.SystemColors.Control;
		this.ClientSize = new System.Drawing.Size(856, 582);
		this.Controls.AddRange(new System.Windows.Forms.Control[] {
																	  this.mainPanel});
		this.ForeColor = System.Drawing.SystemColors.ControlText;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.MinimumSize = new System.Drawing.Size(856, 456);
		this.Name = "AVONDataSelectionDialog";
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "AVON Data Selection Dialog";
		this.Closing += new System.ComponentModel.CancelEventHandler(this.OnClosing);
		this.mainPanel.ResumeLayout(false);
		this.treeListPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.show3DData)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.show2DData)).EndInit();
		this.partDetails.ResumeLayout(false);
		this.partDetails.PerformLayout();
		this.buttonPanel.ResumeLayout(false);
		this.ResumeLayout(false);

	}
	#endregion

	/// <summary>
	/// Windows Forms needs a single-threaded apartment for clipboard, drag-and-drop and common
	/// dialogs.
	/// </summary>
	[STAThread]
	static void Main() 
	{
		// Blocks in the message loop until this dialog closes.
		Application.Run(new AVONDataSelectionDialog());
	}
}
}
