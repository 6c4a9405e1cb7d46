/*
 * Shows a splash form on its own STA thread with its own message loop, and lets other threads
 * close it or set its status text through static members. Show and Close share the two static
 * fields; Close resets them, so Show can run again.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace AQSoftMain
{
	public class SplashApplication
	{
		static private FormSplash _splashForm = null;
		static private Thread _splashThread = null;
		public SplashApplication()
		{
		}

		static public void Show()
		{
			if (_splashThread != null)
			{
				return;
			}
			_splashThread = new Thread(new ThreadStart(ShowThread));
			_splashThread.ApartmentState = ApartmentState.STA;
			_splashThread.Start();
			// Blocks the caller for 4000 ms; until ShowThread assigns _splashForm, Close returns
			// early and the Status setter does nothing.
			Thread.Sleep(4000);

		}

		static public void ShowThread()
		{
			_splashForm = new FormSplash();
			_splashForm.TopMost = true;
			Application.Run(_splashForm);
		}

		static public void Close()
		{
			if (_splashForm == null)
			{
				return;
			}
			if (_splashThread == null)	
			{
				return;
			}

			try
			{
				// The form belongs to the splash thread, so Close is run there; failures are
				// ignored, and both fields are cleared either way.
				_splashForm.Invoke(new MethodInvoker(_splashForm.Close));
			}
			catch(Exception)
			{
			}
			_splashThread = null;
			_splashForm = null;
		}

		static public string Status
		{
			get
			{
				if (_splashForm == null)
				{
					throw new InvalidOperationException("程序发生错误！");
				}
				return _splashForm.StatusInfo;
			}
			set
			{
				if (_splashForm == null)
				{
					return;
				}
				_splashForm.StatusInfo = value;
			}
		}

	}
}
