/*
 * Takes a URL from the user, checks it with Link.TestUrl, asks where to save it and appends a
 * ServerEntry for it to the ListView passed in by the creator. The window fades in on load and can
 * be dragged by its grid. It closes after every Add attempt: accepted, rejected or with the save
 * dialog cancelled.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Win32;
using services;


namespace _BRANELIA
{
	///
	/// Interaction logic for Window_AddList.xaml
	/// 
	public sealed partial class Window_AddList : System.Windows.Window
	{
		/// <summary>
		/// This is the caller's own list. Entries are added to it directly, so the owner sees them
		/// without any return value.
		/// </summary>
		private ListView targetList;

		public Window_AddList(ListView list)
		{
			this.InitializeComponent();
			this.targetList = list;
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			DoubleAnimation animation = new DoubleAnimation();
			animation.From = 0.0;
			animation.To = 1.0;
			animation.Duration = new Duration(TimeSpan.FromSeconds(0.5));
			Storyboard storyboard = new Storyboard();
			storyboard.Children.Add(animation);
			// The animation is bound by name, so Begin(this) resolves RootWindow through this
			// window's name scope.
			Storyboard.SetTargetName(animation, this.RootWindow.Name);
			Storyboard.SetTargetProperty(animation, new PropertyPath(UIElement.OpacityProperty));
			storyboard.Begin(this);
		}

		private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			this.DragMove();
		}

		private void AddButton_Click(object sender, RoutedEventArgs e)
		{
			string url = this.UrlTextBox.Text.Trim();
			Link link = new Link(StringDecoder.Decode(-1522427316));
			// A null result rejects the URL and shows an info window instead. A non-null result is
			// also passed to FileName to build the suggested file name.
			if (link.TestUrl(url) != null)
			{
				string fileName = link.FileName(link.TestUrl(url), url);
				Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
				saveFileDialog.FileName = fileName;
				bool? result = saveFileDialog.ShowDialog();
				if (result == true)
				{
					ServerEntry item = new ServerEntry();
					item.adres = url;
					item.Status = StringDecoder.Decode(-1522426683);
					item.Name = fileName;
					item.Path = saveFileDialog.FileName;
					this.targetList.Items.Add(item);
				}
			}
			else
			{
				Window_Info infoWindow = new Window_Info(StringDecoder.Decode(-1522426725));
				infoWindow.Show();
			}
			base.Close();
		}

		private void CloseButton_Click(object sender, RoutedEventArgs e)
		{
			base.Close();
		}
	}
}
