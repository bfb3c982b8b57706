/*
 * Downloads one URL to a file the user picks. A worker thread copies the data while the UI shows
 * progress, sizes and a per-second speed. The creator sets SourceUrl and the file-name label, then
 * calls StartDownload, which asks for the target path and starts DownloadFile. Three threads share
 * the fields: the worker writes fileStream and reads cancelRequested, the timer thread reads
 * fileStream.Length, and the UI thread sets cancelRequested. UI changes from the other threads go
 * through Dispatcher.Invoke. The worker's finally block closes the window whether the download
 * finished, was cancelled or failed.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;


namespace _BRANELIA
{
	///
	/// Interaction logic for Window_Download.xaml
	/// 
	public sealed partial class Window_Download : Window
	{
		/// <summary>
		/// The worker reads this after each chunk. The Cancel button sets it, and so does the
		/// worker's finally block.
		/// </summary>
		private bool cancelRequested = false;

		public string SourceUrl = string.Empty;

		private Thread downloadThread;

		private Stream sourceStream;

		private Stream fileStream;

		private string targetPath = string.Empty;

		/// <summary>
		/// This is static, so all download windows share one value. Each ReportProgress call
		/// overwrites it before reading it.
		/// </summary>
		private static int progressPercent;

		private System.Timers.Timer speedTimer;

		/// <summary>
		/// Kilobytes written as of the previous timer tick; this is the baseline for the next speed
		/// figure.
		/// </summary>
		private int lastKilobytes = 0;

		public Window_Download()
		{
			this.InitializeComponent();
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
		}

		public void StartDownload()
		{
			base.Topmost = true;
			this.window.Title = this.fileNameLabel.Content.ToString();
			Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
			saveFileDialog.FileName = this.fileNameLabel.Content.ToString();
			saveFileDialog.DefaultExt = StringDecoder.Decode(-1522429611);
			saveFileDialog.Filter = StringDecoder.Decode(-1522429665);
			bool? result = saveFileDialog.ShowDialog();
			if (result == true)
			{
				this.targetPath = saveFileDialog.FileName;
				this.speedTimer = new System.Timers.Timer(1000.0);
				this.speedTimer.Elapsed += this.SpeedTimer_Elapsed;
				// The timer starts disabled. The worker enables it only after the target file is
				// open, so a tick on the normal path finds fileStream assigned.
				this.speedTimer.Enabled = false;
				this.downloadThread = new Thread(new ThreadStart(this.DownloadFile));
				this.downloadThread.Start();
			}
			else
			{
				base.Topmost = false;
				base.Close();
			}
			base.Topmost = false;
		}

		private void SpeedTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			// Errors are swallowed here because the tick runs on a timer thread, and the worker
			// may close fileStream between ticks. Reading Length on a closed FileStream throws.
			try
			{
				if (this.fileStream.Length > 0L)
				{
					// Speed is the growth in whole kilobytes since the last tick, e.g. 3072 KB now
					// and 2048 KB before gives 1024 per one-second tick.
					int speed = Convert.ToInt32(this.fileStream.Length / 1024L) - this.lastKilobytes;
					this.lastKilobytes = Convert.ToInt32(this.fileStream.Length / 1024L);
					string status = speed.ToString() + StringDecoder.Decode(-1522429462);
					Window_Download.SetStatusDelegate method = new Window_Download.SetStatusDelegate(this.SetStatus);
					base.Dispatcher.Invoke(method, new object[]
					{
						status
					});
				}
			}
			catch
			{
			}
		}

		private void SetStatus(string status)
		{
			this.statusLabel.Content = status;
		}

		private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			this.DragMove();
		}

		private void MinimizeButton_Click(object sender, RoutedEventArgs e)
		{
			base.WindowState = WindowState.Minimized;
		}

		private void CloseWindow()
		{
			base.Close();
		}

		private void DownloadFile()
		{
			try
			{
				net.Http http = new net.Http();
				// The total comes from a separate size request made before the body is opened. It
				// becomes the divisor in ReportProgress.
				long length = http.FileSize(this.SourceUrl);
				WebClient webClient = new WebClient();
				webClient.Credentials = CredentialCache.DefaultNetworkCredentials;
				webClient.Proxy = null;
				this.sourceStream = webClient.OpenRead(this.SourceUrl);
				try
				{
					this.fileStream = new FileStream(this.targetPath, FileMode.Create, FileAccess.Write, FileShare.None);
					int count = 0;
					byte[] buffer = new byte[2048];
					this.cancelRequested = false;
					this.speedTimer.Enabled = true;
					while ((count = this.sourceStream.Read(buffer, 0, buffer.Length)) > 0)
					{
						this.fileStream.Write(buffer, 0, count);
						Window_Download.ReportProgressDelegate method = new Window_Download.ReportProgressDelegate(this.ReportProgress);
						// Invoke blocks the worker until the UI has updated, so each 2048-byte
						// chunk waits for one round trip to the dispatcher.
						base.Dispatcher.Invoke(method, new object[]
						{
							this.fileStream.Length,
							length
						});
						if (this.cancelRequested)
						{
							this.speedTimer.Enabled = false;
							this.speedTimer.Dispose();
							break;
						}
					}
				}
				catch
				{
					base.Dispatcher.Invoke(new Action(this.ShowError));
				}
				this.speedTimer.Enabled = false;
				this.speedTimer.Dispose();
			}
			catch
			{
				base.Dispatcher.Invoke(new Action(this.ShowError));
			}
			finally
			{
				this.cancelRequested = true;
				if (this.fileStream != null)
				{
					this.fileStream.Close();
				}
				if (this.sourceStream != null)
				{
					this.sourceStream.Close();
				}
				Window_Download.CloseDelegate method2 = new Window_Download.CloseDelegate(this.CloseWindow);
				base.Dispatcher.Invoke(method2, new object[0]);
			}
		}

		private void ShowError()
		{
			new Window_Info("Błąd pobierania pliku!").Show();
		}

		private void ReportProgress(long downloaded, long total)
		{
			// Integer division, e.g. 1536 of 4096 bytes gives 37. A total of zero throws here, and
			// the exception reaches the copy loop's catch, which reports it and ends the download.
			Window_Download.progressPercent = Convert.ToInt32(downloaded * 100L / total);
			this.progressBar.Value = (double)Window_Download.progressPercent;
			this.totalSizeLabel.Content = (total / 1024L).ToString() + StringDecoder.Decode(-1522429442);
			this.downloadedSizeLabel.Content = (downloaded / 1024L).ToString() + StringDecoder.Decode(-1522429442);
		}

		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			this.cancelRequested = true;
		}

		private void ProgressBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
		}
		private delegate void SetStatusDelegate(string status);

		private delegate void ReportProgressDelegate(long downloaded, long total);

		private delegate void CloseDelegate();
	}
}
