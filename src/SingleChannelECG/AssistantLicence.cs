using System;
using System.Runtime.InteropServices;
using PelbeNor;

namespace SingleChannelECG
{
    /// <summary>
    /// The assistant features a licence can unlock, one flag each. Trial, no flag, is what a
    /// simulator without a licence key gives.
    /// </summary>
    [Flags]
    public enum AssistantFeature_E
    {
        Trial = 0,
        Assistant225 = 1 << 0,
        AssistantGB = 1 << 1,
        FEATURE_201_2_27 = 1 << 2,
        FEATURE_GB201_2_27 = 1 << 3,
        FEATURE_201_247 = 1 << 4,
        FEATURE_GB201_247 = 1 << 5,
        YY_1079_2008 = 1 << 6,
        YY_1139_2013 = 1 << 7,
        YY_0782_2010 = 1 << 8,
        YY_0885_2013 = 1 << 9,
        JJG_760_2003 = 1 << 10,
        JJG_1042_2008 = 1 << 11,
        IEC60601_2_26_EEG = 1 << 12
    }

    /// <summary>
    /// The licence is held by the simulator, so every check asks the connected device.
    /// </summary>
    public static class AssistantLicence
    {
        /// <summary>
        /// The one place a licence key is read. The device checks a key written to it itself, and
        /// GetLicenseKey reports what the key it holds unlocks: the AssistantFeature_E flags as a
        /// decimal number. No key (NULL or empty) is Trial.
        /// </summary>
        public static AssistantFeature_E GetActiveFeature()
        {
            int features;
            if (int.TryParse(Marshal.PtrToStringAnsi(SECG40.GetLicenseKey()), out features))
                return (AssistantFeature_E)features;
            return AssistantFeature_E.Trial;
        }

        public static bool CheckoutLicence(AssistantFeature_E feature)
        {
            return (GetActiveFeature() & feature) == feature;
        }
    }
}
