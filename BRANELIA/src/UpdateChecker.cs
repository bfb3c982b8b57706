using System;
using System.Threading;
using System.Windows;

namespace _BRANELIA
{
    /// <summary>
    /// Compares the newest version number on the product's site with Info.version, on a thread of
    /// its own so that the request never holds the window, and tells the result in a Window_Info.
    /// </summary>
    public class UpdateChecker
    {
        private const string VersionAddress = "http://www.portal.example/downloader/version.txt";

        /// <summary>
        /// At start (manual false) it says something only when a newer version is out.
        /// </summary>
        public void CheckForUpdate(Window owner, bool manual)
        {
            Thread check = new Thread(() =>
            {
                string message = Message(manual);
                if (message != null)
                {
                    owner.Dispatcher.BeginInvoke(new Action(() => new Window_Info(message).Show()));
                }
            });
            check.IsBackground = true;
            check.Start();
        }

        private static string Message(bool manual)
        {
            Version newest;
            try
            {
                newest = new Version(new net.Http().SourceFromHttp(VersionAddress).Trim());
            }
            catch
            {
                return manual ? "Brak połączenia z Internetem." : null;
            }
            if (newest > new Version(_2hddv4.Info.version))
            {
                return "Dostępna jest nowa wersja programu: " + newest + ".";
            }
            return manual ? "Masz najnowszą wersję programu." : null;
        }
    }
}
