/*
 * Keeps one licence per product in the current user's registry. The value is named after
 * ProductName and holds the licence type's name, such as TEMP.
 */
using Microsoft.Win32;

namespace CalveNex.Tools.Helper
{
    public class Registration
    {
        public enum LicenseType { TEMP }

        private string mRegKey;

        public Registration(string aRegKey)
        {
            mRegKey = @"Software\" + aRegKey;
        }

        /// <summary>
        /// Set this before SetLicense or GetLicense, because it names the registry value both of
        /// them use.
        /// </summary>
        public string ProductName { get; set; }

        public void SetLicense(LicenseType aLicenseType)
        {
            using (RegistryKey lKey = Registry.CurrentUser.CreateSubKey(mRegKey))
            {
                lKey.SetValue(ProductName, aLicenseType.ToString());
            }
        }

        public string GetLicense()
        {
            using (RegistryKey lKey = Registry.CurrentUser.OpenSubKey(mRegKey))
            {
                // Returns null when the key or value is absent, and the cast expects the stored
                // value to be a string.
                return lKey == null ? null : (string)lKey.GetValue(ProductName);
            }
        }
    }
}
