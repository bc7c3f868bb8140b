namespace Fenvilin.Avon
{
	/// <summary>
	/// Calls that a program makes on the data selection dialog to register SDD servers and to take
	/// the parts that the user selected.
	/// </summary>
	public interface IDataSelectionDialog
	{
		/// <summary>
		/// Registers an SDD server, or gives a registered one a new user and password.
		/// </summary>
		void AddSDDServer(string server, string user, string password);

		/// <summary>
		/// Fixes the data type to IGA for the tube application.
		/// </summary>
		void SetTubeApplication();

		/// <summary>
		/// Gets how many parts are selected.
		/// </summary>
		int GetCountOfSelectedParts();

		/// <summary>
		/// Gets the details of the selected part at the index.
		/// </summary>
		void GetSelectedPartInfo(int index, ref string selectedType, ref string partName, ref string cabNumber,
			ref string revNumber, ref double revNumberDouble, ref string description, ref string designation,
			ref string materialName, ref string manufacturer, ref string lastModified, ref string applicationName,
			string serverName, ref int projectId, ref string locationServer, ref string locationDatabase,
			ref string locationAddress, ref string locationDatabaseType, ref int securityOption);

		/// <summary>
		/// Writes the part's file of the type to the folder; false where it can't be had.
		/// </summary>
		bool GetPartFilesForAPDOM(string server, string partName, string fileType, string folder);
	}
}
