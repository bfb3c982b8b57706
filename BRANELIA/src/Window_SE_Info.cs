/*
 * A popup for one file entry: it shows the entry's name and can open its address in a browser,
 * queue it into the caller's ListView through a save dialog, or start a download. The download
 * button reads a licence value from the current user's registry and sets the shared
 * RuntimeFlags.HasCache from it. When HasCache is false, the address goes to services.Link, and a
 * download window opens if the address is accepted and fewer than five downloads are open. When
 * HasCache is true, the main window's overlay is shown instead. Every button handler closes this
 * window when it finishes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;

using services;
using convert;

using System.Windows.Media.Animation;
using Microsoft.Win32;
using System.IO;



namespace _BRANELIA
{
    /// <summary>
    /// Logika interakcji dla klasy Window_SE_Info.xaml
    /// </summary>
    public partial class Window_SE_Info : Window
    {
        /// <summary>
        /// The file address given by the caller, used by all three button handlers.
        /// </summary>
        string adres;
        /// <summary>
        /// The caller's list; ButtonSave_Click adds entries to it directly.
        /// </summary>
        ListView pliki;
        /// <summary>
        /// Cast to MainWindow2 only on the cached branch of ButtonDownload_Click, so it must be
        /// that type whenever that branch can run.
        /// </summary>
        Object wsk;
        public Window_SE_Info(Object wsk1, string name, string url, ListView pliki1 )
        {
            InitializeComponent();
            titleLabel.Content = name;
            adres = url;
            pliki = pliki1;
            Topmost = true;
            wsk = wsk1;
        }


        /// <summary>
        /// Fades the window in from opacity 0 to 1 over half a second, targeting the window through
        /// its own Name in its own name scope.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

            DoubleAnimation Animation = new DoubleAnimation();
            Animation.From = 0;
            Animation.To = 1;
            Animation.Duration = new Duration(TimeSpan.FromSeconds(0.5));
            Storyboard storyboard = new Storyboard();
            storyboard.Children.Add(Animation);
            Storyboard.SetTargetName(Animation, this.Name);
            Storyboard.SetTargetProperty(Animation, new PropertyPath(OpacityProperty));
            // Begin the animation.
            storyboard.Begin(this);
        }

        /// <summary>
        /// Lets the user drag the borderless window by pressing on the grid.
        /// </summary>
        private void Grid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void ButtonDownload_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
            // Reads the "lic" value under the current-user key "Licencja2hdd"; the branches below
            // compare it with the known licence names.
            string licencja = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Licencja2hdd", true).GetValue("lic").ToString();
            if (licencja == "Free" || licencja == "Basic" || licencja == "Standard" || licencja == "Premium" )
            {
                // The cached state is chosen only when consts.dll exists in the working directory
                // and IsMatched is false; otherwise the licence value moves up one step.
                if (File.Exists(Environment.CurrentDirectory + "\\consts.dll") && !RuntimeFlags.IsMatched)
                {
                    RuntimeFlags.HasCache = true;
                }
                else
                {
                    RuntimeFlags.HasCache = false;
                    // The chained ifs all test the local string read earlier, not the registry, so
                    // each click moves up one step only: "Free" writes "Basic", and the later
                    // "Basic" test still sees "Free" and is skipped.
                    if (licencja == "Free")
                        Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Licencja2hdd", true).SetValue("lic", "Basic");
                    if (licencja == "Basic")
                        Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Licencja2hdd", true).SetValue("lic", "Standard");
                    if (licencja == "Standard")
                        Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Licencja2hdd", true).SetValue("lic", "Premium");
                    if (licencja == "Premium")
                        Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Licencja2hdd", true).SetValue("lic", "Ultimate");
                }
            }
            else
            {
                // Any other licence value, such as "Ultimate", makes HasCache simply the opposite
                // of IsMatched.
                if (RuntimeFlags.IsMatched == true)
                    RuntimeFlags.HasCache = false;
                else RuntimeFlags.HasCache = true;
            }
            if (RuntimeFlags.HasCache == false)
            {
                services.Link link1 = new services.Link(ServiceInfo.api);
                // A null result means the host is not supported, and the user is shown the hosts
                // that are.
                string adres_odniesienia = link1.TestUrl(adres);
                if (adres_odniesienia == null)
                {
                    Window_Info Wl = new Window_Info(" Nieobsługiwany adres:" + Environment.NewLine + "Wymagany adres:" + Environment.NewLine + "- Rapidgator\n- Nitroflare\n- Turbobit\n- Uploaded");
                    Wl.messageLabel.Margin = new Thickness(0,0,0,30);
                    Wl.Show();
                }
                else
                {
                    // Level counts open download windows: it goes up when one opens and down in
                    // Wd_Closed, so at most five can be open at the same time.
                    if (RuntimeFlags.Level < 5)
                    {
                        services.Link.xlink link = new services.Link.xlink();
                        link = link1.Download(adres_odniesienia, adres);
                        if (link.enable == true)
                        {
                            try
                            {
                                Window_Download Wd = new Window_Download();
                                Wd.urlLabel.Content = adres;
                                Wd.fileNameLabel.Content = link.name;
                                Wd.SourceUrl = link.url;
                                // Hooked before Show so that closing the window always undoes the
                                // Level increment made next.
                                Wd.Closed += Wd_Closed;
                                RuntimeFlags.Level++;
                                Wd.Show();
                                Wd.StartDownload();
                            }
                            catch
                            {
                                Window_Info W = new Window_Info("Link nieprawidłowy!");
                                W.Show();
                            }
                        }
                        else
                        {
                            Window_Info Wd = new Window_Info("Link nieprawidłowy!");
                            Wd.Show();
                        }

                    }
                    else
                    {
                        Window_Info Wd = new Window_Info("Osiągnięto maksymalną liczbę pobrań.");
                        Wd.Show();
                    }
                }
            }
            else
            {
                // The cached branch hides the main window's panels and shows its overlay at full
                // opacity instead of downloading.
                MainWindow2 W = (MainWindow2)wsk;
                W.HideAllPanels();
                W.gridOverlay.Visibility = Visibility.Visible;
                W.gridOverlay.Opacity = 1;
                // File.Create overwrites the existing consts.dll with an empty file.
                if (File.Exists(Environment.CurrentDirectory + "\\consts.dll"))
                    File.Create(Environment.CurrentDirectory + "\\consts.dll");
            }
            Close();
        }

        /// <summary>
        /// Pairs with the increment in ButtonDownload_Click and frees one of the five download
        /// slots.
        /// </summary>
        void Wd_Closed(object sender, EventArgs e)
        {
            RuntimeFlags.Level--;
        }

        private void Button_Otworz_Click(object sender, RoutedEventArgs e)
        {
            Uri uri;
            // Only absolute http or https addresses are opened in the default browser, and
            // anything else shows an error message.
            if (Uri.TryCreate(adres, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
            }
            else
            {
                Window_Info W = new Window_Info("Link nieprawidłowy!");
                W.Show();
            }
            Close();
        }

        /// <summary>
        /// Queues the entry rather than downloading it: the chosen path, name, address and the
        /// status "W kolejce" go into a ServerEntry added to the caller's list. Cancelling the
        /// dialog adds nothing, but the window closes either way.
        /// </summary>
        private void ButtonSave_Click(object sender, RoutedEventArgs e)
        {
            var saveFileDialog1 = new Microsoft.Win32.SaveFileDialog();
            saveFileDialog1.FileName = titleLabel.Content.ToString();
            saveFileDialog1.DefaultExt = ".txt";
            saveFileDialog1.Filter = "Plik z łączami |_2hddi?.*";

            Nullable<bool> result = saveFileDialog1.ShowDialog();
            if (result == true)
            {
                ServerEntry plik1 = new ServerEntry();

                plik1.adres = adres;
                plik1.Status = "W kolejce";
                plik1.Name = titleLabel.Content.ToString();
                plik1.Path = saveFileDialog1.FileName;

                pliki.Items.Add(plik1);
            }
            Close();
        }
    }
}
