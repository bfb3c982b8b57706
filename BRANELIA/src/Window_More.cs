/*
 * Shows the about window: its text is built once from Info.version and the host part of Info.www,
 * and the borderless window is dragged, closed and minimised by its own handlers.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace _BRANELIA
{
    /// <summary>
    /// Logika interakcji dla klasy Window_More.xaml
    /// </summary>
    public partial class Window_More : Window
    {
        public Window_More()
        {
            InitializeComponent();
            moreText.Text = "BRANELIA" + Environment.NewLine
                + "Wersja: " + _2hddv4.Info.version + Environment.NewLine
                + "Strona: " + new Uri(_2hddv4.Info.www).GetLeftPart(UriPartial.Authority);
        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void min_Click(object sender, RoutedEventArgs e)
        {
            WindowState = WindowState.Minimized;
        }

    }
}
