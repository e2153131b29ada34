/*
 * Records whether the disclaimer was accepted, as a value named Disclaimer under a key below
 * Software in the current user's registry hive.
 */
using System;
using Microsoft.Win32;

namespace CalveNex.Tools.Helper
{
    public class Disclaimer
    {
        private string mRegKey;

        public Disclaimer(string aRegKey)
        {
            mRegKey = @"Software\" + aRegKey;
        }

        public bool GetDisclaimer()
        {
            using (RegistryKey lKey = Registry.CurrentUser.OpenSubKey(mRegKey))
            {
                // A missing key or value reads as false, so nothing counts as accepted until
                // SetDisclaimer has run.
                return lKey != null && Convert.ToBoolean(lKey.GetValue("Disclaimer", false));
            }
        }

        public void SetDisclaimer(bool aAccept)
        {
            // CreateSubKey opens the key, or creates it along with any missing parents.
            using (RegistryKey lKey = Registry.CurrentUser.CreateSubKey(mRegKey))
            {
                lKey.SetValue("Disclaimer", aAccept);
            }
        }
    }
}
