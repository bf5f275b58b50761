using System;
using System.Windows.Forms;

namespace VTransferCorrection
{
	/// <summary>
	///   Starts the Transfer Correction document inside the shell stand-in:
	///   VTransferCorrection.exe [data file] (default: the sample data next to the program).
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			if (args.Length > 0)
				Backend.Store.DataFile = args[0];
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			Shell.ShellForm shell = new Shell.ShellForm();
			shell.Show();
			Start(shell);
			Application.Run(shell);
		}

		/// <summary>Creates the document as an MDI child of the shell, initializes and shows it.</summary>
		public static TVTransferCorrectionForm Start(Form shell)
		{
			TVTransferCorrectionForm form = new TVTransferCorrectionForm();
			form.MdiParent = shell;
			form.Initialize();
			form.WindowState = FormWindowState.Maximized;
			form.Show();
			return form;
		}
	}
}
