using System;
using System.Configuration;
using System.Windows.Forms;

namespace AQSoftMain
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			SplashApplication.Show();
			// The update window is offered only when an update source is set. After an update the
			// user starts the program again.
			if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["UpdateManifestUri"]))
			{
				SplashApplication.Status = "正在检查升级...";
				using (FormUpader formUpader = new FormUpader())
				{
					if (formUpader.ShowDialog() == DialogResult.OK)
					{
						SplashApplication.Close();
						return;
					}
				}
			}
			SplashApplication.Status = "正在加载工程...";
			ProjectDocumentMrg mrg = new ProjectDocumentMrg();
			mrg.LoadProjects();
			FormMain formMain = new FormMain(mrg);
			SplashApplication.Close();
			Application.Run(formMain);
		}
	}
}
