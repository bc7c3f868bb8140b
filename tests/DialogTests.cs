/*
 * Drives the data selection dialog as a user would and checks what it lists, shows and saves. Each
 * test runs in its own temporary current directory, where it may write AvonLoadConfig.ini before
 * creating the dialog. The base class makes that directory and, in Dispose, disposes open forms
 * and deletes it. Its helpers open the dialog, reach controls by name, read the listed part names
 * and highlight items. The assertions expect the server registered as localhost to answer with the
 * folders, parts and images they name.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using AVON;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Runs each test in a new current directory, where the dialog keeps AvonLoadConfig.ini, against the
	/// SDD server stand-in registered as localhost.
	/// </summary>
	public abstract class DialogTest : IDisposable
	{
		/// <summary>
		/// Current directory before the test.
		/// </summary>
		private readonly string previous = Directory.GetCurrentDirectory();

		/// <summary>
		/// Makes the test's own current directory.
		/// </summary>
		protected DialogTest()
		{
			// A new GUID name per test keeps each test's config file apart from the others.
			this.Folder = Path.Combine(Path.GetTempPath(), "avon-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(this.Folder);
			// Set before any dialog is created, because the constructor joins the current
			// directory with the config file name.
			Directory.SetCurrentDirectory(this.Folder);
		}

		/// <summary>
		/// The test's current directory.
		/// </summary>
		protected string Folder { get; private set; }

		/// <summary>
		/// Writes a config with the stand-in registered and the last opened folder.
		/// </summary>
		protected static void WriteConfig(string lastFolder)
		{
			File.WriteAllText("AvonLoadConfig.ini", "<RestoreAVONDataSelectionDlgValue><InputNo>0</InputNo>"
				+ "<DataType>3</DataType><LastOpenedItem><Server>localhost</Server><Folder>" + lastFolder
				+ "</Folder></LastOpenedItem><SddServer><Name>localhost</Name><User>SQLUSR</User>"
				+ "<Password>&lt;PASSWORD&gt;</Password></SddServer></RestoreAVONDataSelectionDlgValue>");
		}

		/// <summary>
		/// Shows the dialog at the last opened folder with the data type IGA.
		/// </summary>
		protected static AVONDataSelectionDialog Shown(string lastFolder)
		{
			// Show raises OnLoad, which selects the server node, so its folders are read, and then
			// each name of lastFolder. With an empty lastFolder, Split gives one empty name that
			// no folder matches, so only the server stays selected.
			WriteConfig(lastFolder);
			AVONDataSelectionDialog dialog = new AVONDataSelectionDialog();
			dialog.Show();
			return dialog;
		}

		/// <summary>
		/// Finds the dialog's control by name, or else its component field.
		/// </summary>
		protected static T Get<T>(Form dialog, string name) where T : class
		{
			// Controls.Find searches nested controls by Name; menus and menu items are no
			// controls, so their private fields are read by reflection instead.
			Control[] found = dialog.Controls.Find(name, true);
			return found.Length != 0 ? found[0] as T : (T)typeof(AVONDataSelectionDialog)
				.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
		}

		/// <summary>
		/// Names of the listed parts.
		/// </summary>
		protected static string[] Listed(Form dialog)
		{
			return Get<ListView>(dialog, "partsList").Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
		}

		/// <summary>
		/// Highlights the listed parts of the names only.
		/// </summary>
		protected static void Highlight(Form dialog, params string[] names)
		{
			foreach (ListViewItem item in Get<ListView>(dialog, "partsList").Items)
			{
				// Setting Selected on every item also clears the others, and each change raises
				// the dialog's SelectedIndexChanged.
				item.Selected = names.Contains(item.Text);
			}
		}

		/// <summary>
		/// Disposes the forms left open and goes back to the previous current directory.
		/// </summary>
		public void Dispose()
		{
			// ToArray takes a copy first, because disposing a form removes it from OpenForms
			// during the loop.
			foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
			{
				form.Dispose();
			}

			// Restored before the delete, so the temporary folder is no longer the process's
			// current directory.
			Directory.SetCurrentDirectory(this.previous);
			Directory.Delete(this.Folder, true);
		}
	}

	/// <summary>
	/// The dialog's features as a user uses them.
	/// </summary>
	public class DialogTests : DialogTest
	{
		[Fact]
		public void ConfigIsReadAtCreationAndWrittenAtClosingKeepingOtherElements()
		{
			// The Other element checks that saving keeps elements the dialog doesn't use; DataType
			// 2 is the index of SY5.
			File.WriteAllText("AvonLoadConfig.ini", "<RestoreAVONDataSelectionDlgValue><Other>kept</Other>"
				+ "<InputNo>1</InputNo><DataType>2</DataType><SddServer><Name>localhost</Name><User>SQLUSR</User>"
				+ "<Password>&lt;PASSWORD&gt;</Password></SddServer></RestoreAVONDataSelectionDlgValue>");
			AVONDataSelectionDialog dialog = new AVONDataSelectionDialog();
			Assert.True(Get<CheckBox>(dialog, "inputNoCheck").Checked);
			Assert.Equal("SY5", Get<ComboBox>(dialog, "dataType").Text);
			Assert.Equal("localhost", Get<TreeView>(dialog, "folderList").Nodes.Cast<TreeNode>().Single().Text);

			dialog.Show();
			Get<CheckBox>(dialog, "inputNoCheck").Checked = false;
			Get<ComboBox>(dialog, "dataType").SelectedIndex = 4;
			TreeView tree = Get<TreeView>(dialog, "folderList");
			// The server is selected first, so its folders are built before the nested folder can
			// be reached.
			tree.SelectedNode = tree.Nodes[0];
			tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
			// Closing writes the config; Folder is FullPath "localhost\Sheet\Brackets" minus the
			// server name and one separator, 10 characters, giving "Sheet\Brackets".
			dialog.Close();

			XmlDocument saved = new XmlDocument();
			saved.Load("AvonLoadConfig.ini");
			Func<string, string> value = path => saved.SelectSingleNode("RestoreAVONDataSelectionDlgValue/" + path).InnerText;
			Assert.Equal(new[] { "kept", "0", "4", "localhost", "Sheet\\Brackets" }, new[] { value("Other"),
				value("InputNo"), value("DataType"), value("LastOpenedItem/Server"), value("LastOpenedItem/Folder") });
		}

		[Fact]
		public void AddSDDServerRegistersEachNameOnceAndSavesAtOnce()
		{
			AVONDataSelectionDialog dialog = new AVONDataSelectionDialog();
			// The second call differs only in case, so FindServer matches it and only User and
			// Password change, leaving one tree node.
			dialog.AddSDDServer("localhost", "nobody", "wrong");
			dialog.AddSDDServer("LOCALHOST", "SQLUSR", "<PASSWORD>");
			Assert.Single(Get<TreeView>(dialog, "folderList").Nodes);

			// A new dialog reads the file, so this shows that AddSDDServer saved without the
			// dialog being closed.
			AVONDataSelectionDialog reopened = new AVONDataSelectionDialog();
			Assert.Equal("localhost", Get<TreeView>(reopened, "folderList").Nodes[0].Text);
			// True only if the updated user and password connect; the file lands in the test
			// folder, which Dispose deletes.
			Assert.True(reopened.GetPartFilesForAPDOM("localhost", "TUBE-100", "IGA", this.Folder));
		}

		[Fact]
		public void SelectingTheServerBuildsNestedFoldersAndAFolderListsItsParts()
		{
			AVONDataSelectionDialog dialog = Shown(string.Empty);
			TreeNode server = Get<TreeView>(dialog, "folderList").Nodes[0];
			Assert.Equal("Sheet Brackets Tube Frames", string.Join(" ", server.Nodes.Cast<TreeNode>()
				.SelectMany(node => new[] { node.Text, node.Nodes[0].Text })));
			// The server node has no Tag, so selecting it builds folders but lists no parts.
			Assert.Empty(Listed(dialog));

			Get<TreeView>(dialog, "folderList").SelectedNode = server.Nodes[1].Nodes[0];
			ListView list = Get<ListView>(dialog, "partsList");
			Assert.Equal(new[] { "TUBE-100", "TUBE-200" }, Listed(dialog));
			Assert.Equal(new[] { "Part Name", "Material Name", "Thickness", "Unfold Size X", "Unfold Size Y",
				"Part Comment", "Data Created Date", "Data Refresh Date", "Data Access Date" },
				list.Columns.Cast<ColumnHeader>().Select(column => column.Text));
			// Take(6) stops before the date columns, whose text depends on date formatting.
			Assert.Equal(new[] { "TUBE-100", "STEEL", "1.5", "120", "40", "Main frame" },
				list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(6).Select(sub => sub.Text));
		}

		[Fact]
		public void LastOpenedFolderIsSelectedAgainWhenShown()
		{
			AVONDataSelectionDialog dialog = Shown("Tube\\Frames");
			Assert.Equal("localhost\\Tube\\Frames", Get<TreeView>(dialog, "folderList").SelectedNode.FullPath);
			Assert.Equal(new[] { "TUBE-100", "TUBE-200" }, Listed(dialog));
		}

		[Fact]
		public void DataTypeAndOnlySY4ListTheFolderAgain()
		{
			AVONDataSelectionDialog dialog = Shown("Tube\\Frames");
			Get<CheckBox>(dialog, "chk_OnlySY4").Checked = true;
			Assert.Equal(new[] { "TUBE-100" }, Listed(dialog));
			Get<CheckBox>(dialog, "chk_OnlySY4").Checked = false;
			// Index 0 is SY3; changing the data type lists the selected folder again.
			Get<ComboBox>(dialog, "dataType").SelectedIndex = 0;
			Assert.Empty(Listed(dialog));
		}

		[Fact]
		public void SearchListsPartsOfTheServerContainingTheTextInAnyCase()
		{
			// Search ignores the selected folder and uses the whole server; lower() on both sides
			// lets "ube" match TUBE and Tube.
			AVONDataSelectionDialog dialog = Shown("Sheet");
			Get<TextBox>(dialog, "partNumber").Text = "ube";
			Get<Button>(dialog, "search").PerformClick();
			Assert.Equal(new[] { "TUBE-100", "TUBE-200", "Tube-300" }, Listed(dialog));
		}

		[Fact]
		public void GraphicViewShowsEachPartsImageOrNoThumbnail()
		{
			AVONDataSelectionDialog dialog = Shown("Tube\\Frames");
			ListView list = Get<ListView>(dialog, "partsList");
			Get<Button>(dialog, "GraphicButton").PerformClick();
			Assert.Equal(View.LargeIcon, list.View);
			// TUBE-200 has no 2D image and keeps NoThumbnail.bmp, while TUBE-100's image was added
			// under the key "localhost\TUBE-100".
			Assert.Equal("NoThumbnail.bmp", list.Items[1].ImageKey);
			Assert.True(list.LargeImageList.Images.ContainsKey(list.Items[0].ImageKey));
			Get<Button>(dialog, "ListButton").PerformClick();
			Assert.Equal(View.Details, list.View);
		}

		[Fact]
		public void DisplayItemHidesAndShowsItsColumn()
		{
			AVONDataSelectionDialog dialog = Shown("Tube\\Frames");
			// Menu item 1 maps to column 2, because column 0 holds the part name.
			MenuItem thickness = Get<ContextMenu>(dialog, "partsListDisplay").MenuItems[1];
			ColumnHeader column = Get<ListView>(dialog, "partsList").Columns[2];
			thickness.PerformClick();
			Assert.False(thickness.Checked);
			Assert.Equal(0, column.Width);
			thickness.PerformClick();
			Assert.True(thickness.Checked);
			Assert.NotEqual(0, column.Width);
		}

		[Fact]
		public void PreviewShowsTheImagesAndTheFileImagesOfTheSelectedPart()
		{
			AVONDataSelectionDialog dialog = Shown("Tube\\Frames");
			PictureBox view3D = Get<PictureBox>(dialog, "show3DData");
			// A single highlighted part fills both picture boxes; the widths tell the images
			// apart.
			Highlight(dialog, "TUBE-100");
			Assert.Equal(4, Get<PictureBox>(dialog, "show2DData").Image.Width);
			Assert.Equal(6, view3D.Image.Width);
			// The file image of the IGA file replaces the 3D image in the same picture box.
			Get<Button>(dialog, "igaImageBtn").PerformClick();
			Assert.Equal(8, view3D.Image.Width);
			Get<Button>(dialog, "bmdImageBtn").PerformClick();
			Assert.Equal(10, view3D.Image.Width);

			Highlight(dialog, "TUBE-200");
			// TUBE-200 has no 3D image and holds an IGA file but no BMD file.
			Assert.Null(view3D.Image);
			Assert.True(Get<Button>(dialog, "igaImageBtn").Visible);
			Assert.False(Get<Button>(dialog, "bmdImageBtn").Visible);
		}
	}
}
