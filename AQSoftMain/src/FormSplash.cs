using System;
using System.Drawing;
using System.Windows.Forms;

namespace AQSoftMain
{
	/// <summary>
	/// The start window, run on the splash thread by SplashApplication.
	/// </summary>
	public class FormSplash : System.Windows.Forms.Form
	{
		private Label labelTitle;
		private Label labelStatus;
		private string _statusInfo = string.Empty;

		public FormSplash()
		{
			labelTitle = new Label();
			labelTitle.Text = "施工安全验算软件";
			labelTitle.Font = new Font(Font.FontFamily, 20F, FontStyle.Bold);
			labelTitle.TextAlign = ContentAlignment.MiddleCenter;
			labelTitle.Dock = DockStyle.Fill;
			labelStatus = new Label();
			labelStatus.Dock = DockStyle.Bottom;
			labelStatus.Height = 24;
			Controls.Add(labelTitle);
			Controls.Add(labelStatus);
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			BackColor = Color.LightSteelBlue;
			ClientSize = new Size(420, 240);
		}

		/// <summary>
		/// Set from the starting thread; the label is changed on the splash thread.
		/// </summary>
		public string StatusInfo
		{
			get { return _statusInfo; }
			set
			{
				_statusInfo = value;
				if (InvokeRequired)
					Invoke(new MethodInvoker(ShowStatus));
				else
					ShowStatus();
			}
		}

		private void ShowStatus()
		{
			labelStatus.Text = _statusInfo;
		}
	}
}
