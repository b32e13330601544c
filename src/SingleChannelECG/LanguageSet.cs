/*
 * Stores the user's interface language in a per-user registry value and reads it back, falling
 * back to "en".
 */
namespace SingleChannelECG
{
    class LanguageSet
    {
        private const string c_sSECGKeyName = @"Software\Mivoza\SECG";
        private const string c_sLangValueName = "Language";

        /// <summary>
        /// Returns "en" when the key or value is missing or holds anything but "zh-Hans" or
        /// "zh-Hant"; a stored "fr" gives "en".
        /// </summary>
        static public string GetLang()
        {
            string sLang = "en";

            using Microsoft.Win32.RegistryKey keySECG = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(c_sSECGKeyName);
            if (keySECG != null)
            {
                object valLang = keySECG.GetValue(c_sLangValueName);
                if (valLang != null)
                {
                    string sRegLang = valLang.ToString();
                    if (sRegLang == "zh-Hans" || sRegLang == "zh-Hant")
                    {
                        sLang = sRegLang;
                    }
                }
            }

            return sLang;
        }

        static public void SetLang(string sLang)
        {
            // CreateSubKey opens the key or creates it. The value is written unchecked, so GetLang
            // filters it on read.
            using (Microsoft.Win32.RegistryKey keySW = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(c_sSECGKeyName))
            {
                keySW.SetValue(c_sLangValueName, sLang);
            }
        }
    }
}
