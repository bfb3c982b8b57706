/*
 * A draggable window that shows the text in ServiceInfo.services_list and has buttons to close it
 * and to minimize it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using services;

namespace _BRANELIA
{
    /// <summary>
    /// Logika interakcji dla klasy Window_Services_List.xaml
    /// </summary>
    public partial class Window_Services_List : Window
    {
        public Window_Services_List()
        {
            InitializeComponent();
            // Filled once when the window is built, so later changes to services_list are not
            // shown while it is open.
            servicesText.Text = ServiceInfo.services_list;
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
