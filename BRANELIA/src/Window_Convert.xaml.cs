/*
 * Lets the user pick a media file and runs one of eleven conversions on it on a worker thread; the
 * type given to the constructor chooses which. The creator must call StartConversion after
 * construction. For types 8–10 it must set Resolution first, because the worker reads it when it
 * builds the Pro converter. StartConversion fills the labels from the chosen file and starts
 * RunConversion. When the converter call returns, the worker hands CloseWindow to the UI thread,
 * so the window closes itself. Cancelling the file dialog closes the window at once.
 */
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using services;


namespace _BRANELIA
{
	///
	/// Interaction logic for Window_Convert.xaml
	/// 
	public sealed partial class Window_Convert : Window
	{
		/// <summary>
		/// This holds the worker that runs RunConversion. Nothing in this class joins or stops it.
		/// </summary>
		private Thread conversionThread;

		public string Resolution = string.Empty;

		/// <summary>
		/// Kept as a field because the worker thread reads FileName from it after StartConversion
		/// has returned.
		/// </summary>
		private OpenFileDialog openFileDialog;

		private int conversionType;

		/// <summary>
		/// The type chooses both the label shown and the converter run. 0–4 are basic video, 5–7
		/// basic audio, and 8–10 the Pro video converter, which also reads Resolution. Any other
		/// value shows no format and converts nothing, but the window still closes.
		/// </summary>
		public Window_Convert(int type)
		{
			this.conversionType = type;
			this.InitializeComponent();
		}

		public void StartConversion()
		{
			this.openFileDialog = new OpenFileDialog();
			this.openFileDialog.DefaultExt = StringDecoder.Decode(-1522429611);
			this.openFileDialog.Filter = StringDecoder.Decode(-1522426078);
			bool? result = this.openFileDialog.ShowDialog();
			if (result == true)
			{
				this.fileNameLabel.Content = this.openFileDialog.SafeFileName;
				base.Title = this.openFileDialog.FileName;
				// The extension shown is the last four characters of the full path, e.g. clip.mp4
				// gives .mp4 and clip.mpeg gives mpeg.
				this.extensionLabel.Content = this.openFileDialog.FileName.Substring(this.openFileDialog.FileName.Length - 4, 4);
				// Types 8, 9 and 10 show the same labels as 0, 3 and 4, matching the AVI, MP4 and
				// WMV methods they call on the Pro converter.
				switch (this.conversionType)
				{
				case 0:
					this.formatLabel.Content = StringDecoder.Decode(-1522426148);
					break;
				case 1:
					this.formatLabel.Content = StringDecoder.Decode(-1522426115);
					break;
				case 2:
					this.formatLabel.Content = StringDecoder.Decode(-1522426177);
					break;
				case 3:
					this.formatLabel.Content = StringDecoder.Decode(-1522426198);
					break;
				case 4:
					this.formatLabel.Content = StringDecoder.Decode(-1522426165);
					break;
				case 5:
					this.formatLabel.Content = StringDecoder.Decode(-1522426170);
					break;
				case 6:
					this.formatLabel.Content = StringDecoder.Decode(-1522429601);
					break;
				case 7:
					this.formatLabel.Content = StringDecoder.Decode(-1522429664);
					break;
				case 8:
					this.formatLabel.Content = StringDecoder.Decode(-1522426148);
					break;
				case 9:
					this.formatLabel.Content = StringDecoder.Decode(-1522426198);
					break;
				case 10:
					this.formatLabel.Content = StringDecoder.Decode(-1522426165);
					break;
				}
				// The conversion runs off the UI thread so the window stays responsive. This is a
				// foreground thread, so the process stays alive until it ends.
				this.conversionThread = new Thread(new ThreadStart(this.RunConversion));
				this.conversionThread.Start();
			}
			else
			{
				base.Close();
			}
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

		private void RunConversion()
		{
			// Every converter gets the same first argument and a path under the application's
			// startup folder. Only the class and method differ per type, and the Pro converter
			// also takes Resolution.
			switch (this.conversionType)
			{
			case 0:
			{
				new convert.Basic.Video(StringDecoder.Decode(-1522427316), System.Windows.Forms.Application.StartupPath + StringDecoder.Decode(-1522425937)).ConvertToAvi(this.openFileDialog.FileName);
				break;
			}
			case 1:
			{
				new convert.Basic.Video(StringDecoder.Decode(-1522427316), System.Windows.Forms.Application.StartupPath + StringDecoder.Decode(-1522425937)).ConvertToFlv(this.openFileDialog.FileName);
				break;
			}
			case 2:
			{
				new convert.Basic.Video(StringDecoder.Decode(-1522427316), System.Windows.Forms.Application.StartupPath + StringDecoder.Decode(-1522425937)).ConvertToMov(this.openFileDialog.FileName);
				break;
			}
			case 3:
			{
				new convert.Basic.Video(StringDecoder.Decode(-1522427316), System.Windows.Forms.Application.StartupPath + StringDecoder.Decode(-1522425937)).ConvertToMp4(this.openFileDialog.FileName);
				break;
			}
			case 4:
			{
				new convert.Basic.Video(StringDecoder.Decode(-1522427316), System.Windows.Forms.Application.StartupPath + StringDecoder.Decode(-1522425937)).ConvertToWmv(this.openFileDialog.FileName);
				break;
			}
			case 5:
			{
				new convert.Basic.Audio(StringDecoder.Decode(-1522427316), System.Windows.Forms.Application.StartupPath + StringDecoder.Decode(-1522425937)).ConvertToMp3(this.openFileDialog.FileName);
				break;
			}
			case 6:
			{
				new convert.Basic.Audio(StringDecoder.Decode(-1522427316), System.Windows.Forms.Application.StartupPath + StringDecoder.Decode(-1522425937)).ConvertToWma(this.openFileDialog.FileName);
				break;
			}
			case 7:
			{
				new convert.Basic.Audio(StringDecoder.Decode(-1522427316), System.Windows.Forms.Application.StartupPath + StringDecoder.Decode(-1522425937)).ConvertToWav(this.openFileDialog.FileName);
				break;
			}
			case 8:
			{
				new convert.Pro.Video(StringDecoder.Decode(-1522427316), System.Windows.Forms.Application.StartupPath + StringDecoder.Decode(-1522425937), this.Resolution).ConvertToAvi(this.openFileDialog.FileName);
				break;
			}
			case 9:
			{
				new convert.Pro.Video(StringDecoder.Decode(-1522427316), System.Windows.Forms.Application.StartupPath + StringDecoder.Decode(-1522425937), this.Resolution).ConvertToMp4(this.openFileDialog.FileName);
				break;
			}
			case 10:
			{
				new convert.Pro.Video(StringDecoder.Decode(-1522427316), System.Windows.Forms.Application.StartupPath + StringDecoder.Decode(-1522425937), this.Resolution).ConvertToWmv(this.openFileDialog.FileName);
				break;
			}
			}
			// Close must run on the thread that owns the window, so the worker hands it to the
			// dispatcher. Invoke blocks the worker until the window has closed.
			Window_Convert.CompleteDelegate method = delegate()
			{
				this.CloseWindow();
			};
			base.Dispatcher.Invoke(method, new object[0]);
		}
		private delegate void CompleteDelegate();
	}
}
