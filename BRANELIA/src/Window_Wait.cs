/*
 * A topmost window that shows the message text passed to its constructor; its Loaded handler does
 * nothing.
 */
using System.Windows;
using System.Windows.Controls;

namespace _BRANELIA
{
    /// <summary>
    /// Logika interakcji dla klasy Window_Wait.xaml
    /// </summary>
    public partial class Window_Wait : Window
    {
        public Window_Wait(string tekst)
        {
            InitializeComponent();
            messageLabel.Content = tekst;
            Topmost = true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }

    }
}
