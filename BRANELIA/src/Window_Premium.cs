/*
 * Shows the Pro offer: a fixed text on how to activate is set after InitializeComponent, in a
 * borderless window the user drags by its grid and closes or minimises with its own buttons.
 */
using System.Windows;
using System.Windows.Input;

namespace _BRANELIA
{
    /// <summary>
    /// Logika interakcji dla klasy Window_Premium.xaml
    /// </summary>
    public partial class Window_Premium : Window
    {
        public Window_Premium()
        {
            InitializeComponent();
            premiumText.Text = "Wersja Pro pozwala pobierać pliki bez limitu wersji próbnej." + System.Environment.NewLine
                + "Aby ją włączyć, wpisz otrzymany kod w polu aktywacji w oknie głównym i naciśnij „Aktywuj”.";
        }

        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // DragMove works only while the left button is down, which this MouseLeftButtonDown
            // handler ensures.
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
