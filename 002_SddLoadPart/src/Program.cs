using System;
using System.Windows.Forms;

namespace SddLoadPart
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// All work runs in Loader.Execute; any exception ends the program.
			Loader loader = new Loader();
			loader.Execute();
		}
	}
}
