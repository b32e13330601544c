using System;
using System.Runtime.InteropServices;

namespace PelbeNor
{
    // Callback and argument types of the SECG40 imports. Enums marshal as int and their values
    // must stay in step with the native library; delegates are cdecl like the imports.

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void ConnectedCallback(bool connected);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void RawDataStopCallback();

    /// <summary>
    /// One point of the output: time in seconds, amplitude in mV.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void TimeAmplitudeCallback(double time, double amplitude);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void SyncFreqCallback(double frequency);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void SyncMainFuncCallback(OutputFunction function);

    /// <summary>
    /// State is one of SECG40.STATE_*; at STATE_BURN_END a negative percent is an error code.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void BurnProgressCallback(int State, int Percent);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void ErrorCallback(int code);

    /// <summary>
    /// The main output, in the order of the main window's output radios; from Output_ECG_File on,
    /// the special sources that output 8 plays.
    /// </summary>
    public enum OutputFunction
    {
        Output_OFF,
        Output_Sine,
        Output_Triangle,
        Output_Square,
        Output_RectanglePulse,
        Output_TrianglePulse,
        Output_Exponential,
        Output_ECG,
        Output_Special,
        Output_ECG_File,
        Output_JJG_Hysteresis,
        Output_YY1079_600Ramp,
        Output_ATC
    }

    /// <summary>
    /// The ten electrodes, in the order of ProcedureLib.LEAD_E.
    /// </summary>
    public enum OutputLead
    {
        RA, LA, LL, V1, V2, V3, V4, V5, V6, RL
    }

    public enum PacingPulse
    {
        Single,
        Double150ms,
        Double250ms
    }

    public enum BaselineTest
    {
        Off,
        On
    }

    public enum ECG2_27_NoiseFreq
    {
        N50Hz,
        N60Hz,
        N80Hz,
        N100Hz
    }

    /// <summary>
    /// IEC 60601-2-27 test waveforms (AAMI 3A-4B, IEC A1-B2).
    /// </summary>
    public enum SpecialWave227
    {
        A1_3A, A2_3B, A3_3C, A4_3D, B1_4A, B1_4A_x2, B1_4A_half, B2_4B, B2_4B_x2, B2_4B_half
    }

    /// <summary>
    /// IEC 60601-2-51 calibration waveforms.
    /// </summary>
    public enum SpecialWave251
    {
        CAL05000, CAL10000, CAL15000, CAL20000, CAL30000, CAL50000
    }
}
