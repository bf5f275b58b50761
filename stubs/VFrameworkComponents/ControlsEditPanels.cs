// Stand-in for the maker's VFrameworkComponents library: e-mail and homepage edit panels (TVEditPanel whose button opens the address).
namespace VFrameworkComponents
{
	using System;
	using System.Diagnostics;

	/// <summary>E-mail address field; the button starts a mail to the address.</summary>
	public class TVEmailEditPanel : VarCom10.TVEditPanel
	{
		protected override void DoButtonClick()
		{
			base.DoButtonClick();
			if (Text.Trim().Length != 0)
				Open("mailto:" + Text.Trim());
		}

		internal static void Open(string target)
		{
			try
			{
				Process.Start(target);
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message, target);
			}
		}
	}

	/// <summary>Homepage field; the button opens the address in the browser.</summary>
	public class TVHomepageEditPanel : VarCom10.TVEditPanel
	{
		protected override void DoButtonClick()
		{
			base.DoButtonClick();
			string url = Text.Trim();
			if (url.Length != 0)
				TVEmailEditPanel.Open(url.Contains("://") ? url : "http://" + url);
		}
	}
}
