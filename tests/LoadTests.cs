/*
 * Drives the part-selection dialog through its controls and public methods and checks what it
 * hands on. It covers parts added from the context menu, the add button or open, the dialog
 * results and the saved last folder, part files written by GetPartFilesForAPDOM, and the log
 * SddLoadPart writes for a batch list or after a dialog run. The helper Execute runs SddLoadPart's
 * Loader in this process and acts on its modal dialog from a Windows Forms timer, so test code
 * runs inside the dialog's message loop.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using AVON;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Selecting parts in the dialog and handing them on, to its callers and through SddLoadPart.
	/// </summary>
	public class LoadTests : DialogTest
	{
		[Fact]
		public void PopupAddAddsHighlightedPartsOnceAndRemoveTakesThemOut()
		{
			AVONDataSelectionDialog dialog = Shown("Tube\\Frames");
			Menu menu = Get<ListView>(dialog, "partsList").ContextMenu;
			Highlight(dialog, "TUBE-100", "TUBE-200");
			// Clicking the first menu item twice with the same two parts highlighted still leaves
			// only two selected, so adding skips parts already selected.
			menu.MenuItems[0].PerformClick();
			menu.MenuItems[0].PerformClick();
			Assert.Equal(2, dialog.GetCountOfSelectedParts());
			Highlight(dialog, "TUBE-100");
			// The second item removes only the highlighted TUBE-100, leaving one part, and the
			// details box title then starts with that count.
			menu.MenuItems[1].PerformClick();
			Assert.Equal(1, dialog.GetCountOfSelectedParts());
			Assert.StartsWith("1 ", Get<GroupBox>(dialog, "partDetails").Text);
		}

		[Fact]
		public void AddButtonWithInputNoAddsTheTypedPartAndItsInfoIsHandedOn()
		{
			AVONDataSelectionDialog dialog = Shown("Sheet");
			Get<CheckBox>(dialog, "inputNoCheck").Checked = true;
			// The repeated TUBE-100 is not added again, so three clicks give two parts.
			foreach (string number in new[] { "TUBE-100", "TUBE-200", "TUBE-100" })
			{
				Get<TextBox>(dialog, "partNumber").Text = number;
				Get<Button>(dialog, "add").PerformClick();
			}

			Assert.Equal(2, dialog.GetCountOfSelectedParts());
			string[] text = new string[14];
			double[] revision = new double[2];
			int[] numbers = new int[4];
			// Both calls write the same fourteen text slots, so text ends with part 1's values
			// only, while revision and numbers are indexed by i and keep per-part values:
			// revision[0], numbers[0] and numbers[2] come from part 0.
			for (int i = 0; i < 2; i++)
			{
				dialog.GetSelectedPartInfo(i, ref text[0], ref text[1], ref text[2], ref text[3], ref revision[i],
					ref text[4], ref text[5], ref text[6], ref text[7], ref text[8], ref text[9], "unchanged",
					ref numbers[i], ref text[10], ref text[11], ref text[12], ref text[13], ref numbers[i + 2]);
			}

			Assert.Equal(new[] { "IGA", "TUBE-200", "CAB-200", "B", "Cross tube", "FT-200", "ALUMINIUM", "Fenvilin",
				Convert.ToString(new DateTime(2026, 2, 11, 9, 30, 0)), "Tube", "localhost", "SDD", "Tube\\Frames",
				"PostgreSQL" }, text);
			Assert.Equal(new[] { 2d, 0d }, revision);
			Assert.Equal(new[] { 7, 0, 0, 0 }, numbers);
		}

		[Fact]
		public void OpenAddsTheHighlightedPartAndClosesWithOkAndCancelClosesWithCancel()
		{
			AVONDataSelectionDialog dialog = Shown("Tube\\Frames");
			Highlight(dialog, "TUBE-200");
			Get<Button>(dialog, "open").PerformClick();
			Assert.Equal(DialogResult.OK, dialog.DialogResult);
			Assert.False(dialog.Visible);
			Assert.Equal(1, dialog.GetCountOfSelectedParts());

			dialog = Shown("Sheet");
			Get<Button>(dialog, "cancel").PerformClick();
			Assert.Equal(DialogResult.Cancel, dialog.DialogResult);
			Assert.False(dialog.Visible);
			// Cancel still saves state: the folder the dialog was shown on is written to
			// AvonLoadConfig.ini as XML under LastOpenedItem/Folder.
			XmlDocument saved = new XmlDocument();
			saved.Load("AvonLoadConfig.ini");
			Assert.Equal("Sheet", saved.SelectSingleNode("//LastOpenedItem/Folder").InnerText);
		}

		[Fact]
		public void GetPartFilesForAPDOMWritesTheFileOrReturnsFalse()
		{
			AVONDataSelectionDialog dialog = new AVONDataSelectionDialog();
			dialog.AddSDDServer("localhost", "SQLUSR", "<PASSWORD>");
			// LOCALHOST matches the server added as localhost, so the host lookup ignores case,
			// and BMD data is written as the part number with a .bmd extension.
			Assert.True(dialog.GetPartFilesForAPDOM("LOCALHOST", "TUBE-100", "BMD", this.Folder));
			Assert.Equal("BMD data of TUBE-100", File.ReadAllText(Path.Combine(this.Folder, "TUBE-100.bmd")));
			// These fail for an unknown host, an unknown part and a data type the part lacks.
			Assert.False(dialog.GetPartFilesForAPDOM("otherhost", "TUBE-100", "IGA", this.Folder));
			Assert.False(dialog.GetPartFilesForAPDOM("localhost", "TUBE-999", "IGA", this.Folder));
			Assert.False(dialog.GetPartFilesForAPDOM("localhost", "TUBE-200", "BMD", this.Folder));
			// Once the server is added again with another password, fetching fails even for data
			// that exists.
			dialog.AddSDDServer("localhost", "SQLUSR", "wrong");
			Assert.False(dialog.GetPartFilesForAPDOM("localhost", "TUBE-200", "IGA", this.Folder));
			// The failed calls leave no file behind; the count includes TUBE-100.bmd written
			// above.
			Assert.Equal(2, Directory.GetFiles(this.Folder).Length);
		}

		[Fact]
		public void SddLoadPartLoadsTheBatchListInOrderWithoutTheDialog()
		{
			string work = Path.Combine(this.Folder, "temp", "SddLoadTemp");
			Directory.CreateDirectory(work);
			File.WriteAllText(Path.Combine(work, "SddjServer.txt"), "localhost\n");
			File.WriteAllText(Path.Combine(work, "BatchLoadParts.log"), "TUBE-200\nTUBE-999\nTUBE-100\n\nTube-300\n");
			// TMPDIR points Mono's temp directory at the test folder so SddLoadPart finds
			// SddLoadTemp there, and MONO_IOMAP set to all lets paths match regardless of case.
			ProcessStartInfo start = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SddLoadPart.exe"));
			start.UseShellExecute = false;
			start.EnvironmentVariables["TMPDIR"] = Path.Combine(this.Folder, "temp");
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (Process process = Process.Start(start))
			{
				// The tool gets one minute; a batch list is present, so no dialog is waited on.
				Assert.True(process.WaitForExit(60000));
			}

			// Each log line is either 0, for a part that could not be loaded, or the path of a
			// written file whose content is compared; the order follows the batch list, and the
			// empty line and Tube-300 add no line.
			string[] lines = File.ReadAllLines(Path.Combine(work, "LoadSddPart.log"));
			Assert.Equal(new[] { "IGA data of TUBE-200", "0", "IGA data of TUBE-100" },
				lines.Select(line => line == "0" ? line : File.ReadAllText(line)));
		}

		[Fact]
		public void SddLoadPartLoadsThePartsOpenedInTheDialogAndNothingOnCancel()
		{
			WriteConfig("Tube\\Frames");
			string log = Path.Combine(Path.GetTempPath(), "SddLoadTemp", "LoadSddPart.log");
			Execute(dialog => Get<Button>(dialog, "cancel").PerformClick());
			Assert.False(File.Exists(log));

			// Set inside the callback while the dialog is shown and checked after Execute returns.
			bool tubeMode = false;
			Execute(dialog =>
			{
				// With the Tube\Frames folder the data type shows IGA and cannot be changed.
				tubeMode = Get<ComboBox>(dialog, "dataType").Text == "IGA" && !Get<ComboBox>(dialog, "dataType").Enabled;
				Highlight(dialog, "TUBE-100");
				Get<Button>(dialog, "open").PerformClick();
			});
			Assert.True(tubeMode);
			Assert.Equal("IGA data of TUBE-100", File.ReadAllText(File.ReadAllLines(log).Single()));
		}

		/// <summary>
		/// Runs SddLoadPart's Loader with no batch list and uses its dialog once it shows.
		/// </summary>
		private static void Execute(Action<Form> use)
		{
			string work = Path.Combine(Path.GetTempPath(), "SddLoadTemp");
			Directory.CreateDirectory(work);
			// Without the batch list, Loader shows the dialog instead of loading a list.
			File.Delete(Path.Combine(work, "BatchLoadParts.log"));
			File.WriteAllText(Path.Combine(work, "SddjServer.txt"), "localhost");
			Exception failure = null;
			// A Windows Forms timer ticks on the UI thread, so it keeps firing inside the modal
			// loop that Loader's Execute enters, polling every 100 ms for the modal dialog.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				Form dialog = Application.OpenForms.OfType<AVONDataSelectionDialog>().FirstOrDefault(form => form.Modal);
				if (dialog != null)
				{
					// Stopped before use runs so the callback acts only once.
					timer.Stop();
					try
					{
						use(dialog);
					}
					catch (Exception ex)
					{
						// Closing the dialog lets the modal loop and Loader's Execute return, so
						// the failure is thrown afterwards on the test thread instead of stalling
						// the test.
						failure = ex;
						dialog.Close();
					}
				}
			};
			timer.Start();
			// Loader is found by name and run through reflection.
			object loader = Activator.CreateInstance(Type.GetType("SddLoadPart.Loader, SddLoadPart"));
			loader.GetType().GetMethod("Execute").Invoke(loader, null);
			timer.Dispose();
			if (failure != null)
			{
				throw failure;
			}
		}
	}
}
