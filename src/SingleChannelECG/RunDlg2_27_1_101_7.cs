/*
 * Builds the sweep speed dialog. It adds the clause's figure, chosen by UI culture, then passes
 * the fixed triangle signal and steps to SetContent on lead RA.
 */
using System;
using System.Threading;

namespace SingleChannelECG
{
    /// <summary>
    /// IEC 60601-2-27 201.12.1.101.7: sweep speed, with the clause's figure.
    /// </summary>
    public class RunDlg2_27_1_101_7 : RunDlgBase
    {
        public RunDlg2_27_1_101_7(ProcedureForm p_Parent, DISPLAY p_eDisplay)
            : base(p_Parent.SelectedAssistant, p_Parent.DisplayResChange)
        {
            btnOK.Visible = false;
            // The culture name must match exactly, so only "zh-Hans" gets the Chinese figure; any
            // other name, "zh-CN" included, gets the default figure.
            AddFigure(Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans"
                ? Properties.Resources.Fig2_27_1_101_7_zh_Hans
                : Properties.Resources.Fig2_27_1_101_7);
            SetContent(LEAD_E.RA, p_eDisplay,
                "Triangle wave, 0.5 mV, 25 Hz",
                "0) Setup ECG to 10mm/mV, then one by one setup all fixed gains.\r\n" +
                "1) Measure the periods of 25 cycles and the measured width.",
                "The periods of 25 cycles and the measured width meet the standard.");
        }
    }
}
