using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Npgsql;

namespace AVON
{
/// <summary>
/// The controls, event handlers and calls of the Data Selection Dialog.
/// </summary>
public partial class AVONDataSelectionDialog
{
	/// <summary>
	/// Gives each folder of an SDD server its path, the folder names from the root joined by '\'.
	/// </summary>
	private const string FolderTree = "WITH RECURSIVE tree AS (SELECT folder_id, parent_id, folder_name, "
		+ "folder_name AS path FROM sdd_folder WHERE parent_id IS NULL UNION ALL SELECT f.folder_id, f.parent_id, "
		+ "f.folder_name, t.path || '\\' || f.folder_name FROM sdd_folder f JOIN tree t ON f.parent_id = t.folder_id) ";

	/// <summary>
	/// Tells whether a part holds a file of the type in the parameter.
	/// </summary>
	private const string HasFile = "EXISTS (SELECT 1 FROM sdd_part_file pf WHERE pf.part_id = p.part_id AND pf.file_type = @p{0})";

	/// <summary>
	/// Parts that meet the condition on @p0 and hold a file of the data type @p1 (and SY4 data where @p2),
	/// with their folder path, the data type and the server @p3.
	/// </summary>
	private static readonly string PartsQuery = FolderTree + "SELECT p.*, t.path, @p1 AS data_type, @p3 AS server, "
		+ string.Format(HasFile, 4) + " AS has_iga, " + string.Format(HasFile, 5) + " AS has_bmd "
		+ "FROM sdd_part p JOIN tree t ON t.folder_id = p.folder_id WHERE {0} AND " + string.Format(HasFile, 1)
		+ " AND (NOT @p2 OR " + string.Format(HasFile, 6) + ") ORDER BY p.part_name";

	/// <summary>
	/// Condition of the parts in the folder @p0.
	/// </summary>
	private const string FolderCondition = "t.folder_id = @p0";

	/// <summary>
	/// Columns of sdd_part shown after the part name, in the order of partsListDisplay.
	/// </summary>
	private static readonly string[] PartColumns = { "material_name", "thickness", "unfold_size_x", "unfold_size_y",
		"part_comment", "created_date", "refresh_date", "access_date" };

	/// <summary>
	/// Components of the dialog.
	/// </summary>
	private System.ComponentModel.IContainer components;

	/// <summary>
	/// Images of the tree and the buttons.
	/// </summary>
	private System.Windows.Forms.ImageList imageList;

	/// <summary>
	/// Images of the column headers.
	/// </summary>
	private System.Windows.Forms.ImageList columnHeaderImageList;

	/// <summary>
	/// Menu of the columns that the parts list shows.
	/// </summary>
	private System.Windows.Forms.ContextMenu partsListDisplay;

	/// <summary>
	/// Material name column item.
	/// </summary>
	private System.Windows.Forms.MenuItem popUpMaterial;

	/// <summary>
	/// Thickness column item.
	/// </summary>
	private System.Windows.Forms.MenuItem popUpThichness;

	/// <summary>
	/// Unfold size X column item.
	/// </summary>
	private System.Windows.Forms.MenuItem popUpSizeX;

	/// <summary>
	/// Unfold size Y column item.
	/// </summary>
	private System.Windows.Forms.MenuItem popUpSizeY;

	/// <summary>
	/// Part comment column item.
	/// </summary>
	private System.Windows.Forms.MenuItem popUpComment;

	/// <summary>
	/// Creation date column item.
	/// </summary>
	private System.Windows.Forms.MenuItem popUpCreationDate;

	/// <summary>
	/// Refresh date column item.
	/// </summary>
	private System.Windows.Forms.MenuItem popUpRefreshDate;

	/// <summary>
	/// Access date column item.
	/// </summary>
	private System.Windows.Forms.MenuItem popUpAccessDate;

	/// <summary>
	/// Panel of all controls.
	/// </summary>
	private System.Windows.Forms.Panel mainPanel;

	/// <summary>
	/// Panel of the folder tree and the parts list.
	/// </summary>
	private System.Windows.Forms.Panel treeListPanel;

	/// <summary>
	/// Panel of the parts list.
	/// </summary>
	private System.Windows.Forms.Panel partsListPanel;

	/// <summary>
	/// Splitter between the folder tree and the parts list.
	/// </summary>
	private System.Windows.Forms.Splitter splitter1;

	/// <summary>
	/// Tree of the SDD servers and their folders.
	/// </summary>
	private System.Windows.Forms.TreeView folderList;

	/// <summary>
	/// 3D image of the part.
	/// </summary>
	private System.Windows.Forms.PictureBox show3DData;

	/// <summary>
	/// 2D image of the part.
	/// </summary>
	private System.Windows.Forms.PictureBox show2DData;

	/// <summary>
	/// Group of the part number and the buttons; its text tells the count of selected parts.
	/// </summary>
	private System.Windows.Forms.GroupBox partDetails;

	/// <summary>
	/// PLS download check box.
	/// </summary>
	private System.Windows.Forms.CheckBox chk_PLSDownLoad;

	/// <summary>
	/// Only SY4 check box.
	/// </summary>
	private System.Windows.Forms.CheckBox chk_OnlySY4;

	/// <summary>
	/// Input No. check box: the add button looks up the typed part number.
	/// </summary>
	private System.Windows.Forms.CheckBox inputNoCheck;

	/// <summary>
	/// Add button.
	/// </summary>
	private System.Windows.Forms.Button add;

	/// <summary>
	/// Cancel button.
	/// </summary>
	private System.Windows.Forms.Button cancel;

	/// <summary>
	/// Open button.
	/// </summary>
	private System.Windows.Forms.Button open;

	/// <summary>
	/// Part number text box.
	/// </summary>
	private System.Windows.Forms.TextBox partNumber;

	/// <summary>
	/// Part number label.
	/// </summary>
	private System.Windows.Forms.Label part;

	/// <summary>
	/// Panel of the buttons on top.
	/// </summary>
	private System.Windows.Forms.Panel buttonPanel;

	/// <summary>
	/// Shows the image of the BMD file.
	/// </summary>
	private System.Windows.Forms.Button bmdImageBtn;

	/// <summary>
	/// Shows the image of the IGA file.
	/// </summary>
	private System.Windows.Forms.Button igaImageBtn;

	/// <summary>
	/// Graphic view button.
	/// </summary>
	private System.Windows.Forms.Button GraphicButton;

	/// <summary>
	/// List view button.
	/// </summary>
	private System.Windows.Forms.Button ListButton;

	/// <summary>
	/// Display items button.
	/// </summary>
	private System.Windows.Forms.Button option;

	/// <summary>
	/// Machine label.
	/// </summary>
	private System.Windows.Forms.Label machineLabel;

	/// <summary>
	/// Machine combo box.
	/// </summary>
	private System.Windows.Forms.ComboBox machine;

	/// <summary>
	/// Search button.
	/// </summary>
	private System.Windows.Forms.Button search;

	/// <summary>
	/// Data type label.
	/// </summary>
	private System.Windows.Forms.Label dataTypeLabel;

	/// <summary>
	/// Data type combo box.
	/// </summary>
	private System.Windows.Forms.ComboBox dataType;

	/// <summary>
	/// Add server button.
	/// </summary>
	private System.Windows.Forms.Button addServer;

	/// <summary>
	/// Tool tips of the buttons.
	/// </summary>
	private System.Windows.Forms.ToolTip AVONDataSelectionToolTip;

	/// <summary>
	/// Menu of the parts list.
	/// </summary>
	private System.Windows.Forms.ContextMenu partListPopupMenu;

	/// <summary>
	/// Adds the highlighted parts to the selection.
	/// </summary>
	private System.Windows.Forms.MenuItem addToSelection;

	/// <summary>
	/// Removes the highlighted parts from the selection.
	/// </summary>
	private System.Windows.Forms.MenuItem removeFromSelection;

	/// <summary>
	/// Images of the parts in the graphic view.
	/// </summary>
	private System.Windows.Forms.ImageList partImageList;

	/// <summary>
	/// List of the parts found.
	/// </summary>
	private System.Windows.Forms.ListView partsList;

	/// <summary>
	/// Selected parts, each a row of PartsQuery.
	/// </summary>
	private List<DataRow> selectedParts = new List<DataRow>();

	/// <summary>
	/// Path of AvonLoadConfig.ini.
	/// </summary>
	private string configPath = string.Empty;

	/// <summary>
	/// Contents of AvonLoadConfig.ini, the registered servers among them.
	/// </summary>
	private XmlDocument config = new XmlDocument();

	/// <summary>
	/// Constructor: the controls, then the values of AvonLoadConfig.ini.
	/// </summary>
	public AVONDataSelectionDialog()
	{
		this.InitializeComponent();
		this.add.Text = "Add";
		this.open.Text = "Open";
		this.cancel.Text = "Cancel";
		this.part.Text = "Part No.";
		this.dataTypeLabel.Text = "Data Type";
		this.addServer.Text = "Add Server";
		this.AVONDataSelectionToolTip.SetToolTip(this.search, "Search");
		this.AVONDataSelectionToolTip.SetToolTip(this.ListButton, "List");
		this.AVONDataSelectionToolTip.SetToolTip(this.GraphicButton, "Graphic");
		this.AVONDataSelectionToolTip.SetToolTip(this.option, "Display Items");
		this.AVONDataSelectionToolTip.SetToolTip(this.igaImageBtn, "IGA Image");
		this.AVONDataSelectionToolTip.SetToolTip(this.bmdImageBtn, "BMD Image");
		this.ListButton.ImageList = this.imageList;
		this.GraphicButton.ImageList = this.imageList;
		this.dataType.Items.AddRange(new object[] { "SY3", "SY4", "SY5", "IGA", "BMD" });
		this.dataType.SelectedIndexChanged += new System.EventHandler(this.chk_OnlySY4_CheckedChanged);
		this.folderList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.folderList_AfterSelect);
		this.addToSelection.Click += new System.EventHandler(this.addToSelection_Click);
		this.removeFromSelection.Click += new System.EventHandler(this.removeFromSelection_Click);

		this.partsList = new System.Windows.Forms.ListView();
		this.partsList.Name = "partsList";
		this.partsList.Dock = System.Windows.Forms.DockStyle.Fill;
		this.partsList.View = System.Windows.Forms.View.Details;
		this.partsList.FullRowSelect = true;
		this.partsList.MultiSelect = true;
		this.partsList.HideSelection = false;
		this.partsList.ContextMenu = this.partListPopupMenu;
		this.partsList.LargeImageList = this.partImageList;
		this.partsList.Columns.Add("Part Name", 120);
		foreach (MenuItem item in this.partsListDisplay.MenuItems)
		{
			this.partsList.Columns.Add(item.Text, 100);
			item.Checked = true;
			item.Click += new System.EventHandler(this.partsListDisplay_Click);
		}
		this.partsList.SelectedIndexChanged += new System.EventHandler(this.partsList_SelectedIndexChanged);
		this.partsListPanel.Controls.Add(this.partsList);

		this.configPath = Path.Combine(Directory.GetCurrentDirectory(), "AvonLoadConfig.ini");
		if (File.Exists(this.configPath))
		{
			this.config.Load(this.configPath);
		}
		else
		{
			this.config.LoadXml("<RestoreAVONDataSelectionDlgValue><InputNo>0</InputNo><DataType>0</DataType>"
				+ "</RestoreAVONDataSelectionDlgValue>");
		}

		XmlElement root = this.config.DocumentElement;
		int index;
		int.TryParse(this.ConfigElement(root, "DataType").InnerText, out index);
		this.dataType.SelectedIndex = index;
		this.inputNoCheck.Checked = this.ConfigElement(root, "InputNo").InnerText == "1";
		foreach (XmlElement server in root.SelectNodes("SddServer"))
		{
			this.folderList.Nodes.Add(server["Name"].InnerText);
		}
	}

	/// <summary>
	/// Selects the last opened server and folder again where they are registered and found.
	/// </summary>
	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad(e);
		XmlElement last = this.config.DocumentElement["LastOpenedItem"];
		if (last == null)
		{
			return;
		}

		string[] folders = this.ConfigElement(last, "Folder").InnerText.Split('\\');
		TreeNodeCollection nodes = this.folderList.Nodes;
		for (int i = -1; i < folders.Length; i++)
		{
			string name = i < 0 ? this.ConfigElement(last, "Server").InnerText : folders[i];
			TreeNode found = null;
			foreach (TreeNode node in nodes)
			{
				if (string.Compare(node.Text, name, true) == 0)
				{
					found = node;
				}
			}

			if (found == null)
			{
				return;
			}

			// Selecting a server node reads its folders, so the next name is looked up among them.
			this.folderList.SelectedNode = found;
			nodes = found.Nodes;
		}
	}

	/// <summary>
	/// Registers the server, or gives a registered one the new user and password, and saves the config.
	/// </summary>
	public void AddSDDServer(string server, string user, string password)
	{
		XmlElement entry = this.FindServer(server);
		if (entry == null)
		{
			entry = (XmlElement)this.config.DocumentElement.AppendChild(this.config.CreateElement("SddServer"));
			this.ConfigElement(entry, "Name").InnerText = server;
			this.folderList.Nodes.Add(server);
		}

		this.ConfigElement(entry, "User").InnerText = user;
		this.ConfigElement(entry, "Password").InnerText = password;
		this.config.Save(this.configPath);
	}

	/// <summary>
	/// Fixes the data type to IGA.
	/// </summary>
	public void SetTubeApplication()
	{
		this.dataType.SelectedIndex = 3;
		this.dataType.Enabled = false;
	}

	/// <summary>
	/// Gets how many parts are selected.
	/// </summary>
	public int GetCountOfSelectedParts()
	{
		return this.selectedParts.Count;
	}

	/// <summary>
	/// Gets the details of the selected part at the index; serverName is not written.
	/// </summary>
	public void GetSelectedPartInfo(int index, ref string selectedType, ref string partName, ref string cabNumber,
		ref string revNumber, ref double revNumberDouble, ref string description, ref string designation,
		ref string materialName, ref string manufacturer, ref string lastModified, ref string applicationName,
		string serverName, ref int projectId, ref string locationServer, ref string locationDatabase,
		ref string locationAddress, ref string locationDatabaseType, ref int securityOption)
	{
		DataRow selected = this.selectedParts[index];
		selectedType = Convert.ToString(selected["data_type"]);
		partName = Convert.ToString(selected["part_name"]);
		cabNumber = Convert.ToString(selected["cab_number"]);
		revNumber = Convert.ToString(selected["rev_number"]);
		// A revision that is no number counts as 0.
		double.TryParse(revNumber, NumberStyles.Float, CultureInfo.InvariantCulture, out revNumberDouble);
		description = Convert.ToString(selected["description"]);
		designation = Convert.ToString(selected["designation"]);
		materialName = Convert.ToString(selected["material_name"]);
		manufacturer = Convert.ToString(selected["manufacturer"]);
		lastModified = Convert.ToString(selected["refresh_date"]);
		applicationName = Convert.ToString(selected["application_name"]);
		projectId = selected["project_id"] is DBNull ? 0 : (int)selected["project_id"];
		locationServer = Convert.ToString(selected["server"]);
		locationDatabase = "SDD";
		locationAddress = Convert.ToString(selected["path"]);
		locationDatabaseType = "PostgreSQL";
		securityOption = 0;
	}

	/// <summary>
	/// Writes the part's file of the type to folder/partName.type from the registered server.
	/// </summary>
	public bool GetPartFilesForAPDOM(string server, string partName, string fileType, string folder)
	{
		try
		{
			DataTable files = this.Query(server, "SELECT f.file_data FROM sdd_part_file f JOIN sdd_part p "
				+ "ON p.part_id = f.part_id WHERE p.part_name = @p0 AND f.file_type = @p1", partName, fileType);
			if (files.Rows.Count == 0)
			{
				return false;
			}

			File.WriteAllBytes(Path.Combine(folder, partName + "." + fileType.ToLower()), (byte[])files.Rows[0][0]);
			return true;
		}
		catch (Exception)
		{
			return false;
		}
	}

	/// <summary>
	/// Runs the query with the values as parameters @p0, @p1, ... on the registered server.
	/// </summary>
	private DataTable Query(string server, string sql, params object[] values)
	{
		XmlElement entry = this.FindServer(server);
		if (entry == null)
		{
			throw new ArgumentException("The SDD server " + server + " is not registered.");
		}

		NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder();
		builder.Host = entry["Name"].InnerText;
		builder.Database = "SDD";
		builder.Username = entry["User"].InnerText;
		builder.Password = entry["Password"].InnerText;
		using (NpgsqlConnection connection = new NpgsqlConnection(builder.ConnectionString))
		using (NpgsqlCommand command = new NpgsqlCommand(sql, connection))
		{
			for (int i = 0; i < values.Length; i++)
			{
				command.Parameters.AddWithValue("p" + i, values[i]);
			}

			DataTable table = new DataTable();
			new NpgsqlDataAdapter(command).Fill(table);
			return table;
		}
	}

	/// <summary>
	/// Finds the registered server of the name in any case; null where there is none.
	/// </summary>
	private XmlElement FindServer(string server)
	{
		foreach (XmlElement entry in this.config.DocumentElement.SelectNodes("SddServer"))
		{
			if (string.Compare(entry["Name"].InnerText, server, true) == 0)
			{
				return entry;
			}
		}

		return null;
	}

	/// <summary>
	/// Gets the child element of the name, added where there is none.
	/// </summary>
	private XmlElement ConfigElement(XmlNode parent, string name)
	{
		XmlElement element = parent[name];
		if (element == null)
		{
			element = (XmlElement)parent.AppendChild(this.config.CreateElement(name));
		}

		return element;
	}

	/// <summary>
	/// Gets the server node of the selected node; null where no node is selected.
	/// </summary>
	private TreeNode SelectedServerNode()
	{
		TreeNode node = this.folderList.SelectedNode;
		while (node != null && node.Parent != null)
		{
			node = node.Parent;
		}

		return node;
	}

	/// <summary>
	/// Finds the parts of the selected server that meet the condition and the data type filters;
	/// null, after a message, where no server is selected or the query fails.
	/// </summary>
	private DataTable FindParts(string condition, object value)
	{
		TreeNode server = this.SelectedServerNode();
		if (server == null)
		{
			MessageBox.Show(this, "Please select an SDD server.", this.Text);
			return null;
		}

		try
		{
			return this.Query(server.Text, string.Format(PartsQuery, condition), value, this.dataType.Text,
				this.chk_OnlySY4.Checked, server.Text, "IGA", "BMD", "SY4");
		}
		catch (Exception ex)
		{
			MessageBox.Show(this, ex.Message, this.Text);
			return null;
		}
	}

	/// <summary>
	/// Lists the parts that FindParts finds, each with its 2D image or NoThumbnail.bmp in the graphic view.
	/// </summary>
	private void ListParts(string condition, object value)
	{
		DataTable parts = this.FindParts(condition, value);
		if (parts == null)
		{
			return;
		}

		this.partsList.Items.Clear();
		foreach (DataRow row in parts.Rows)
		{
			ListViewItem item = this.partsList.Items.Add(Convert.ToString(row["part_name"]));
			foreach (string column in PartColumns)
			{
				item.SubItems.Add(Convert.ToString(row[column]));
			}

			item.Tag = row;
			item.ImageKey = "NoThumbnail.bmp";
			Image image = ToImage(row["image_2d"]);
			if (image != null)
			{
				item.ImageKey = row["server"] + "\\" + row["part_name"];
				this.partImageList.Images.RemoveByKey(item.ImageKey);
				this.partImageList.Images.Add(item.ImageKey, image);
			}
		}
	}

	/// <summary>
	/// Makes an image of bytea data; null where there is none.
	/// </summary>
	private static Image ToImage(object data)
	{
		return data is byte[] ? Image.FromStream(new MemoryStream((byte[])data)) : null;
	}

	/// <summary>
	/// Adds the part to the selection where it is not there yet.
	/// </summary>
	private void AddToSelection(DataRow selected)
	{
		if (this.FindSelected(selected) < 0)
		{
			this.selectedParts.Add(selected);
		}

		this.partDetails.Text = this.selectedParts.Count + " part(s) selected";
	}

	/// <summary>
	/// Finds the index of the part, by server and name, in the selection; -1 where it is not there.
	/// </summary>
	private int FindSelected(DataRow selected)
	{
		return this.selectedParts.FindIndex(delegate(DataRow row)
		{
			return string.Compare((string)row["server"], (string)selected["server"], true) == 0
				&& (string)row["part_name"] == (string)selected["part_name"];
		});
	}

	/// <summary>
	/// Reads the server's folders once and builds them under its node, or lists the folder's parts.
	/// </summary>
	private void folderList_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
	{
		if (e.Node.Tag != null)
		{
			this.ListParts(FolderCondition, e.Node.Tag);
			return;
		}

		if (e.Node.Nodes.Count != 0)
		{
			return;
		}

		try
		{
			Dictionary<int, TreeNode> folders = new Dictionary<int, TreeNode>();
			// Ordered by path, so that a parent comes before its children.
			foreach (DataRow row in this.Query(e.Node.Text, FolderTree + "SELECT * FROM tree ORDER BY path").Rows)
			{
				TreeNode parent = row["parent_id"] is DBNull ? e.Node : folders[(int)row["parent_id"]];
				TreeNode node = parent.Nodes.Add(Convert.ToString(row["folder_name"]));
				node.Tag = row["folder_id"];
				folders.Add((int)node.Tag, node);
			}

			e.Node.Expand();
		}
		catch (Exception ex)
		{
			MessageBox.Show(this, ex.Message, this.Text);
			// Unselected, so that selecting the server again tries again.
			this.folderList.SelectedNode = null;
		}
	}

	/// <summary>
	/// Lists the selected folder again with the changed filters.
	/// </summary>
	private void chk_OnlySY4_CheckedChanged(object sender, System.EventArgs e)
	{
		TreeNode node = this.folderList.SelectedNode;
		if (node != null && node.Tag != null)
		{
			this.ListParts(FolderCondition, node.Tag);
		}
	}

	/// <summary>
	/// Lists the parts of the selected server whose name holds the part number, in any case.
	/// </summary>
	private void search_Click(object sender, System.EventArgs e)
	{
		if (this.partNumber.Text == string.Empty)
		{
			MessageBox.Show(this, "Please enter a part number.", this.Text);
			return;
		}

		this.ListParts("strpos(lower(p.part_name), lower(@p0)) > 0", this.partNumber.Text);
	}

	/// <summary>
	/// Searches on Enter.
	/// </summary>
	private void OnPartNoKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
	{
		if (e.KeyChar == (char)Keys.Enter)
		{
			e.Handled = true;
			this.search_Click(sender, e);
		}
	}

	/// <summary>
	/// Shows the parts list in details.
	/// </summary>
	private void ListButton_Click(object sender, System.EventArgs e)
	{
		this.partsList.View = System.Windows.Forms.View.Details;
	}

	/// <summary>
	/// Shows the parts list with the parts' images.
	/// </summary>
	private void GraphicButton_Click(object sender, System.EventArgs e)
	{
		this.partsList.View = System.Windows.Forms.View.LargeIcon;
	}

	/// <summary>
	/// Shows the display items under the button.
	/// </summary>
	private void option_Click(object sender, System.EventArgs e)
	{
		this.partsListDisplay.Show(this.option, new Point(0, this.option.Height));
	}

	/// <summary>
	/// Hides or shows the item's column.
	/// </summary>
	private void partsListDisplay_Click(object sender, System.EventArgs e)
	{
		MenuItem item = (MenuItem)sender;
		item.Checked = !item.Checked;
		this.partsList.Columns[item.Index + 1].Width = item.Checked ? 100 : 0;
	}

	/// <summary>
	/// Shows the images of the one selected part, and the buttons of the files it holds.
	/// </summary>
	private void partsList_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		DataRow row = this.partsList.SelectedItems.Count == 1 ? (DataRow)this.partsList.SelectedItems[0].Tag : null;
		this.show2DData.Image = row == null ? null : ToImage(row["image_2d"]);
		this.show3DData.Image = row == null ? null : ToImage(row["image_3d"]);
		this.igaImageBtn.Visible = row != null && (bool)row["has_iga"];
		this.bmdImageBtn.Visible = row != null && (bool)row["has_bmd"];
	}

	/// <summary>
	/// Shows the image of the selected part's IGA file.
	/// </summary>
	private void igaImageBtn_Click(object sender, System.EventArgs e)
	{
		this.ShowFileImage("IGA");
	}

	/// <summary>
	/// Shows the image of the selected part's BMD file.
	/// </summary>
	private void bmdImageBtn_Click(object sender, System.EventArgs e)
	{
		this.ShowFileImage("BMD");
	}

	/// <summary>
	/// Shows the image of the selected part's file of the type in the 3D view.
	/// </summary>
	private void ShowFileImage(string fileType)
	{
		DataRow row = (DataRow)this.partsList.SelectedItems[0].Tag;
		DataTable files = this.Query((string)row["server"], "SELECT file_image FROM sdd_part_file "
			+ "WHERE part_id = @p0 AND file_type = @p1", row["part_id"], fileType);
		this.show3DData.Image = ToImage(files.Rows[0][0]);
	}

	/// <summary>
	/// Adds the highlighted parts to the selection.
	/// </summary>
	private void addToSelection_Click(object sender, System.EventArgs e)
	{
		foreach (ListViewItem item in this.partsList.SelectedItems)
		{
			this.AddToSelection((DataRow)item.Tag);
		}
	}

	/// <summary>
	/// Removes the highlighted parts from the selection.
	/// </summary>
	private void removeFromSelection_Click(object sender, System.EventArgs e)
	{
		foreach (ListViewItem item in this.partsList.SelectedItems)
		{
			int index = this.FindSelected((DataRow)item.Tag);
			if (index >= 0)
			{
				this.selectedParts.RemoveAt(index);
			}
		}

		this.partDetails.Text = this.selectedParts.Count + " part(s) selected";
	}

	/// <summary>
	/// Adds the highlighted parts, or with Input No. the part of the typed number on the selected server.
	/// </summary>
	private void OnAddButtonClick(object sender, System.EventArgs e)
	{
		if (!this.inputNoCheck.Checked)
		{
			this.addToSelection_Click(sender, e);
			return;
		}

		if (this.partNumber.Text == string.Empty)
		{
			MessageBox.Show(this, "Please enter a part number.", this.Text);
			return;
		}

		DataTable parts = this.FindParts("p.part_name = @p0", this.partNumber.Text);
		if (parts == null)
		{
			return;
		}

		if (parts.Rows.Count == 0)
		{
			MessageBox.Show(this, "Part " + this.partNumber.Text + " was not found.", this.Text);
			return;
		}

		this.AddToSelection(parts.Rows[0]);
	}

	/// <summary>
	/// Closes with OK once a part is selected, adding as the add button does where none is.
	/// </summary>
	private void open_Click(object sender, System.EventArgs e)
	{
		if (this.selectedParts.Count == 0)
		{
			this.OnAddButtonClick(sender, e);
		}

		if (this.selectedParts.Count == 0)
		{
			MessageBox.Show(this, "Please select a part.", this.Text);
			return;
		}

		this.DialogResult = DialogResult.OK;
		this.Close();
	}

	/// <summary>
	/// Closes with Cancel.
	/// </summary>
	private void cancel_Click(object sender, System.EventArgs e)
	{
		this.DialogResult = DialogResult.Cancel;
		this.Close();
	}

	/// <summary>
	/// Saves Input No., the data type and the last opened item to the config.
	/// </summary>
	private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
	{
		XmlElement root = this.config.DocumentElement;
		this.ConfigElement(root, "InputNo").InnerText = this.inputNoCheck.Checked ? "1" : "0";
		this.ConfigElement(root, "DataType").InnerText = this.dataType.SelectedIndex.ToString();
		TreeNode server = this.SelectedServerNode();
		if (server != null)
		{
			XmlElement last = this.ConfigElement(root, "LastOpenedItem");
			string path = this.folderList.SelectedNode.FullPath;
			this.ConfigElement(last, "Server").InnerText = server.Text;
			this.ConfigElement(last, "Folder").InnerText = path.Substring(Math.Min(server.Text.Length + 1, path.Length));
		}

		this.config.Save(this.configPath);
	}

	/// <summary>
	/// Asks for a server, user and password and registers the server.
	/// </summary>
	private void addServer_Click(object sender, System.EventArgs e)
	{
		Form form = new Form();
		form.Text = "Add Server";
		form.FormBorderStyle = FormBorderStyle.FixedDialog;
		form.StartPosition = FormStartPosition.CenterParent;
		form.ClientSize = new Size(260, 124);
		string[] names = { "Server", "User", "Password" };
		TextBox[] boxes = new TextBox[names.Length];
		for (int i = 0; i < names.Length; i++)
		{
			Label label = new Label();
			label.Text = names[i];
			label.Location = new Point(8, 11 + (i * 28));
			label.Size = new Size(64, 20);
			boxes[i] = new TextBox();
			boxes[i].Name = names[i];
			boxes[i].Location = new Point(80, 8 + (i * 28));
			boxes[i].Size = new Size(172, 20);
			form.Controls.Add(label);
			form.Controls.Add(boxes[i]);
		}

		boxes[2].PasswordChar = '*';
		Button ok = new Button();
		ok.Text = "OK";
		ok.Location = new Point(96, 94);
		ok.Click += delegate(object okSender, EventArgs okArgs)
		{
			if (boxes[0].Text.Trim() == string.Empty)
			{
				MessageBox.Show(form, "Please enter a server name.", form.Text);
				return;
			}

			form.DialogResult = DialogResult.OK;
		};
		Button cancelServer = new Button();
		cancelServer.Text = "Cancel";
		cancelServer.Location = new Point(177, 94);
		cancelServer.DialogResult = DialogResult.Cancel;
		form.Controls.Add(ok);
		form.Controls.Add(cancelServer);
		form.AcceptButton = ok;
		form.CancelButton = cancelServer;
		if (form.ShowDialog(this) == DialogResult.OK)
		{
			this.AddSDDServer(boxes[0].Text.Trim(), boxes[1].Text, boxes[2].Text);
		}

		form.Dispose();
	}
}
}
