/*
 * Runs an update check on a worker thread when the form loads, and shows the updater's download
 * and activation events in a list box. CheckAndUpdate attaches handlers to the
 * ApplicationUpdaterManager and downloads every manifest it finds. It activates them only once the
 * completion count matches the number of manifests. Each handler passes its text to the UI thread
 * through UpdateList, and the final handlers record an outcome in _dialogResult and enable the
 * quit button. Clicking quit, or the worker posting btnQuit_Click, copies that outcome into
 * DialogResult and closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using Microsoft.ApplicationBlocks.Updater;


namespace AQSoftMain
{
	public class FormUpader : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox eventList;
		private System.Windows.Forms.Button btnQuit;
		/// <summary>
		/// Worker that runs CheckAndUpdate; kept so Dispose can abort it if the form closes during
		/// an update.
		/// </summary>
		private System.Threading.Thread pollThread = null;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Counts DownloadCompleted events; compared with the manifest count before activation and
		/// reset to 0 afterwards.
		/// </summary>
		private int manifestDownloaded = 0;
		/// <summary>
		/// Outcome handed to DialogResult by btnQuit_Click: stays None when no update is found,
		/// becomes Cancel after a download error, activation error or exception, and becomes OK
		/// after activation completes or its initialization aborts.
		/// </summary>
		private DialogResult _dialogResult= DialogResult.None;

		public FormUpader()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			// Aborting raises ThreadAbortException inside CheckAndUpdate, which its first catch
			// absorbs.
			if( pollThread != null )
			{
				pollThread.Abort();
			}
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUpader));
            this.eventList = new System.Windows.Forms.ListBox();
            this.btnQuit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // eventList
            // 
            this.eventList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.eventList.ItemHeight = 12;
            this.eventList.Location = new System.Drawing.Point(0, 0);
            this.eventList.Name = "eventList";
            this.eventList.Size = new System.Drawing.Size(456, 208);
            this.eventList.TabIndex = 0;
            // 
            // btnQuit
            // 
            this.btnQuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuit.Enabled = false;
            this.btnQuit.Location = new System.Drawing.Point(376, 251);
            this.btnQuit.Name = "btnQuit";
            this.btnQuit.Size = new System.Drawing.Size(75, 23);
            this.btnQuit.TabIndex = 1;
            this.btnQuit.Text = "退出(&X)";
            this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 220);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(383, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "*警告：当出现黑色窗体时，不允许关闭黑色窗体。否则可能升级不成功";
            // 
            // FormUpader
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(456, 280);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.eventList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUpader";
            this.Text = "自动升级窗口";
            this.Load += new System.EventHandler(this.FormUpader_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion


        private void FormUpader_Load(object sender, System.EventArgs e)
        {
            // The check runs off the UI thread so the form keeps pumping messages; if it ran here,
            // the handlers' Invoke calls would wait on this same blocked thread.
            pollThread = new Thread(new ThreadStart(CheckAndUpdate));
            pollThread.Start();

            CustomerConfigure.CustomerConfigure oCustomerConfig = new CustomerConfigure.CustomerConfigure();
            // Only OEM configurations replace the designer icon with one read from the stream
            // named "ICon"; the using block releases the stream once the Icon is built.
            if (oCustomerConfig.IsOEM)
            {
                using (System.IO.Stream oStream = oCustomerConfig.GetFileStream("ICon"))
                {
                    this.Icon = new System.Drawing.Icon(oStream);
                }
            }
        }


		private delegate void SetDisplayString(string displayString);
		private delegate void EnableControlDelegate();
		/// <summary>
		/// Runs on pollThread. Handlers are attached before CheckForUpdates so that no download or
		/// activation event is missed.
		/// </summary>
		private void CheckAndUpdate()
		{
            try
            {
                ApplicationUpdaterManager updater = ApplicationUpdaterManager.GetUpdater();
         

                updater.DownloadStarted += new DownloadStartedEventHandler(updater_DownloadStarted);
                updater.DownloadProgress += new DownloadProgressEventHandler(updater_DownloadProgress);
                updater.DownloadCompleted += new DownloadCompletedEventHandler(updater_DownloadCompleted);
                updater.DownloadError += new DownloadErrorEventHandler(updater_DownloadError);

                updater.ActivationInitializing += new ActivationInitializingEventHandler(updater_ActivationInitializing);
                updater.ActivationStarted += new ActivationStartedEventHandler(updater_ActivationStarted);
                updater.ActivationInitializationAborted += new ActivationInitializationAbortedEventHandler(updater_ActivationInitializationAborted);
                updater.ActivationError += new ActivationErrorEventHandler(updater_ActivationError);
                updater.ActivationCompleted += new ActivationCompletedEventHandler(updater_ActivationCompleted);

                Manifest[] availableManifests = null;
                while (true)
                {
                    availableManifests = updater.CheckForUpdates();
                    if (availableManifests.Length > 0)
                    {
                        MessageBox.Show("检测到新版本，系统自动升级。升级后，请重新登录系统", "系统提醒您");
                        foreach (Manifest manifest in availableManifests)
                        {
                            // Newly discovered manifests will have their Apply
                            // property set to false. Set the manifest's Apply
                            // property to true in order to update during
                            // the activation process.
                            manifest.Apply = true;
                        }

                        // Passes the manifests, now marked Apply, with a one-day TimeSpan; the
                        // DownloadCompleted handler increments manifestDownloaded once for each
                        // finished manifest.
                        updater.Download(availableManifests, new TimeSpan(1, 0, 0, 0));

                        // Activation happens only when every manifest has reported completion:
                        // with 2 manifests, 2 DownloadCompleted events make the count 2 and
                        // Activate runs, while 1 event skips it.
                        if (manifestDownloaded == availableManifests.Length)
                        {
                            updater.Activate(availableManifests);
                            manifestDownloaded = 0;
                        }
                        break;

                    }
                    // With no update the window is closed and the loop left.
                    this.BeginInvoke(new EventHandler(this.btnQuit_Click));
                    break;
                }
            }
            catch (ThreadAbortException ex)
            {
                string strMsg = ex.Message;
            }
            catch (Exception ex)
            {
                // Any other failure shows the message, records Cancel and posts a quit so the form
                // closes with that result; BeginInvoke is needed because this is not the UI
                // thread.
                MessageBox.Show("下载出错：" + ex.Message, "系统提醒您", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _dialogResult = DialogResult.Cancel;
                this.BeginInvoke(new EventHandler(this.btnQuit_Click));
            }
		}

		private void updater_DownloadStarted(object sender, DownloadStartedEventArgs e)
		{
			UpdateList("下载开始: " + e.Manifest.ManifestId);			
		}

		private void updater_DownloadProgress(object sender, DownloadProgressEventArgs e)
		{
			UpdateList("下载中: " + e.Manifest.ManifestId + "- 文件：" + e.FilesTransferred + "/" + e.FilesTotal + " - 字节: " + e.BytesTransferred + "/" + e.BytesTotal);
		}

		private void updater_DownloadCompleted(object sender, ManifestEventArgs e)
		{
			UpdateList("下载完成: " + e.Manifest.ManifestId);	
		    // Read by CheckAndUpdate after Download to decide whether to call Activate.
		    manifestDownloaded++;
		}

		private void updater_DownloadError(object sender, ManifestErrorEventArgs e)
		{
			UpdateList("下载错误: " + e.Manifest.ManifestId + "\n" + e.Exception.Message);
			_dialogResult = DialogResult.Cancel;
			// Invoke moves the call to the UI thread, which created the quit button.
			this.Invoke( new EnableControlDelegate(EnableControl) );
		}

		private void updater_ActivationInitializing(object sender, ManifestEventArgs e)
		{
			UpdateList("初始化: " + e.Manifest.ManifestId);
		}

		private void updater_ActivationStarted(object sender, ManifestEventArgs e)
		{
			UpdateList("开始激活: " + e.Manifest.ManifestId);
		}

		/// <summary>
		/// An aborted activation initialization is shown with the same text as a completed upgrade
		/// and recorded as OK.
		/// </summary>
		private void updater_ActivationInitializationAborted(object sender, ManifestEventArgs e)
		{
			UpdateList("升级完成: " + e.Manifest.ManifestId);
			_dialogResult = DialogResult.OK;
			this.Invoke( new EnableControlDelegate(EnableControl) );
		}

		private void updater_ActivationError(object sender, ManifestErrorEventArgs e)
		{
			UpdateList("激活出错: " + e.Manifest.ManifestId + "\n" + e.Exception.Message);
			_dialogResult = DialogResult.Cancel;
			this.Invoke( new EnableControlDelegate(EnableControl) );
		}
		/// <summary>
		/// Runs on the UI thread. The quit button starts disabled, so this call lets the user close
		/// the form once an outcome is known, and TopMost brings the form forward.
		/// </summary>
		private void EnableControl()
		{
			btnQuit.Enabled = true;
			TopMost = true;
		}

		private void updater_ActivationCompleted(object sender, ActivationCompleteEventArgs e)
		{
			UpdateList("升级完成: " + e.Manifest.ManifestId );			
			_dialogResult = DialogResult.OK;
			this.Invoke( new EnableControlDelegate(EnableControl) );
		}

		private void UpdateList(string displayString)
		{
			// Invoke blocks the calling updater thread until the item has been added, so entries
			// appear in the order the events were raised.
			this.Invoke(new SetDisplayString(EventListAddString), new object[]{displayString});	
		}

		private void EventListAddString(string displayString)
		{
			eventList.Items.Add(displayString);
			// Repaints the list right away instead of waiting for the next paint message.
			eventList.Update();
		}

		private void btnQuit_Click(object sender, System.EventArgs e)
		{
			// Copies the outcome recorded by the handlers; on a modal form, setting DialogResult
			// also ends ShowDialog with that value.
			DialogResult = _dialogResult;
			Close();
		}
	}
}
