/*
 * Declares the managed entry points into one native library, named by DllFilePath, for connecting,
 * reading device identity, setting waveform, pacing and test parameters, playing ECG files,
 * handling a license key, raw port I/O and burning firmware. Every member is a static extern
 * import using the Cdecl convention, so the class keeps no state and any state between calls lives
 * in the native library. Managed delegates are passed as function pointers that the native side
 * can call later. Most setters hand back the native int result rather than throwing.
 */
using System;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;
using LiveUpdate;


namespace PelbeNor
{
    class SECG40
    {
        /// <summary>
        /// The name is relative, so the runtime finds the library through its normal native search
        /// path on the first call, and each import throws DllNotFoundException if it cannot be
        /// loaded.
        /// </summary>
        private const string DllFilePath = "device.wtq";

        /// <summary>
        /// I1 reads the native result as a one-byte bool; without it Boolean would be marshaled as
        /// a four-byte BOOL, and stray upper bytes could turn false into true. The delegate becomes
        /// a function pointer that is valid only while the delegate object is reachable, so it has
        /// to stay referenced for as long as the library may call it.
        /// </summary>
        [DllImport(DllFilePath, EntryPoint = "Init", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern Boolean Init([MarshalAs(UnmanagedType.FunctionPtr)] ConnectedCallback connectedCb);

        [DllImport(DllFilePath, EntryPoint = "Close", CallingConvention = CallingConvention.Cdecl)]
        public static extern void Close();

        /// <summary>
        /// The marshaler returns this IntPtr as is, neither converting it to a string nor freeing
        /// it, so reading it as text (for example with Marshal.PtrToStringAnsi) is left to the
        /// caller; the same holds for the three getters below.
        /// </summary>
        [DllImport(DllFilePath, EntryPoint = "GetSerialNumber", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern IntPtr GetSerialNumber();

        [DllImport(DllFilePath, EntryPoint = "GetHWInfo", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern IntPtr GetHWInfo();

        [DllImport(DllFilePath, EntryPoint = "GetFWVersion", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern IntPtr GetFWVersion();

        [DllImport(DllFilePath, EntryPoint = "GetHWVersion", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern IntPtr GetHWVersion();

        /// <summary>
        /// Each Register call hands one managed delegate to the native library as a function
        /// pointer, so the lifetime rule described for Init applies to all of them.
        /// </summary>
        [DllImport(DllFilePath, EntryPoint = "RegisterRawDataStopCB", CallingConvention = CallingConvention.Cdecl)]
        public static extern void RegisterRawDataStopCB([MarshalAs(UnmanagedType.FunctionPtr)] RawDataStopCallback cb);

        [DllImport(DllFilePath, EntryPoint = "RegisterTimeAmpCB", CallingConvention = CallingConvention.Cdecl)]
        public static extern void RegisterTimeAmpCB([MarshalAs(UnmanagedType.FunctionPtr)] TimeAmplitudeCallback cb);
        /// <summary>
        /// Uses the same delegate type as RegisterTimeAmpCB, so one handler signature fits both.
        /// </summary>
        [DllImport(DllFilePath, EntryPoint = "RegisterPacingTimeAmpCB", CallingConvention = CallingConvention.Cdecl)]
        public static extern void RegisterPacingTimeAmpCB([MarshalAs(UnmanagedType.FunctionPtr)] TimeAmplitudeCallback cb);
        [DllImport(DllFilePath, EntryPoint = "RegisterSyncFreqCB", CallingConvention = CallingConvention.Cdecl)]
        public static extern void RegisterSyncFreqCB([MarshalAs(UnmanagedType.FunctionPtr)] SyncFreqCallback cb);
        [DllImport(DllFilePath, EntryPoint = "RegisterSyncMainFuncCB", CallingConvention = CallingConvention.Cdecl)]
        public static extern void RegisterSyncMainFuncCB([MarshalAs(UnmanagedType.FunctionPtr)] SyncMainFuncCallback cb);

        /// <summary>
        /// The enum is passed by value as its underlying integer, so only the numeric values of its
        /// members reach the native side; the same holds for every enum parameter in this class.
        /// </summary>
        [DllImport(DllFilePath, EntryPoint = "SetSpecialWave227", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetSpecialWave227(SpecialWave227 function);
        [DllImport(DllFilePath, EntryPoint = "SetSpecialWave251", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetSpecialWave251(SpecialWave251 function);

        [DllImport(DllFilePath, EntryPoint = "SetOutputFunc", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetOutputFunc(OutputFunction function);

        /// <summary>
        /// The double passes through unchanged, and nothing here checks its range, so any value
        /// reaches the native side as given and only the int result reports the outcome.
        /// </summary>
        [DllImport(DllFilePath, EntryPoint = "SetAmplitude", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetAmplitude(double amplitude);

        [DllImport(DllFilePath, EntryPoint = "SetFrequency", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetFrequency(double frequency);

        [DllImport(DllFilePath, EntryPoint = "GetFrequency", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern double GetFrequency();

        [DllImport(DllFilePath, EntryPoint = "SetDCOffset", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetDCOffset(int dcOffset);

        /// <summary>
        /// With no MarshalAs attribute, the bool goes out as a four-byte BOOL where zero means
        /// false, unlike the one-byte returns of Init and IsVersion4.
        /// </summary>
        [DllImport(DllFilePath, EntryPoint = "SetOutputLead", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetOutputLead(OutputLead lead, bool OnOff);

        [DllImport(DllFilePath, EntryPoint = "SetDCOffsetVariableMode", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetDCOffsetVariableMode(Boolean on_off);
        [DllImport(DllFilePath, EntryPoint = "SetDCOffsetCommoneMode", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetDCOffsetCommoneMode(Boolean on_off);

        [DllImport(DllFilePath, EntryPoint = "SetPulseWidth", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetPulseWidth(double width);

        [DllImport(DllFilePath, EntryPoint = "SetInputImpedanceMode", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetInputImpedanceMode(Boolean on_off);
        [DllImport(DllFilePath, EntryPoint = "SetPacingPulseMode", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetPacingPulseMode(PacingPulse mode);
        [DllImport(DllFilePath, EntryPoint = "SetQRSDuration", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetQRSDuration(double time);

        [DllImport(DllFilePath, EntryPoint = "SetTWave", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetTWave(double amplitude);

        [DllImport(DllFilePath, EntryPoint = "SetPacingAmplitude", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetPacingAmplitude(double amplitude);

        [DllImport(DllFilePath, EntryPoint = "SetPacingDuration", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetPacingDuration(double time);
        /// <summary>
        /// uint rules out negative rates at compile time, and values above int.MaxValue still pass
        /// through as 32 bits.
        /// </summary>
        [DllImport(DllFilePath, EntryPoint = "SetPacingRate", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetPacingRate(uint bpm);

        [DllImport(DllFilePath, EntryPoint = "SetOvershootTimeConstant", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetOvershootTimeConstant(uint time);
        [DllImport(DllFilePath, EntryPoint = "SetPacingOvershootAmp", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetPacingOvershootAmp(double amplitude);

        [DllImport(DllFilePath, EntryPoint = "SetBaselineResetTest", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetBaselineResetTest(BaselineTest baseline);

        [DllImport(DllFilePath, EntryPoint = "SetECG2_27_Noise", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetECG2_27_Noise(ECG2_27_NoiseFreq freq, double amp);

        [DllImport(DllFilePath, EntryPoint = "SetECG2_27_AAMIDriftTest", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetECG2_27_AAMIDriftTest(bool OnOff);
        /// <summary>
        /// All three values are sent on every call, so amplitude and frequency are passed even when
        /// enable is false.
        /// </summary>
        [DllImport(DllFilePath, EntryPoint = "SetDynamicRangeTest", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetDynamicRangeTest(bool enable, double amplitude, double frequency);

        /// <summary>
        /// The sweep bounds are passed as given, so a start above stop is not rejected here;
        /// duration is a plain int.
        /// </summary>
        [DllImport(DllFilePath, EntryPoint = "SetFreqScanSine", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetFreqScanSine(Boolean OnOff, double startFreq, double stopFreq, int duration);
        [DllImport(DllFilePath, EntryPoint = "SetFreqScanECG", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int SetFreqScanECG(Boolean OnOff);

        /// <summary>
        /// CharSet.Unicode sends the path as a UTF-16 string, unlike the Ansi imports; the same
        /// applies to LoadECGbin, LoadECGedf and LoadBinFile, so their native parameters must take
        /// wide characters.
        /// </summary>
        [DllImport(DllFilePath, EntryPoint = "LoadECGtxt", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern int LoadECGtxt(string file);

        [DllImport(DllFilePath, EntryPoint = "EnablePlayRawDataLoop", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int EnablePlayRawDataLoop(Boolean enable);

        [DllImport(DllFilePath, EntryPoint = "LoadECGbin", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern int LoadECGbin(string file);

        [DllImport(DllFilePath, EntryPoint = "LoadECGedf", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern int LoadECGedf(string file, int index);

        
        [DllImport(DllFilePath, EntryPoint = "GetLicenseKey", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern IntPtr GetLicenseKey();

        /// <summary>
        /// len and offset are separate ints, so the marshaler does not tie them to the array's
        /// actual length.
        /// </summary>
        [DllImport(DllFilePath, EntryPoint = "WriteLicenseKey", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern void WriteLicenseKey(ref byte[] key, int len, int offset);

        /// <summary>
        /// As with WriteLicenseKey, the marshaler does not take the byte count from B; it is a
        /// separate argument.
        /// </summary>
        [DllImport(DllFilePath, EntryPoint = "COMWrite", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern void COMWrite(int len, ref byte[] B);
        /// <summary>
        /// len is passed by reference, so the native side can read it and write a new value back;
        /// the marshaler neither copies nor frees the memory behind the returned pointer.
        /// </summary>
        [DllImport(DllFilePath, EntryPoint = "COMRead", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern IntPtr COMRead(ref int len);

        /// <summary>
        /// mainVer and subVer are passed by reference, so the native code can write into the
        /// caller's variables; after a failing return, they hold whatever that code left there.
        /// </summary>
        [DllImport(DllFilePath, EntryPoint = "LoadBinFile", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public static extern int LoadBinFile(string file, ref int mainVer, ref int subVer);

        /// <summary>
        /// The progress delegate is used as a function pointer, so it follows the same lifetime
        /// rule as the other callbacks.
        /// </summary>
        [DllImport(DllFilePath, EntryPoint = "BurnBinFile", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int BurnBinFile([MarshalAs(UnmanagedType.FunctionPtr)] BurnProgressCallback cb);

        [DllImport(DllFilePath, EntryPoint = "SendNextPacket", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern void SendNextPacket();

        /// <summary>
        /// Five consecutive int codes from 1 to 5, named for the word-write, word-read, update,
        /// reconnect-wait and burn-end stages; each value must stay distinct from the others.
        /// </summary>
        public const int STATE_WRITE_WORD = 1;
        public const int STATE_READ_WORD = 2;
        public const int STATE_UPDATE = 3;
        public const int STATE_WAIT_RECONN = 4;
        public const int STATE_BURN_END = 5;

        /// <summary>
        /// Like the other registrations, the error delegate has to stay referenced while the
        /// library may call it.
        /// </summary>
        [DllImport(DllFilePath, EntryPoint = "RegisterErrorCallback", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern void RegisterErrorCallback([MarshalAs(UnmanagedType.FunctionPtr)] ErrorCallback cb);

        /// <summary>
        /// Uses the same one-byte bool return marshaling as Init, for the same reason.
        /// </summary>
        [DllImport(DllFilePath, EntryPoint = "IsVersion4", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern Boolean IsVersion4();

        [DllImport(DllFilePath, EntryPoint = "Change", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern void Change();
        /// <summary>
        /// Returns a bare double with no status code, so at this level a failure cannot be told
        /// apart from a real value.
        /// </summary>
        [DllImport(DllFilePath, EntryPoint = "GetTimePeriod", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern double GetTimePeriod();
    }
}
