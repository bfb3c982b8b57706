/*
 * Code-behind for the main window of a downloader and media converter. It switches among four
 * panels (home, download, search, convert), and shows gridOverlay instead whenever
 * RuntimeFlags.HasCache is true. ProcessDownloadRequest sets HasCache from a registry value and
 * the proversion.dat file, then resolves the URL in txtUrl through Link and opens a download
 * window, with RuntimeFlags.Level counting the windows that are open. Two queues are run on
 * background threads: se_run for lstDownloadQueue and convert_list for lstConvertQueue. Each takes
 * a snapshot of its list through the Dispatcher, handles only entries still marked "oczekiwanie",
 * posts status back to the UI thread, and finally clears its busy flag, which StartLink and
 * ConvertList check before starting another run.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Timers;
using _2hddi;
using Microsoft.Win32;
using convert;
using System.Linq;
using System.IO;
using System.Threading;
using services;
using System.Net;
using System;
using System.ComponentModel;
using net;
using System.Diagnostics;

namespace _BRANELIA
{
    /// <summary>
    /// Logika interakcji dla klasy Window_BRANELIA.xaml
    /// </summary>
    public sealed partial class MainWindow2 : Window
    {
        //PROGRAM WŁASCIWY BRANELIA

        System.Timers.Timer Check;
        /// <summary>
        /// True while the download-queue thread runs; StartLink sets it on the UI thread and
        /// se_thread_end clears it, also on the UI thread through Dispatcher.Invoke.
        /// </summary>
        bool _is_work_se = false;
        /// <summary>
        /// Counterpart of _is_work_se for the conversion queue, set in ConvertList and cleared by
        /// convert_thread_end.
        /// </summary>
        bool _is_work_convert = false;

        /// <summary>
        /// Builds the window, starts the Check timer, fills the labels and the search-type list,
        /// runs the startup update check and finally handles an "input" command-line argument.
        /// </summary>
        public MainWindow2()
        {
            InitializeComponent();        


            // The timer raises Elapsed every 10 ms on a thread-pool thread; its handler
            // SerWin_Check has an empty body.
            Check = new System.Timers.Timer(10);
            Check.Elapsed += new ElapsedEventHandler(SerWin_Check);
            Check.Enabled = true;

            // SERWISY---------------------------

            ServicePointManager.DefaultConnectionLimit = 6;

            // pokaż informacje o wersj programu
            lblVersion.Content = _2hddv4.Info.version;

            // services.ServiceInfo.services_count is shown as is in lblServicesCount.
            lblServicesCount.Content = services.ServiceInfo.services_count;

            //wypelnij olisty typów szukania------------------

            TransitSearch.SearchProvider serv = new TransitSearch.SearchProvider();

            // Only the search types are loaded here; cmbSource is filled later for the chosen type
            // in cb_typ_se_list_DropDownClosed.
            foreach (string nazwa in serv.TypList())
            {
                cmbType.Items.Add(nazwa);
            }

            //AKTUALIZACJA---------------------

            UpdateChecker updateChecker = new UpdateChecker();

            // bt_update_Click makes the same call with true as the second argument, so the startup
            // check and the manual check differ only in that flag.
            updateChecker.CheckForUpdate(ownerWindow, false);

            //----------------------------------------

            //STARTUP ARGS-------------------------------

            string[] args = System.Environment.GetCommandLineArgs();


            // args[0] is the program path, so at least two user arguments are needed; for example
            // "input abc{plus}1" puts "abc+1" into txtUrl and starts the download at once.
            if (args.Length > 2)
            {
                //input
                if (args[1].Trim() == "input")
                {
                    //podstaw link
                    txtUrl.Text = args[2].Trim().Replace("{plus}", "+");

                    // ProcessDownloadRequest uses neither of its arguments, so calling it with
                    // nulls behaves like a button click.
                    ProcessDownloadRequest(null, null);

                }

            }
            
             
        }

        //tu pokazuje co gdzie i jak --------------------
        private void Check_Services_Http(object sender, RoutedEventArgs e)
        {
            //sprawdz serwisy w tle
            Thread t = new Thread(worker);
            // The HTTP fetch runs on its own thread so the window stays responsive; the home panel
            // is shown right away, before the status text arrives.
            t.Start();

            BtHome_Clicked(null, null);
            //---------

        }

        /// <summary>
        /// Thread body: fetches the text at _2hddv4.Info.www and puts it into txtStatus; any
        /// exception is replaced by a no-connection message.
        /// </summary>
        private void worker()
        {
            try
            {
                net.Http http = new net.Http();

                string Result = http.SourceFromHttp(_2hddv4.Info.www);

                // txtStatus belongs to the UI thread, so the update goes through
                // Dispatcher.Invoke, which blocks this thread until UpdateTextBox has run.
                Dispatcher.Invoke(new SetTextCallback(this.UpdateTextBox), new object[] { Result });

            }
            catch
            {
                Dispatcher.Invoke(new SetTextCallback(this.UpdateTextBox), new object[] { "Brak połączenia z Internetem." });
            }

        }

        /// <summary>
        /// Runs on the UI thread as the target of the SetTextCallback delegate.
        /// </summary>
        private void UpdateTextBox(string input)
        {
            txtStatus.Text = input;
           
        }

        //----------------DRAG & SHOW--------------------
        private void dragMove(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }
        //----------------CLOSE CLICK--------------------
        private void Close_Click(object sender, RoutedEventArgs e)
        {
            // Environment.Exit ends the whole process at once, which also stops any download or
            // conversion thread that is still running.
            Environment.Exit(0);
        }
        //----------------MIN CLICK----------------------
        private void Min_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = System.Windows.WindowState.Minimized;
        }
        //--------------------------------------------------
        //--ROZSZERZENIA-----------------------------------

        public void HideAllPanels()// schowaj wszystkie widoki
        {
            // Each panel is hidden both by Opacity 0 and by Visibility.Hidden, and callers restore
            // both values; gridOverlay is not touched here, so once it is shown it stays visible.
            gridHome.Opacity = 0;
            gridDownload.Opacity = 0;
            gridSearch.Opacity = 0;
            gridConvert.Opacity = 0;

            gridHome.Visibility = System.Windows.Visibility.Hidden;
            gridDownload.Visibility = System.Windows.Visibility.Hidden;
            gridSearch.Visibility = System.Windows.Visibility.Hidden;
            gridConvert.Visibility = System.Windows.Visibility.Hidden;

        }
        //---------------------------------------------
        //-BUTTONS EVENTS--------------------------------
        private void BtHome_Clicked(object sender, RoutedEventArgs re)
        {
            // The four panel buttons share one pattern: with HasCache false they show their own
            // grid, otherwise every panel is hidden and only gridOverlay is shown.
            if (RuntimeFlags.HasCache == false)
            {
                HideAllPanels();

                gridHome.Opacity = 1;
                gridHome.Visibility = System.Windows.Visibility.Visible;
            }
            else //pokaż info, że nie ma dostępu do tej usługi
            {
                HideAllPanels();

                gridOverlay.Opacity = 1;
                gridOverlay.Visibility = System.Windows.Visibility.Visible;

            }
        }

        /// <summary>
        /// Same gate as BtHome_Clicked, showing gridDownload.
        /// </summary>
        private void BtDownload_Clicked(object sender, RoutedEventArgs re)
        {
            if (RuntimeFlags.HasCache == false)
            {
                HideAllPanels();

                gridDownload.Opacity = 1;
                gridDownload.Visibility = System.Windows.Visibility.Visible;
            }
            else //pokaż info, że nie ma dostępu do tej usługi
            {
                HideAllPanels();

                gridOverlay.Opacity = 1;
                gridOverlay.Visibility = System.Windows.Visibility.Visible;

            }
            
        }

        

        /// <summary>
        /// Same gate, showing the conversion panel gridConvert.
        /// </summary>
        private void BtE_Clicked(object sender, RoutedEventArgs re)
        {
            if (RuntimeFlags.HasCache == false)
            {
                HideAllPanels();

                gridConvert.Opacity = 1;
                gridConvert.Visibility = System.Windows.Visibility.Visible;
            }
            else //pokaż info, że nie ma dostępu do tej usługi
            {
                HideAllPanels();

                gridOverlay.Opacity = 1;
                gridOverlay.Visibility = System.Windows.Visibility.Visible;

            }
        }

        /// <summary>
        /// Same gate, showing the search panel gridSearch.
        /// </summary>
        private void BtServices_Clicked(object sender, RoutedEventArgs re)
        {
            
            
            if (RuntimeFlags.HasCache == false)
            {
                HideAllPanels();
                gridSearch.Opacity = 1;
                gridSearch.Visibility = System.Windows.Visibility.Visible;
            }
            else //pokaż info, że nie ma dostępu do tej usługi
            {
                HideAllPanels();

                gridOverlay.Opacity = 1;
                gridOverlay.Visibility = System.Windows.Visibility.Visible;

            }
        }

       

        /// <summary>
        /// Elapsed handler of the 10 ms Check timer; it runs on a thread-pool thread, so any code
        /// added here must use the Dispatcher to touch controls.
        /// </summary>
        private void SerWin_Check(object sender, ElapsedEventArgs e)
        {
            
        }

        /// <summary>
        /// Works in two phases: first it derives RuntimeFlags.HasCache from the registry value and
        /// proversion.dat, then, only if HasCache is false, it starts a download for txtUrl;
        /// otherwise it shows the overlay.
        /// </summary>
        public void ProcessDownloadRequest(object sender, RoutedEventArgs e)
        {
            

            // The subkey must exist and hold a "license" value: OpenSubKey returns null for a
            // missing key and GetValue returns null for a missing value, and either case throws
            // here.
            string reg = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Internet Explorer\\branelia", true).GetValue("license").ToString();

            // These four values form a chain of states that the else branch below advances; any
            // other value goes to the IsMatched test further down.
            if (reg == "none" || reg == "false" || reg == "fatal" || reg == "0")
            {
               


                //sprawdz plik
                if (File.Exists(Environment.CurrentDirectory + "\\proversion.dat") && !RuntimeFlags.IsMatched)
                {
                    // The file is present and IsMatched is false, so the service is switched off.
                    RuntimeFlags.HasCache = true;
                }
                else
                {
                        // Each call moves the value one step, none → false → fatal → 0 →
                        // branelia_error. Only one of the four ifs fires, because they test the
                        // local reg read earlier. Starting from "none", four calls leave
                        // "branelia_error", which then falls into the outer else branch.
                        RuntimeFlags.HasCache = false;

                        if(reg=="none")
                        {
                            Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Internet Explorer\\branelia", true).SetValue("license", "false");
                        }

                        if (reg == "false")
                        {
                            Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Internet Explorer\\branelia", true).SetValue("license", "fatal");
                        }

                        if (reg == "fatal")
                        {
                            Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Internet Explorer\\branelia", true).SetValue("license", "0");
                        }

                        if (reg == "0")
                        {
                            Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Internet Explorer\\branelia", true).SetValue("license", "branelia_error");
                        }

                }
                
            }
            else
            {

                // For any value outside the chain, HasCache is simply the inverse of IsMatched.
                if (RuntimeFlags.IsMatched)
                {
                    RuntimeFlags.HasCache = false;
                }
                else
                {
                    RuntimeFlags.HasCache = true;
                }
            }


            // Past this point HasCache decides everything: false runs the download path, true
            // hides the panels and shows the overlay.
            if (RuntimeFlags.HasCache == false)
            {
                // IndexOf returns -1 when "/file/" is absent, so only URLs with "/file/" after
                // position 1000 open Window_Download_Vimeo; all others go through Link.
                int fileIndex = txtUrl.Text.IndexOf("/file/");

                if (fileIndex > 1000)
                {
                    Window_Download_Vimeo download = new Window_Download_Vimeo();
                    download.SourceUrl = txtUrl.Text;
                    download.Show();
                }
                else
                {
                    // TestUrl returns null for an address it cannot handle; otherwise its result
                    // is passed to Download together with the original text.
                    Link link = new Link("not");
                    string source = link.TestUrl(txtUrl.Text);


                    if (source != null)
                    {
                        // Level counts open Window_Download windows. It rises before Show and
                        // falls in win_Closed, so levels 0 to 4 allow one more and at most five
                        // are open at once.
                        if (RuntimeFlags.Level < 5)
                        {
                            Link.xlink download = link.Download(source, txtUrl.Text);

                            if (download.enable)
                            {
                                Window_Download win = new Window_Download();
                                win.urlLabel.Content = txtUrl.Text;
                                win.fileNameLabel.Content = download.name;
                                win.SourceUrl = download.url;
                                // Closed is subscribed before the window is shown, so each window
                                // that raised Level lowers it again when it closes.
                                win.Closed += new EventHandler(win_Closed);
                                RuntimeFlags.Level += 1;
                                win.Show();
                                // The transfer starts only after the window is on screen.
                                win.StartDownload();
                            }
                            else
                            {
                                Window_Info win = new Window_Info("Nie można pobrać pliku.");
                                win.Show();
                            }
                        }
                        else
                        {
                            Window_Info win = new Window_Info("Osiągnięto maksymalną liczbę jednoczesnych pobierań");
                            win.Show();
                        }
                    }
                    else
                    {
                        // The message is three decoded lines joined by newlines, and the bottom
                        // margin of 30 leaves room for them in the info window.
                        Window_Info win = new Window_Info(StringDecoder.Decode(-1522427309) + Environment.NewLine
                            + StringDecoder.Decode(-1522427368) + Environment.NewLine
                            + StringDecoder.Decode(-1522427173));
                        win.messageLabel.Margin = new Thickness(0, 0, 0, 30);
                        win.Show();
                    }
                }

            }
            else
            {
                //system wyłaczony
                HideAllPanels();

                // The overlay replaces the panels while the service is off.
                gridOverlay.Visibility = System.Windows.Visibility.Visible;
                gridOverlay.Opacity = 1;

                // File.Create overwrites an existing file with an empty one, and Close releases
                // the handle it returns; a missing file is left missing.
                if (File.Exists(Environment.CurrentDirectory + "\\proversion.dat"))
                {
                    File.Create(Environment.CurrentDirectory + "\\proversion.dat").Close();
                    
                }

                
            }

          
        }

        /// <summary>
        /// Pairs with the Level += 1 in ProcessDownloadRequest.
        /// </summary>
        void win_Closed(object sender, EventArgs e)
        {
            RuntimeFlags.Level -= 1;
        }

        /// <summary>
        /// Opens a single conversion window for the selected format index. A resolution is passed
        /// only for indices above 7, the ones convert_list sends to convert.Pro, and only when the
        /// choice is not "oryginał".
        /// </summary>
        private void bt_list_e_Click(object sender, RoutedEventArgs e)
        {
            Window_Convert windows_convert = new Window_Convert(cmbFormat.SelectedIndex);
            

            //wyciągnij dane wymiaru
            
            if (cmbFormat.SelectedIndex > 7 && cmbResolution.Text != "oryginał")
            {


                if (cmbResolution.Text == "user")
                {
                    // With "user", the width and height boxes are joined, so 1280 and 720 give
                    // "1280x720".
                    windows_convert.Resolution = txtWidth.Text.Trim() + "x" + txtHeight.Text.Trim();
                }
                else
                {

                    windows_convert.Resolution = cmbResolution.Text.Trim();
                }
            }

            // StartConversion is called after Show, so the window is visible when the work begins.
            windows_convert.Show();
            windows_convert.StartConversion();

        }

        private void bt_funtion_9_Click(object sender, RoutedEventArgs e)
        {
            Window_License license = new Window_License();
            license.Show();
        }

        private void bt_website_Click(object sender, RoutedEventArgs e)
        {
           System.Diagnostics.Process.Start("http://www.portal.example");
        }

        private void bt_list_se_Click(object sender, RoutedEventArgs e)
        {
            Window_Services_List win_services_list = new Window_Services_List();
            win_services_list.Show();
        }

        private void bt_update_Click(object sender, RoutedEventArgs e)
        {
            UpdateChecker updateChecker = new UpdateChecker();

            // A manual update check; the startup check in the constructor passes false.
            updateChecker.CheckForUpdate(ownerWindow, true);
            
        }

        private void bt_more_Click(object sender, RoutedEventArgs e)
        {
            Window_More win_more = new Window_More();
            win_more.Show();
        }

        private void bt_se_Click(object sender, RoutedEventArgs e)
        {
            // All three search inputs must be non-blank, otherwise only a warning window appears.
            if (cmbType.Text.Trim() != string.Empty
                && cmbSource.Text.Trim() != string.Empty
                && txtQuery.Text.Trim() != string.Empty)
            {

                Window_Wait win = new Window_Wait("Szukam...");
                win.Show();
                win.Topmost = true;
                // Invoking an empty delegate at Render priority lets pending render work run, so
                // "Szukam..." is drawn before the synchronous search blocks the UI thread.
                win.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, new Action(delegate { }));

                lstResults.Items.Clear();

                TransitSearch.SearchProvider serv = new TransitSearch.SearchProvider();

                // Szukaj fills lstResults directly on the UI thread, and the wait window is closed
                // only after it returns.
                serv.Szukaj(lstResults, cmbType.Text, cmbSource.Text, txtQuery.Text);

                win.Close();
            }
            else
            {
                Window_Info win = new Window_Info("Brak warunków wyszukiwania!");
                win.Topmost = true;
                win.Show();
            }
        }

        /// <summary>
        /// Clears the query and the results, but leaves the type and source choices as they are.
        /// </summary>
        private void bt_se_clean_Click(object sender, RoutedEventArgs e)
        {
            txtQuery.Clear();
            lstResults.Items.Clear();
        }

        /// <summary>
        /// Empty handler; double-click is what opens a result.
        /// </summary>
        private void lv_search_se_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// The source list depends on the chosen type, so it is cleared and refilled each time the
        /// type drop-down closes.
        /// </summary>
        private void cb_typ_se_list_DropDownClosed(object sender, EventArgs e)
        {
            TransitSearch.SearchProvider serv = new TransitSearch.SearchProvider();
            cmbSource.Items.Clear();

            foreach (string nazwa in serv.WebList(cmbType.Text))
            {
                cmbSource.Items.Add(nazwa);
            }

        }

        private void lv_search_se_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // SelectedIndex is -1 with no selection, so a double-click on empty space does
            // nothing.
            if (lstResults.SelectedIndex >= 0)
            {
                // Items in lstResults are expected to be TransitSearch.Add; the cast throws for
                // anything else.
                TransitSearch.Add se_add = (TransitSearch.Add)lstResults.Items.GetItemAt(lstResults.SelectedIndex);

                // The download queue list is handed to the info window together with the entry's
                // name and address.
                Window_SE_Info win = new Window_SE_Info(ownerWindow, se_add.Nazwa, se_add.Adres, lstDownloadQueue);
                win.Topmost = true;
                win.Show();
            }
        }

        private void CleanList(object sender, RoutedEventArgs e)
        {
            // Removing entries while se_run is working is allowed: its Contains check skips
            // entries that are no longer listed.
            lstDownloadQueue.Items.Clear();
        }

        private void AddList(object sender, RoutedEventArgs e)
        {
            // The add window receives lstDownloadQueue itself.
            Window_AddList win_add = new Window_AddList(lstDownloadQueue);
            win_add.Show();
        }

        /// <summary>
        /// Reads a .2dd list with one entry per line, the "name|address" format written by
        /// SaveList. For each entry it asks for a target path, and cancelling that dialog skips the
        /// entry.
        /// </summary>
        private void ImportList(object sender, RoutedEventArgs e)
        {
            //Wysietlij oknio dialogowe
            Microsoft.Win32.OpenFileDialog dlg = new OpenFileDialog();

            dlg.DefaultExt = ".2dd"; // Default file extension
            dlg.Filter = "BRANELIA Files (.2dd)|*.2dd"; // Filter files by extension

            Nullable<bool> result = dlg.ShowDialog();

            if (result == true)
            {
                StreamReader sr = new StreamReader(dlg.FileName);

                string text = sr.ReadToEnd();

                sr.Close();

                // Splitting on the characters '\r' and '\n' separately leaves an empty string
                // between them; "a|x\r\nb|y" gives "a|x", "", "b|y", and the blank check below
                // drops the empties.
                string[] text_split = text.Split("\r\n".ToCharArray());

                for (int i = 0; i < text_split.Count(); i++)
                {
                    if (text_split[i].Trim() != string.Empty)
                    {
                        string[] infos = text_split[i].Split("|".ToCharArray());

                        SaveFileDialog saveFileDialog1 = new SaveFileDialog();

                        saveFileDialog1.FileName = infos[0];
                        Nullable<bool> result2 = saveFileDialog1.ShowDialog();

                        if (result2 == true)
                        {
                            ServerEntry c = new ServerEntry();
                            c.Status = "oczekiwanie";
                            c.Name = infos[0];
                            // The address is the last field, so a line without "|" gets its whole
                            // text as both name and address.
                            c.adres = infos[infos.Length - 1];
                            c.Path = saveFileDialog1.FileName;

                            lstDownloadQueue.Items.Add(c);

                        }
                    }
                }
            }

        }

        /// <summary>
        /// Starts the download queue on a background thread unless a run is already in progress.
        /// </summary>
        private void StartLink(object sender, RoutedEventArgs e)
        {

            if (!_is_work_se)
            {
                Thread _se_run_th = new Thread(se_run_start);

                _se_run_th.Start();

                // The flag is set on the UI thread before this handler returns, and the worker can
                // only clear it later through the Dispatcher, so a second click during the run
                // shows the message instead.
                _is_work_se = true;
            }
            else
            {
                Window_Info win = new Window_Info("Wykonuję inne zadanie. Poczekaj na zakończenie!");
                win.Show();
            }
            
           
        }

        /// <summary>
        /// Background worker for the download queue. It takes a snapshot of the list, then for each
        /// waiting entry resolves the address, streams the file to item.Path and reports progress,
        /// and at the end clears _is_work_se through se_thread_end.
        /// </summary>
        private void se_run(ListView lv_list)
        {

            Link serv = new Link("not");
            // ItemCollection belongs to the UI thread, so the snapshot is taken there; entries
            // added later are not processed in this run.
            ServerEntry[] items = Dispatcher.Invoke(() => lv_list.Items.Cast<ServerEntry>().ToArray());
            
            for (int i = 0; i < items.Length; i++)
            {
                ServerEntry item = items[i];

                // Entries that are no longer waiting, such as finished or failed ones, are
                // skipped, as are entries removed since the snapshot, so starting the queue again
                // handles only new entries.
                if (item.Status == "oczekiwanie" && Dispatcher.Invoke(() => lv_list.Items.Contains(item)))
                {
                    string adr = serv.TestUrl(item.adres);

                    if (adr != null)
                    {

                         services.Link.xlink download = serv.Download(adr, item.adres);


                        if (download.enable)
                        {

                            try
                            {

                                net.Http http = new net.Http();
                                // The expected total size is the denominator for the percentage
                                // shown in the list.
                                long FileSizeDow = http.FileSize(download.url);

                                using (var webClient = new WebClient())
                                using (Stream stream = webClient.OpenRead(download.url))
                                using (FileStream fileStream = new FileStream(item.Path, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None))
                                {
                                    int bytesRead = 0;
                                    byte[] buffer = new byte[2048];
                                    // The file is copied in 2048-byte chunks. After each chunk the
                                    // percentage is bytes written × 100 / total, so 512000 of
                                    // 1024000 gives "50%". A total of 0 makes the long division
                                    // throw, which the catch below turns into "błąd".
                                    while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
                                    {
                                        fileStream.Write(buffer, 0, bytesRead);

                                        int progres = Convert.ToInt32((fileStream.Length * 100) / FileSizeDow);
                                        // This Invoke runs once per chunk and waits for the UI
                                        // thread each time.
                                        Dispatcher.Invoke(new DownloadStatusCallback(this.UpdateProgres), new object[] { item, progres.ToString() + "%" });


                                    }

                                    fileStream.Close();
                                    stream.Close();
                                }

                            }
                            catch
                            {
                                // continue skips the "zakończone" update below, so the entry keeps
                                // its "błąd" status.
                                Dispatcher.Invoke(new DownloadStatusCallback(this.UpdateProgres), new object[] { item, "błąd" });
                                continue;
                            }

                        }

                        Dispatcher.Invoke(new DownloadStatusCallback(this.UpdateProgres), new object[] { item, "zakończone" });

                    }
                    else
                    {
                         // TestUrl returned null, so the entry is marked as failed without any
                         // download attempt.
                         Dispatcher.Invoke(new DownloadStatusCallback(this.UpdateProgres), new object[] { item, "błąd" });
                    }
                }
            }

            // Clearing _is_work_se on the UI thread allows the next StartLink.
            Dispatcher.Invoke(new DownloadDoneCallback(this.se_thread_end), new object[] { });
        }

        /// <summary>
        /// Runs on the UI thread; Refresh rebuilds the list view so the new Status text appears.
        /// </summary>
        private void UpdateProgres(ServerEntry item, string progres)
        {
            item.Status = progres;
            lstDownloadQueue.Items.Refresh();
        }

        private void se_thread_end()
        {
            _is_work_se = false;
        }



        

        /// <summary>
        /// Writes each queue entry as "name|address" followed by CRLF, the format ImportList reads.
        /// Status and target path are not saved, so an import asks for paths again.
        /// </summary>
        private void SaveList(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog saveFileDialog1 = new Microsoft.Win32.SaveFileDialog();

            saveFileDialog1.FileName = "lista.2dd";
            saveFileDialog1.DefaultExt = ".2dd";
            saveFileDialog1.Filter = "BRANELIA Files (.2dd)|*.2dd";

            Nullable<bool> result = saveFileDialog1.ShowDialog();

            if (result == true)
            {
                //przygotuj do zapisu
                string text = string.Empty;

                for (int i = 0; i < lstDownloadQueue.Items.Count; i++)
                {
                    // Every entry in lstDownloadQueue is cast to ServerEntry.
                    ServerEntry item = (ServerEntry)lstDownloadQueue.Items[i];


                    text = text + item.Name + "|" + item.adres + "\r\n";
                }


                //zapisz
                StreamWriter file_save = new StreamWriter(saveFileDialog1.FileName);

                file_save.Write(text);
                file_save.Close();

            }

           
        }

        private void InputUrl_Clean(object sender, RoutedEventArgs e)
        {
            txtUrl.Clear();

            
        }

        /// <summary>
        /// Queues a single URL from txtUrl. Unsupported addresses only show a message; otherwise
        /// the user picks the target path, and se_run processes the entry later.
        /// </summary>
        private void AddDownload(object sender, RoutedEventArgs e)
        {
            string urlInput = txtUrl.Text.Trim();

            Link _link = new Link("not");

            if (_link.TestUrl(urlInput) != null)
            {
                // TestUrl is called a second time with the same input so that its result can be
                // passed to FileName, which proposes the default file name.
                string _name = _link.FileName(_link.TestUrl(urlInput), urlInput);

                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.FileName = _name;
                Nullable<bool> result = saveFileDialog1.ShowDialog();

                if (result == true)
                {
                    ServerEntry item = new ServerEntry();
                    item.adres = urlInput;
                    item.Status = "oczekiwanie";
                    item.Name = _name;
                    item.Path = saveFileDialog1.FileName;

                    lstDownloadQueue.Items.Add(item);

                }
            }
            else
            {
                Window_Info win = new Window_Info("Go strona nie jest wspierana.");
                win.Show();
            }
        }

        /// <summary>
        /// Enter in the query box runs the same search as the button; bt_se_Click does not read its
        /// event arguments.
        /// </summary>
        private void bt_go(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                bt_se_Click(sender, null);
            } 
        }

        private void CleanListFS(object sender, RoutedEventArgs e)
        {
            // Clears the whole conversion queue; convert_list skips entries that are no longer
            // listed.
            lstConvertQueue.Items.Clear();
           
        }

        /// <summary>
        /// Adds each selected file to the conversion queue as a waiting entry, using the format and
        /// resolution chosen at the time of import.
        /// </summary>
        private void ImportFile(object sender, RoutedEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();

            ofd.Multiselect = true;

            // The last pattern "*" matches any file, so this filter does not restrict the choice.
            ofd.Filter = "Pliki wideo|*.mp4;*.flv;*.mpeg;*.mp3;*.m4a;*.aac;*.mp2;*.mpg;*.webm;*.mov;*.wmv;*.3gp;*.m4v;*.ts;*.mts;*.m2ts;*.ogv;*.avi;*.wav;*";

            Nullable<bool> result = ofd.ShowDialog();

            if (result == true)
            {
                for (int i = 0; i < ofd.FileNames.Length; i++)
                {

                    ExportOptions item = new ExportOptions();
                    item.Status = "oczekiwanie";
                    item.Name = ofd.SafeFileNames[i];
                    item.Path = ofd.FileNames[i];
                    // The format index is stored as text; convert_list parses it back to choose
                    // the converter.
                    item.format = cmbFormat.SelectedIndex.ToString();

                    // With "oryginał" the text itself is stored; otherwise a preset is taken as
                    // is, or "user" builds "WxH" from the boxes. Unlike bt_list_e_Click, a
                    // resolution is stored for every format, but only cases 8–10 use it.
                    if (cmbResolution.Text != "oryginał")
                        {


                            if (cmbResolution.Text == "user")
                            {
                                item.Resolution = txtWidth.Text.Trim() + "x" + txtHeight.Text.Trim();
                            }
                            else
                            {

                                item.Resolution = cmbResolution.Text.Trim();
                            }
                        }
                        else
                        {
                            item.Resolution = cmbResolution.Text.Trim();
                        }


                    lstConvertQueue.Items.Add(item);
                }
                


            }

        }

        /// <summary>
        /// Starts the conversion queue on its own thread, guarded by _is_work_convert in the same
        /// way StartLink guards downloads.
        /// </summary>
        private void ConvertList(object sender, RoutedEventArgs e)
        {
            if (!_is_work_convert)
            {
                Thread _convert_th = new Thread(convert_list_start);
                _convert_th.Start();

                _is_work_convert = true;
            }
            else
            {
                Window_Info win = new Window_Info("Wykonuję inne zadanie. Poczekaj na zakończenie!");
                win.Show();
            }




        }
        

        /// <summary>
        /// Background worker for the conversion queue, built like se_run: snapshot, waiting entries
        /// still in the list, "w trakcie..." before and "zakończone" after each entry, then
        /// convert_thread_end.
        /// </summary>
        private void convert_list(ListView list)
        {
            ExportOptions[] items = Dispatcher.Invoke(() => list.Items.Cast<ExportOptions>().ToArray());

            for (int i = 0; i < items.Length; i++)
            {
                ExportOptions item = items[i];

                if (item.Status == "oczekiwanie" && Dispatcher.Invoke(() => list.Items.Contains(item)))
                {
                    Dispatcher.Invoke(new ConvertStatusCallback(this.UpdateTextBox_end), new object[] { item, "w trakcie..." });


                    // Indices 0–4 are basic video, 5–7 basic audio and 8–10 Pro video with a
                    // resolution. Any other value, such as -1 when no format was selected, matches
                    // no case, yet the entry is still marked "zakończone".
                    switch (Int32.Parse(item.format))
                    {
                        case (0):
                                //AVI
                                convert.Basic.Video _to_avi = new convert.Basic.Video("not", System.Windows.Forms.Application.StartupPath + "\\branelia_resource\\convert.exe");
                                _to_avi.ConvertToAvi(item.Path);
                            break;
                        case (1):
                                //FLV
                                convert.Basic.Video _to_flv = new convert.Basic.Video("not", System.Windows.Forms.Application.StartupPath + "\\branelia_resource\\convert.exe");
                                _to_flv.ConvertToFlv(item.Path);
                            break;
                        case (2):
                                //MOV
                                convert.Basic.Video _to_mov = new convert.Basic.Video("not", System.Windows.Forms.Application.StartupPath + "\\branelia_resource\\convert.exe");
                                _to_mov.ConvertToMov(item.Path);
                            break;
                        case (3):
                                //MP4
                                convert.Basic.Video _to_mp4 = new convert.Basic.Video("not", System.Windows.Forms.Application.StartupPath + "\\branelia_resource\\convert.exe");
                                _to_mp4.ConvertToMp4(item.Path);
                            break;
                        case (4):
                            //WMV
                            convert.Basic.Video _to_wmv = new convert.Basic.Video("not", System.Windows.Forms.Application.StartupPath + "\\branelia_resource\\convert.exe");
                            _to_wmv.ConvertToWmv(item.Path);
                            break;
                        //audio
                        case (5):
                            //MP3
                            convert.Basic.Audio _to_mp3 = new convert.Basic.Audio("not", System.Windows.Forms.Application.StartupPath + "\\branelia_resource\\convert.exe");
                            _to_mp3.ConvertToMp3(item.Path);
                            break;
                        case (6):
                            //WMA
                            convert.Basic.Audio _to_wma = new convert.Basic.Audio("not", System.Windows.Forms.Application.StartupPath + "\\branelia_resource\\convert.exe");
                            _to_wma.ConvertToWma(item.Path);
                            break;
                        case (7):
                            //WAV
                            convert.Basic.Audio _to_wav = new convert.Basic.Audio("not", System.Windows.Forms.Application.StartupPath + "\\branelia_resource\\convert.exe");
                            _to_wav.ConvertToWav(item.Path);
                            break;
                        case (8):
                            //AVI
                            convert.Pro.Video _pro_to_avi = new convert.Pro.Video("not", System.Windows.Forms.Application.StartupPath + "\\branelia_resource\\convert.exe", item.Resolution);
                            _pro_to_avi.ConvertToAvi(item.Path);
                            break;
                        case (9):
                            //MP4
                            convert.Pro.Video _pro_to_mp4 = new convert.Pro.Video("not", System.Windows.Forms.Application.StartupPath + "\\branelia_resource\\convert.exe", item.Resolution);
                            _pro_to_mp4.ConvertToMp4(item.Path);
                            break;
                        case (10):
                            //WMV
                            convert.Pro.Video _pro_to_wmv = new convert.Pro.Video("not", System.Windows.Forms.Application.StartupPath + "\\branelia_resource\\convert.exe", item.Resolution);
                            _pro_to_wmv.ConvertToWmv(item.Path);
                            break;

                    }


                    Dispatcher.Invoke(new ConvertStatusCallback(this.UpdateTextBox_end), new object[] { item, "zakończone" });
                }
            }

            Dispatcher.Invoke(new ConvertDoneCallback(this.convert_thread_end), new object[] {});

           
       }

        /// <summary>
        /// Runs on the UI thread for convert_list, updating the status and refreshing the list
        /// view.
        /// </summary>
        private void UpdateTextBox_end(ExportOptions item, string progres)
        {
            item.Status = progres;
            lstConvertQueue.Items.Refresh();
            
        }

        /// <summary>
        /// Clearing the flag on the UI thread allows the next ConvertList.
        /// </summary>
        private void convert_thread_end()
        {
            _is_work_convert = false;
        }

        private void GetPro(object sender, RoutedEventArgs e)
        {
            Window_Premium win = new Window_Premium();
            win.Show();
        }

        private void IdTextChanged(object sender, TextChangedEventArgs e)
        {

        }

        /// <summary>
        /// Sends the activation code, with the user name and machine name joined together, to a
        /// server. Any non-empty reply becomes the new proversion.dat, and the program restarts; an
        /// empty reply only shows an error.
        /// </summary>
        private void GetKeyPro(object sender, RoutedEventArgs e)
        {
            string key_input = txtActivationCode.Text.Trim();

            net.Http _http = new net.Http();

            string result = _http.SourceFromHttp("http://www.portal.example/downloader/check.php?key=" + key_input + "&checknumber=" + Environment.UserName + Environment.MachineName);


            if (result.Trim() != string.Empty)
            {
                // The old file is deleted first, so the append-mode writer below starts from an
                // empty file and the file holds only this reply.
                if (File.Exists(Environment.CurrentDirectory + "\\proversion.dat"))
                {
                    File.Delete(Environment.CurrentDirectory + "\\proversion.dat");
                }

                StreamWriter file = new StreamWriter(Environment.CurrentDirectory + "\\proversion.dat", true);
                file.Write(result);
                file.Close();

                Window_Info win = new Window_Info("Wykryto i zainstalowano plik licecji");
                // ShowDialog blocks, so the user confirms the message before the program restarts.
                win.ShowDialog();

                //restart progrqmu...
                Process.Start(Application.ResourceAssembly.Location);
                // A new instance is started from the assembly's location and this one shuts down,
                // so the new license file is read on startup.
                Application.Current.Shutdown();

            }
            else
            {
                Window_Info win = new Window_Info("Nie wykryto pliku licencji lub błędny kod");
                win.Show();
            }
        }

        private void drop(object sender, System.Windows.DragEventArgs e)
        {
            // Only file drops are handled; other dragged data is ignored.
            if (e.Data is DataObject && ((DataObject)e.Data).ContainsFileDropList())
            {
                foreach (string item in ((DataObject)e.Data).GetFileDropList())
                {
                    // A file is accepted when its path contains any of seven decoded strings at a
                    // position above 1; a match at index 0 or 1 does not count.
                    if (item.IndexOf(StringDecoder.Decode(-1522426115)) > 1 || item.IndexOf(StringDecoder.Decode(-1522426170)) > 1
                       || item.IndexOf(StringDecoder.Decode(-1522426165)) > 1 || item.IndexOf(StringDecoder.Decode(-1522426148)) > 1
                       || item.IndexOf(StringDecoder.Decode(-1522426207)) > 1 || item.IndexOf(StringDecoder.Decode(-1522426198)) > 1
                       || item.IndexOf(StringDecoder.Decode(-1522426177)) > 1)
                    {
                        ExportOptions _item_add = new ExportOptions();
                        _item_add.Status = "oczekiwanie";

                        System.IO.FileInfo _file = new System.IO.FileInfo(item);

                        _item_add.Name = _file.Name;
                        _item_add.Path = _file.FullName;
                        // Like ImportFile, a dropped file takes the format and resolution selected
                        // at the moment of the drop.
                        _item_add.format = cmbFormat.SelectedIndex.ToString();
                        if (cmbResolution.Text != "oryginał")
                        {


                            if (cmbResolution.Text == "user")
                            {
                                _item_add.Resolution = txtWidth.Text.Trim() + "x" + txtHeight.Text.Trim();
                            }
                            else
                            {

                                _item_add.Resolution = cmbResolution.Text.Trim();
                            }
                        }
                        else
                        {
                            _item_add.Resolution = cmbResolution.Text.Trim();
                        }


                        lstConvertQueue.Items.Add(_item_add);

                    }
                }
            }
        }

        private void Delete_row_on_lvlist_fs(object sender, KeyEventArgs e)
        {
            // Delete removes the selected row; a running convert_list then skips it through its
            // Contains check.
            if (e.Key == Key.Delete && lstConvertQueue.SelectedIndex >= 0)
            {
                lstConvertQueue.Items.RemoveAt(lstConvertQueue.SelectedIndex);
            }
        }

         private void Delete_row_on_lvlist(object sender, KeyEventArgs e)
        {
            // Same as the conversion list; se_run skips a removed entry.
            if (e.Key == Key.Delete && lstDownloadQueue.SelectedIndex >= 0)
            {
                lstDownloadQueue.Items.RemoveAt(lstDownloadQueue.SelectedIndex);
            }
        }


         private void ScrollText(object sender, System.Windows.Controls.ScrollChangedEventArgs e)
         {
             
         }

         /// <summary>
         /// Thread entry point; ThreadStart needs a method with no parameters, so this wrapper
         /// passes lstDownloadQueue to se_run.
         /// </summary>
         private void se_run_start()
         {
             se_run(lstDownloadQueue);
         }

         /// <summary>
         /// Wrapper of the same kind that passes lstConvertQueue to convert_list.
         /// </summary>
         private void convert_list_start()
         {
             convert_list(lstConvertQueue);
         }

         /// <summary>
         /// Delegate types used with Dispatcher.Invoke so that background threads can call these
         /// UI-thread methods with typed arguments.
         /// </summary>
         private delegate void ConvertDoneCallback();
         private delegate void ConvertStatusCallback(ExportOptions item, string progres);
         private delegate void DownloadDoneCallback();
         private delegate void SetTextCallback(string input);
         private delegate void DownloadStatusCallback(ServerEntry item, string progres);
     }
  }
