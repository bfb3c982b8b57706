using Microsoft.Win32;

namespace _BRANELIA
{
    /// <summary>
    /// Sets up the trial counters that the download buttons read and count down, where a first run
    /// lacks them. It never resets a counter and confirms no licence file, so RuntimeFlags.IsMatched
    /// stays false.
    /// </summary>
    public sealed class LicenseChecker
    {
        public LicenseChecker()
        {
            AddIfMissing("Software\\Microsoft\\Internet Explorer\\branelia", "license", "none");
            AddIfMissing("Licencja2hdd", "lic", "Free");
        }

        private static void AddIfMissing(string path, string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(path))
            {
                if (key.GetValue(name) == null)
                {
                    key.SetValue(name, value);
                }
            }
        }
    }
}
