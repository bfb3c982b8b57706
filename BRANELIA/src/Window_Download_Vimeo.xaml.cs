/*
 * Turns a page URL into a direct media URL and downloads it to a file the user picks, showing
 * progress and a per-second speed. The save dialog opens as soon as the window loads, so SourceUrl
 * and the file-name label must be set before the window is shown. The worker fetches a page built
 * from an ID cut from SourceUrl, assembles the media URL from three values found in it, reads the
 * size, then copies the body in 2048-byte chunks. The worker ends only by setting
 * downloadFinished. The next timer tick then calls CancelButton_Click, which closes the streams,
 * aborts the worker and closes the window.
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
	/// Interaction logic for Window_Download_Vimeo.xaml
	/// 
	public sealed partial class Window_Download_Vimeo : Window
	{
		/// <summary>
		/// Set in the worker's finally block. The timer polls it to close the window, so a finished
		/// download stays open until the next tick, up to about a second.
		/// </summary>
		private bool downloadFinished = false;

		/// <summary>
		/// Tells the worker's catch block that an exception came from Cancel closing the streams,
		/// so no error message is shown for it.
		/// </summary>
		private bool cancelRequested = false;

		public string SourceUrl = string.Empty;

		private Thread downloadThread;

		private Stream sourceStream;

		private Stream fileStream;

		private string targetPath = string.Empty;

		private static int progressPercent;

		private System.Timers.Timer speedTimer;

		private int lastKilobytes = 0;

		public Window_Download_Vimeo()
		{
			this.InitializeComponent();
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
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
				this.speedTimer.Enabled = false;
				this.downloadThread = new Thread(new ThreadStart(this.DownloadFile));
				this.downloadThread.Start();
			}
			else
			{
				base.Close();
			}
		}

		private void SpeedTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			// The figure is kilobytes gained since the previous tick, e.g. 5120 KB now after 4096
			// KB shows 1024.
			int speed = Convert.ToInt32(this.fileStream.Length / 1024L) - this.lastKilobytes;
			this.lastKilobytes = Convert.ToInt32(this.fileStream.Length / 1024L);
			string status = speed.ToString() + StringDecoder.Decode(-1522429462);
			Window_Download_Vimeo.SetStatusDelegate method = new Window_Download_Vimeo.SetStatusDelegate(this.SetStatus);
			base.Dispatcher.Invoke(method, new object[]
			{
				status
			});
			// The status is updated before this check, so the last tick still shows a final speed
			// before the window closes.
			if (this.downloadFinished)
			{
				this.speedTimer.Enabled = false;
				Window_Download_Vimeo.CancelDelegate method2 = new Window_Download_Vimeo.CancelDelegate(this.CancelButton_Click);
				base.Dispatcher.Invoke(method2, new object[]
				{
					null,
					null
				});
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

		/// <summary>
		/// The Cancel button, the end-of-download path and a failed download all come here. Closing
		/// the streams that are open makes a pending Read return or fail. The finally block aborts
		/// the thread and closes the window even if closing a stream throws.
		/// </summary>
		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			this.cancelRequested = true;
			try
			{
				if (this.fileStream != null)
				{
					this.fileStream.Close();
				}
				if (this.sourceStream != null)
				{
					this.sourceStream.Close();
				}
			}
			finally
			{
				this.downloadThread.Abort();
				base.Close();
			}
		}

		private void MinimizeButton_Click(object sender, RoutedEventArgs e)
		{
			base.WindowState = WindowState.Minimized;
		}

		private void DownloadFile()
		{
			try
			{
				// The ID is the text after the first delimiter found at or beyond index 10. If
				// none is found, IndexOf gives -1, so Substring(0) uses the whole URL.
				string videoId = this.SourceUrl.Substring(this.SourceUrl.IndexOf(StringDecoder.Decode(-1522429515), 10) + 1);
				string requestUriString = StringDecoder.Decode(-1522429507) + videoId;
				WebRequest webRequest = WebRequest.Create(requestUriString);
				webRequest.Credentials = CredentialCache.DefaultCredentials;
				HttpWebResponse httpWebResponse = (HttpWebResponse)webRequest.GetResponse();
				Stream responseStream = httpWebResponse.GetResponseStream();
				StreamReader streamReader = new StreamReader(responseStream);
				string page = streamReader.ReadToEnd();
				streamReader.Close();
				httpWebResponse.Close();
				// Each value is cut out with a fixed offset: start lies 19 characters past where
				// the first marker begins, and the value runs up to the next end marker after it.
				int start = page.IndexOf(StringDecoder.Decode(-1522429843)) + 19;
				int end = page.IndexOf(StringDecoder.Decode(-1522429881), start);
				int length = end - start;
				string videoUrl = StringDecoder.Decode(-1522429864) + videoId + StringDecoder.Decode(-1522429515) + page.Substring(start, length);
				start = page.IndexOf(StringDecoder.Decode(-1522429944)) + 27;
				end = page.IndexOf(StringDecoder.Decode(-1522429718), start);
				length = end - start;
				videoUrl = videoUrl + StringDecoder.Decode(-1522429515) + page.Substring(start, length);
				start = page.IndexOf(StringDecoder.Decode(-1522429737)) + 6;
				end = page.IndexOf(StringDecoder.Decode(-1522429734), start);
				length = end - start;
				// The third value is compared with one fixed string to choose between two suffixes
				// for the media URL.
				if (page.Substring(start, length) == StringDecoder.Decode(-1522429784))
				{
					videoUrl += StringDecoder.Decode(-1522429776);
				}
				else
				{
					videoUrl += StringDecoder.Decode(-1522429817);
				}
				this.SourceUrl = videoUrl;
				WebClient webClient = new WebClient();
				// This request only reads ContentLength for the progress total. The response is
				// closed and the request aborted before WebClient opens the body again.
				webRequest = (HttpWebRequest)WebRequest.Create(this.SourceUrl);
				webRequest.Timeout = 100000;
				webRequest.Credentials = CredentialCache.DefaultCredentials;
				httpWebResponse = (HttpWebResponse)webRequest.GetResponse();
				long contentLength = httpWebResponse.ContentLength;
				httpWebResponse.Close();
				webRequest.Abort();
				webRequest.Headers.Clear();
				this.sourceStream = webClient.OpenRead(this.SourceUrl);
				this.fileStream = new FileStream(this.targetPath, FileMode.Create, FileAccess.Write, FileShare.None);
				int count = 0;
				byte[] buffer = new byte[2048];
				this.speedTimer.Enabled = true;
				// The loop has no cancel check. Cancel stops it from outside, by closing the
				// streams and aborting the thread.
				while ((count = this.sourceStream.Read(buffer, 0, buffer.Length)) > 0)
				{
					this.fileStream.Write(buffer, 0, count);
					Window_Download_Vimeo.ReportProgressDelegate method = new Window_Download_Vimeo.ReportProgressDelegate(this.ReportProgress);
					base.Dispatcher.Invoke(method, new object[]
					{
						this.fileStream.Length,
						contentLength
					});
				}
			}
			catch
			{
				// A failure that Cancel did not cause is reported, and the window closes through
				// the Cancel path.
				if (!this.cancelRequested)
				{
					this.speedTimer.Enabled = false;
					base.Dispatcher.BeginInvoke(new Action(this.ShowError));
				}
			}
			finally
			{
				this.downloadFinished = true;
			}
		}

		private void ShowError()
		{
			// After the message, the window closes through the Cancel path, because the catch
			// block disabled the timer and the timer will not close it.
			new Window_Info("Błąd pobierania pliku!").Show();
			this.CancelButton_Click(null, null);
		}

		private void ReportProgress(long downloaded, long total)
		{
			// Integer percent, e.g. 2048 of 8192 bytes gives 25.
			Window_Download_Vimeo.progressPercent = Convert.ToInt32(downloaded * 100L / total);
			this.progressBar.Value = (double)Window_Download_Vimeo.progressPercent;
			this.totalSizeLabel.Content = (total / 1024L).ToString() + StringDecoder.Decode(-1522429442);
			this.downloadedSizeLabel.Content = (downloaded / 1024L).ToString() + StringDecoder.Decode(-1522429442);
		}
		private delegate void CancelDelegate(object sender, RoutedEventArgs e);

		private delegate void SetStatusDelegate(string status);

		private delegate void ReportProgressDelegate(long downloaded, long total);
	}
}
