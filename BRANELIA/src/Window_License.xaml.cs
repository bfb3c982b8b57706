/*
 * Displays the text held in _2hddv4.License.license in a draggable window that can be minimized.
 * The Accept and Close buttons both just close the window.
 */
using System.Windows;
using System.Windows.Input;


namespace _BRANELIA
{
	///
	/// Interaction logic for Window_License.xaml
	/// 
	public sealed partial class Window_License : Window
	{
		public Window_License()
		{
			this.InitializeComponent();
			// The text is set once, in the constructor, so later changes to the source do not
			// appear.
			this.licenseTextBlock.Text = _2hddv4.License.license;
		}

		private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			this.DragMove();
		}

		private void AcceptButton_Click(object sender, RoutedEventArgs e)
		{
			base.Close();
		}

		private void MinimizeButton_Click(object sender, RoutedEventArgs e)
		{
			base.WindowState = WindowState.Minimized;
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
		}

		private void CloseButton_Click(object sender, RoutedEventArgs e)
		{
			base.Close();
		}
	}
}
