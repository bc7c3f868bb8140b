using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using AVON;
using System.Xml;

namespace SddLoadPart
{
	internal struct PartInfo
	{
		/// <summary>
		/// SDD server.
		/// </summary>
		public string server;

		/// <summary>
		/// Part name.
		/// </summary>
		public string name;
	}

	class Loader
	{
		/// <summary>
		/// SDD Server.
		/// </summary>
		private string sddServer = string.Empty;

		/// <summary>
		/// Working folder.
		/// </summary>
		private string workingFolder = string.Empty;

		/// <summary>
		/// Path to the batch load parts. 
		/// </summary>
		private string batchLoadParts = string.Empty;

		/// <summary>
		/// File containing the results.
		/// </summary>
		private string downloadResult = string.Empty;

		/// <summary>
		/// Flag if sdd server is new.
		/// </summary>
		private bool newServer = true;

		/// <summary>
		/// Flag if reading from file. If from file do not show dialog.
		/// </summary>
		private bool showDialog = true;

		/// <summary>
		/// List containing part information.
		/// </summary>
		private List<PartInfo> parts = new List<PartInfo>();

		/// <summary>
		/// Constructor.
		/// </summary>
		public Loader() { }

		/// <summary>
		/// Set path and server.
		/// </summary>
		private void SetPathAndServer()
		{
			string tempPath = Path.GetTempPath();
			// The server file, batch list and result log all live in this folder, so everything in
			// it is read before ResetWorkingFolder deletes it.
			this.workingFolder = Path.Combine(tempPath, "SddLoadTemp\\");
			this.batchLoadParts = Path.Combine(this.workingFolder, "BatchLoadParts.log");
			this.downloadResult = Path.Combine(this.workingFolder, "LoadSddPart.log");
			if (Directory.Exists(this.workingFolder))
			{
				string serverPath = Path.Combine(this.workingFolder, "SddjServer.txt");
				if (File.Exists(serverPath))
				{
					StreamReader sr = new StreamReader(serverPath);
					// Only the first line is used; an empty file leaves the server null, which
					// UpdateSddServer skips.
					this.sddServer = sr.ReadLine();
					sr.Close();
				}
			}
		}

		/// <summary>
		/// Read batch load parts.
		/// </summary>
		private void ReadBatchLoadParts()
		{
			if (!File.Exists(this.batchLoadParts))
			{
				return;
			}

			StreamReader sr = new StreamReader(this.batchLoadParts);
			string name = sr.ReadLine();
			// Reading stops at the first blank line, so names after it are ignored.
			while (name != null && name != string.Empty)
			{
				PartInfo partInfo;
				partInfo.name = name;
				// Every batch part uses the server read from SddjServer.txt.
				partInfo.server = this.sddServer;
				this.parts.Add(partInfo);

				name = sr.ReadLine();
			}

			sr.Close();

			// If there were part names in file don't show dialog just download parts.
			if (this.parts.Count != 0)
			{
				this.showDialog = false;
			}
		}

		/// <summary>
		/// Write the avon config file.
		/// </summary>
		private void WriteAvonConfigFile()
		{
			string currDir = Directory.GetCurrentDirectory();
			string fullPath = Path.Combine(currDir, "AvonLoadConfig.ini");
			if (File.Exists(fullPath))
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(fullPath);
				XmlNodeList nodes = doc.SelectSingleNode("RestoreAVONDataSelectionDlgValue").ChildNodes;
				foreach (XmlNode node in nodes)
				{
					if (node.Name == "InputNo")
					{
						node.InnerText = "0";
					}
					if (node.Name == "DataType")
					{
						node.InnerText = "3";
					}
					if (node.Name == "LastOpenedItem")
					{
						XmlNode server = node.SelectSingleNode("Server");
						// Case-insensitive match; a different server also clears the stored
						// folder, since it belonged to the old server. With no server given the
						// stored one stays.
						if (this.sddServer != null && this.sddServer != string.Empty
							&& string.Compare(this.sddServer, server.InnerText, true) != 0)
						{
							server.InnerText = this.sddServer;
							node.SelectSingleNode("Folder").InnerText = string.Empty;
						}
						else
						{
							// A matching server means it is already registered, so UpdateSddServer
							// does not add it again; with no server given it adds none.
							this.newServer = false;
						}
					}
				}

				doc.Save(fullPath);
				return;
			}

			// A freshly written file has no LastOpenedItem, so newServer stays true and the server
			// is added.
			XmlTextWriter writer = new XmlTextWriter(fullPath, Encoding.UTF8);
			writer.WriteStartDocument(true);
			writer.WriteStartElement("RestoreAVONDataSelectionDlgValue");

			writer.WriteElementString("InputNo", "0");
			writer.WriteElementString("DataType", "3");

			writer.WriteEndElement();

			writer.WriteEndDocument();
			writer.Flush();
			writer.Close();
		}

		/// <summary>
		/// Update sdd server.
		/// </summary>
		private void UpdateSddServer()
		{
			// Runs after WriteAvonConfigFile, which decides newServer; an empty or null server is
			// never added.
			if (this.newServer && this.sddServer != null && this.sddServer != string.Empty)
			{
				AVONDataSelectionDialog dlg = new AVONDataSelectionDialog();
				dlg.AddSDDServer(this.sddServer, "SQLUSR", "<PASSWORD>");
			}
		}

		/// <summary>
		/// Reset working folder.
		/// </summary>
		private void ResetWorkingFolder()
		{
			if (Directory.Exists(this.workingFolder))
			{
				Directory.Delete(this.workingFolder, true);
			}
			// Recreated empty so each run downloads into a fresh folder and old .iga files cannot
			// be mistaken for new downloads.
			Directory.CreateDirectory(this.workingFolder);
		}

		/// <summary>
		/// Download parts if necessary.
		/// </summary>
		private void DownloadParts()
		{
			AVONDataSelectionDialog dlg = new AVONDataSelectionDialog();
			dlg.SetTubeApplication();

			// Get the selected parts if the dialog needs to be shown and was confirmed.
			if (this.showDialog && dlg.ShowDialog() == DialogResult.OK)
			{
				int partCount = dlg.GetCountOfSelectedParts();
				for (int i = 0; i < partCount; i++)
				{
					string selectedType = string.Empty;
					string partName = string.Empty;
					string cabNumber = string.Empty;
					string revNumber = string.Empty;
					double revNumberDouble = 0d;
					string description = string.Empty;
					string designation = string.Empty;
					string materialName = string.Empty;
					string manufacturer = string.Empty;
					string lastModified = string.Empty;
					string applicationName = string.Empty;
					int projectId = 0;
					string locationServer = string.Empty;
					string locationDatabase = string.Empty;
					string locationAddress = string.Empty;
					string locationDatabaseType = string.Empty;
					int securityOption = 0;

					// The working folder goes in by value as serverName and is not read back.
					dlg.GetSelectedPartInfo(i, ref selectedType, ref partName, ref cabNumber, ref revNumber,
											ref revNumberDouble, ref description, ref designation, ref materialName, ref manufacturer,
											ref lastModified, ref applicationName, this.workingFolder, ref projectId, ref locationServer, ref
											locationDatabase, ref locationAddress, ref locationDatabaseType, ref securityOption);
					PartInfo partInfo;
					partInfo.name = partName;
					partInfo.server = locationServer;
					this.parts.Add(partInfo);
				}
			}

			// With no parts the result log is not written at all.
			if (this.parts.Count != 0)
			{
				using (StreamWriter sw = new StreamWriter(this.downloadResult))
				{
					foreach (PartInfo partInfo in this.parts)
					{
						dlg.GetPartFilesForAPDOM(partInfo.server, partInfo.name, "IGA", this.workingFolder);
						// The file is expected as the part name plus ".iga", e.g. part "A12" gives
						// "A12.iga" in the working folder.
						string fileName = partInfo.name + ".iga";
						string partPath = Path.Combine(this.workingFolder, fileName);
						if (File.Exists(partPath))
						{
							sw.WriteLine(partPath);
						}
						else
						{
							// "0" keeps one line per part, in list order, so a missing file still
							// holds its place.
							sw.WriteLine("0");
						}
					}
				}
			}
		}

		/// <summary>
		/// Execute main.
		/// </summary>
		public void Execute()
		{
			// Get path and server
			this.SetPathAndServer();

			// Read batch load parts.
			this.ReadBatchLoadParts();

			// Write avon xml config.
			this.WriteAvonConfigFile();

			// Update sdd server.
			this.UpdateSddServer();

			// Reset working folder.
			this.ResetWorkingFolder();

			// Download parts if need be.
			this.DownloadParts();
		}
	}
}
