/*
 * Shows a message in a topmost window that fades in on load, can be dragged by its grid and closes
 * from its button.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;


namespace _BRANELIA
{
	///
	/// Interaction logic for Window_Info.xaml
	/// 
	public sealed partial class Window_Info : Window
	{
		public Window_Info(string message)
		{
			this.InitializeComponent();
			this.messageLabel.Content = message;
			// Topmost keeps the message above other non-topmost windows, including the one that
			// opened it.
			base.Topmost = true;
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			DoubleAnimation animation = new DoubleAnimation();
			animation.From = 0.0;
			animation.To = 1.0;
			animation.Duration = new Duration(TimeSpan.FromSeconds(0.5));
			Storyboard storyboard = new Storyboard();
			storyboard.Children.Add(animation);
			// The fade targets the element named by the window field; Begin(this) looks it up in
			// this window's name scope.
			Storyboard.SetTargetName(animation, this.window.Name);
			Storyboard.SetTargetProperty(animation, new PropertyPath(UIElement.OpacityProperty));
			storyboard.Begin(this);
		}

		private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			this.DragMove();
		}

		private void CloseButton_Click(object sender, RoutedEventArgs e)
		{
			base.Close();
		}
	}
}
