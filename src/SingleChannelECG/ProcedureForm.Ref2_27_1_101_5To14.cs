/*
 * Builds the on-screen setup instructions for a series of ECG test clauses, one private method per
 * clause, and each method returns a ShowSetting window it has already shown. Every method runs the
 * same steps in order. It creates the window with this form passed in, then copies the shared
 * title and content sizes and locations from this form's fields onto the window's two text boxes.
 * It then picks the title and step text by the current thread's UI culture name, calls Show and
 * returns the window. Only the names zh-Hans and zh-Hant get Chinese text, and any other culture
 * name gets English.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Threading; 
using System.Drawing;
using System.Linq;
using eJetMicro2CSharp;
 
namespace SingleChannelECG
{
    public partial class ProcedureForm : System.Windows.Forms.Form
    {
        //*** 201.12.1.101.5 Multichannel crosstalk
        private ShowSetting REF_2_27_1_101_5()
        {
            // Each call creates a new window instance, so two calls give two separate windows,
            // each configured independently and each returned to its own caller.
            ShowSetting frm = new ShowSetting(this);
            // Size and location are copied from this form's shared layout fields, which these
            // methods only read. Every clause window here therefore places its title and content
            // boxes at the same spot, and changing those fields moves the boxes in all of them at
            // once.
            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            // This is an exact ordinal string comparison on the culture name. A thread whose UI
            // culture is a specific culture such as zh-CN or zh-TW reports that name, not zh-Hans
            // or zh-Hant, so it falls through to the English branch.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.5 多通道串扰";
                // The steps are joined with CR LF pairs because that is the line break a WinForms
                // text box renders; a bare LF would not start a new line.
                frm.tboxSECGConfig.Text = "    1) 选择RA,LA,LL,V1,V2,V3,V4,V5,V6当导联线输出 " + "\r\n"
                                        + "    2) 选择三角波输出 (2.5 mV, 30 Hz) " + "\r\n"
                                        + "    3) 测量导联 I, II, III 的Vpp，及除了所选的V导联外的所有导联的Vpp " + "\r\n";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.5 多通道串擾";
                frm.tboxSECGConfig.Text = "    1) 選擇RA,LA,LL,V1,V2,V3,V4,V5,V6當導聯線輸出" + "\r\n"
                                        + "    2) 選擇三角波輸出 (2.5 mV, 30 Hz) " + "\r\n"
                                        + "    3) 測量導聯 I, II, III 的Vpp，及除了所選的V導聯外的所有導聯的Vpp " + "\r\n";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.5 Multichannel crosstalk";
                // The pass limit is an amplitude below 1.25 mm on leads I, II, III and every lead
                // except the driven V lead. A 1.2 mm reading on lead III passes and 1.3 mm fails.
                // At 10 mm/mV the 2.5 mV wave itself spans 25 mm, so the limit is 5% of that.
                frm.tboxSECGConfig.Text = "    1) Select LL+V1,RA+V1,LA+V1,V1,V2,V3,V4,V5 or V6 as the output lead wire. " + "\r\n"
                                        + "    2) Select triangle wave(2.5 mV , 30 Hz) as the output. " + "\r\n"
                                        + "    3) Measure amplitude A (mm) of Lead I, III, II, and all leads except the selected  " + "\r\n"
                                        + "         output V lead, A should be <1.25mm.";

            }

            // Show is non-modal and returns at once, leaving the window open while the caller
            // continues; the returned reference is how the caller reaches that window afterwards.
            frm.Show();
            return frm;
        }
        //------------------------------------------------------------------------------------------

        //*** 201.12.1.101.6a GAIN control and stability
        private ShowSetting REF_2_27_1_101_6A()
        {
            // Builds the gain-control half of clause 101.6 with the same layout and culture
            // branching as the other methods. The method below builds the stability half.
            ShowSetting frm = new ShowSetting(this);
            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                // The title is two lines, the clause number and the sub-test name joined by CR LF.
                // It depends on the title box height set above being tall enough to show both
                // lines.
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.5 增益控制和稳定性" + "\r\n" + "增益控制";
                frm.tboxSECGConfig.Text = "    0) ECG增益先设定为10mm/mV，然后逐个设定其他增益 " + "\r\n"
                                        + "    1) 选择RA当导联线输出 " + "\r\n"
                                        + "    2) 输出正弦波(1 mV, 10Hz)，然后测量Vpp及查看是否通过";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.5 增益控制和穩定性" + "\r\n" + "增益控制";
                frm.tboxSECGConfig.Text = "    0) ECG增益先設定為10mm/mV，然後逐個設定其他增益 " + "\r\n"
                                        + "    1) 選擇RA當導聯線輸出 " + "\r\n"
                                        + "    2) 輸出正弦波(1 mV, 10Hz)，然後測量Vpp及查看是否通過";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.5 GAIN control and stability" + "\r\n" + "Gain Control";                
                // The input is 10/A mV, so the ideal trace is 10 mm at any common gain A. With A =
                // 20 mm/mV the generator outputs 0.5 mV, and 0.5 × 20 gives 10 mm. Readings from
                // 9.0 mm to 11.0 mm pass, and 11.2 mm fails.
                frm.tboxSECGConfig.Text = "1) Select EUT A mm/mV as common gain." + "\r\n"
                                        + "2) Select RA as the output lead wire." + "\r\n"
                                        + "3) Output Sine wave (10/A mV, 10 Hz) and measure actual display ." + "\r\n"
                                        + "     amplitude in mm, and the amplitude should be (10 ± 1.0) mm.";
            }
            frm.Show();
            return frm;
        }
        //------------------------------------------------------------------------------------------
        
        //*** 201.12.1.101.6b GAIN control and stability
        private ShowSetting REF_2_27_1_101_6B()
        {
            // Builds the gain-stability half of clause 101.6. Its layout and the three culture
            // branches match the gain-control method above.
            ShowSetting frm = new ShowSetting(this);
            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.5 增益控制和稳定性" + "\r\n" + "增益稳定性";
                frm.tboxSECGConfig.Text = "    0) ECG增益先设定为10mm/mV，然后逐个设定其他增益 " + "\r\n"
                                        + "    1) 选择RA当导联线输出 " + "\r\n"
                                        + "    2) 在指定间期内持续输出正弦波(1 mV, 10Hz)，然后测量Vpp及查看是否通过";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.5 增益控制和穩定性" + "\r\n" + "增益穩定性";
                frm.tboxSECGConfig.Text = "    0) ECG增益先設定為10mm/mV，然後逐個設定其他增益 " + "\r\n"
                                        + "    1) 選擇RA當導聯線輸出 " + "\r\n"
                                        + "    2) 在指定間期內持續輸出正弦波(1 mV, 10Hz)，然後測量Vpp及查看是否通過";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.5 GAIN control and stability" + "\r\n" + "Gain Stability";                
                // The timed schedule measures the reference A at 1 min, then B, C and D at 5, 30
                // and 60 min, each checked against every earlier reading. With A = 10.00 mm, B
                // must lie in 9.74 to 10.26 mm. If B = 10.2 mm, then C must satisfy both 9 to 11
                // mm and 9.2 to 11.2 mm, which leaves 9.2 to 11 mm.
                frm.tboxSECGConfig.Text = " 1)  Start with the EUT off, after stabilizing at ambient temperature (e.g. stabilized for 4 hours), energize the EUT." + "\r\n"
                + " 2)  Push the “Start Test” button and turn on ECG at the same time" + "\r\n"
                + " 3)  Setup ECG to 10mm/mV. " + "\r\n"
                + " 4)  Select RA as the output lead wire." + "\r\n"
                + " 5)  Output Sine wave (1 mV , 10 Hz)." + "\r\n"
                + " 6)  Measure lead II, at time zero, the equipment is turned on. " + "\r\n"
                + "      At 1min, measure amplitude as Aref (mm)" + "\r\n"
                + "      At 5min, measured amplitude B should be within A±0.26mm" + "\r\n"
                + "      At 30min, measured amplitude C should be within A±1 and B±1" + "\r\n"
                + "      At 60min, measured amplitude D should be within A±1, B±1 and C±1" + "\r\n";                                            

            }
            frm.Show();
            return frm;
        }
        //------------------------------------------------------------------------------------------


        //*** 201.12.1.101.7 Sweep speed
        private ShowSetting REF_2_27_1_101_7()
        {
            // Builds the sweep-speed clause. The layout calls and the culture branching follow the
            // same pattern as the earlier methods.
            ShowSetting frm = new ShowSetting(this);
            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.7 扫描速度";
                frm.tboxSECGConfig.Text = "    0) ECG增益先设定为10mm/mV，然后逐个设定其他增益 " + "\r\n"
                                        + "    1) 选择RA当导联线输出 " + "\r\n"
                                        + "    2) 选择三角波输出 (0.5 mV, 25 Hz) " + "\r\n"
                                        + "    3) 测量25周期及测量间期，是否符合标准所需";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.7 掃描速度";
                frm.tboxSECGConfig.Text = "    0) ECG增益先設定為10mm/mV，然後逐個設定其他增益 " + "\r\n"
                                        + "    1) 選擇RA當導聯線輸出 " + "\r\n"
                                        + "    2) 選擇三角波輸出 (0.5 mV, 25 Hz) " + "\r\n"
                                        + "    3) 測量25週期及測量間期，是否符合標準所需";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.7  Sweep speed";
                // The check starts at 10 mm/mV and is then repeated at each fixed gain.
                // Twenty-five cycles of a 25 Hz triangle span exactly 1 s of trace, so the
                // measured width of those cycles gives the sweep speed directly.
                frm.tboxSECGConfig.Text = "    0) Setup ECG to 10mm/mV, then one by one setup all fixed Gain." + "\r\n"
                                        + "    1) Select RA as the output lead wire."                           + "\r\n"
                                        + "    2) Select triangle wave(0.5 mV , 25 Hz) as the output."          + "\r\n"
                                        + "    3) Measure if the periods of 25 cycles and measured width meet with standard.";
            }
            frm.Show();
            return frm;
        }
        //------------------------------------------------------------------------------------------

        //*** 201.12.1.101.8A Frequency and impulse response- Frequency Response
        private ShowSetting REF_2_27_1_101_8A1()
        {
            // Builds Method A of the frequency-response part of clause 101.8. The next method
            // builds Method B, and the one after that builds the impulse-response part.
            ShowSetting frm = new ShowSetting(this);
            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.8 频率及脉冲响应 " + "\r\n" + "频率响应 - 方法 A";
                frm.tboxSECGConfig.Text = "    0.1) ECG增益先设定为10mm/mV，然后逐个设定其他增益 " + "\r\n"
                                        + "    0.2) 关掉工频陷波滤波器 " + "\r\n"
                                        + "    1) 选择RA当导联线输出 " + "\r\n"
                                        + "    2) 选择正弦波输出 (1 mV, 5 Hz)，测量Vpp定义为Vref " + "\r\n"
                                        + "    3) 改变5Hz为0.67及40Hz，然后比较Vpp及Vref查看是否通过";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.8 頻率及脈衝回應 " + "\r\n" + "頻率回應 - 方法 A";
                frm.tboxSECGConfig.Text = "    0.1) ECG增益先設定為10mm/mV，然後逐個設定其他增益 " + "\r\n"
                                        + "    0.2) 關掉工頻陷波濾波器 " + "\r\n"
                                        + "    1) 選擇RA當導聯線輸出 " + "\r\n"
                                        + "    2) 選擇正弦波輸出 (1 mV, 5 Hz)，測量Vpp定義為Vref " + "\r\n"
                                        + "    3) 改變5Hz為0.67及40Hz，然後比較Vpp及Vref查看是否通過";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.8 Frequency and impulse response" + "\r\n" + "Frequency Response - Method A";                
                // Vref comes from the 1 mV sine at 5 Hz. The same sine is then run at 0.67 Hz and
                // 40 Hz, and each Vpp is compared with that 5 Hz reference, so the 5 Hz reading
                // must be taken first. The notch filter is switched off beforehand so it does not
                // shape the response being measured.
                frm.tboxSECGConfig.Text = "    1) Setup ECG to 10mm/mV, then one by one setup all fixed Gain."             + "\r\n"
                                        + "    2) Turn off  the line frequency notch filter, if provided."                + "\r\n"
                                        + "    3) Select RA as the output lead wire."                                     + "\r\n"
                                        + "    4) Output Sine wave(1 mV , 5 Hz) and measure Vpp as reference Vref."        + "\r\n"
                                        + "    5) Change 5 Hz to 0.67 and 40 Hz then compare Vpp with Vref for Pass Criterion.";
                                        
            }
            frm.Show();
            return frm;
        }
        //------------------------------------------------------------------------------------------


        //*** 201.12.1.101.8A Frequency and impulse response- Frequency Response
        private ShowSetting REF_2_27_1_101_8A2()
        {
            // Builds Method B of the frequency-response part, with the same layout fields and
            // culture branches as Method A above.
            ShowSetting frm = new ShowSetting(this);
            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.8 频率及脉冲响应 " + "\r\n" + "频率响应 - 方法B";
                frm.tboxSECGConfig.Text = "    1) ECG增益先设定为10mm/mV，然后逐个设定其他增益 " + "\r\n"
                                        + "    2) 关掉工频陷波滤波器 " + "\r\n"
                                        + "    3) 选择RA当导联线输出 " + "\r\n"
                                        + "    4) 选择三角波输出 (2 mV, 1 Hz, 200ms脉冲宽)，测量Vpp定义为Vref " + "\r\n"
                                        + "    5) 改变脉冲宽为20ms，然后比较│VM-Vp│及Vref查看是否通过";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.8 頻率及脈衝回應 " + "\r\n" + "頻率回應 - 方法B";
                frm.tboxSECGConfig.Text = "    1) ECG增益先設定為10mm/mV，然後逐個設定其他增益 " + "\r\n"
                                        + "    2) 關掉工頻陷波濾波器 " + "\r\n"
                                        + "    3) 選擇RA當導聯線輸出 " + "\r\n"
                                        + "    4) 選擇三角脉冲波輸出 (2 mV, 1 Hz, 200ms脈衝寬)，測量Vpp定義為Vref " + "\r\n"
                                        + "    5) 改變脈衝寬為20ms，然後比較│VM-Vp│及Vref查看是否通過";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.8 Frequency and impulse response" + "\r\n" + "Frequency Response - Method B";                
                // Aref is the lead II peak for a 200 ms triangular pulse, measured from the
                // baseline before the pulse. A is the same measurement with a 20 ms pulse. A
                // passes from 0.75·Aref up to Aref: with Aref = 20 mm, A must fall in 15 to 20 mm,
                // so 14.5 mm fails and 21 mm fails.
                frm.tboxSECGConfig.Text = "    1) Setup ECG to 10mm/mV, then one by one setup all fixed Gain."               +"\r\n"
                                        + "    2) Turn off the line frequency notch filter, if provided."                   +"\r\n"
                                        + "    3) Select LL as the output lead wire."                                       +"\r\n"
                                        + "    4) Output Triangular pulse, 1Hz, 2mV, Pulse width: 200ms and measure "       +"\r\n"
                                        + "         lead II peak amplitude relative to the baseline prior to the impulse "  +"\r\n"
                                        + "         as reference Aref (mm)."                                                +"\r\n"
                                        + "    5) Change Pulse width to 20ms and measure lead II peak amplitude  "          +"\r\n"
                                        + "         relative to the baseline prior to the impulse as A (mm),   "            +"\r\n"
                                        + "         A should be in 0.75Aref to Aref."                                       +"\r\n";
            }
            frm.Show();
            return frm;
        }
        //------------------------------------------------------------------------------------------

        //*** 201.12.1.101.8B Frequency and impulse response- Impulse response
        private ShowSetting REF_2_27_1_101_8B()
        {
            // Builds the impulse-response part of clause 101.8 using the shared layout and the
            // same three-way culture choice.
            ShowSetting frm = new ShowSetting(this);
            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.8 频率及脉冲响应 " + "\r\n" + "脉冲响应";
                frm.tboxSECGConfig.Text = "    1) ECG增益先設定為10mm/mV，然後逐個設定其他增益 " + "\r\n"
                                        + "    2) 选择RA当导联线输出 " + "\r\n"
                                        + "    3) 选择矩形脉冲输出 (3 mV, 1 Hz, 100ms脉冲宽)，测量Vpp查看是否通过";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.8 頻率及脈衝回應 " + "\r\n" + "脈衝回應";
                frm.tboxSECGConfig.Text = "    1) ECG增益先設定為10mm/mV，然後逐個設定其他增益 " + "\r\n"
                                        + "    2) 選擇RA當導聯線輸出 " + "\r\n"
                                        + "    3) 選擇矩形脈衝輸出 (3 mV, 1 Hz, 100ms脈衝寬)，測量Vpp查看是否通過";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.8 Frequency and impulse response" + "\r\n" + "Impulse Response";                                                                                                
                // After step 1 sets 10 mm/mV, the 3 mV rectangular pulse corresponds to a 30 mm
                // deflection. The step is repeated at each fixed gain, as in the other 101.8
                // methods.
                frm.tboxSECGConfig.Text = "    1) Setup ECG to 10mm/mV, then one by one setup all fixed Gain."                +"\r\n"
                                        + "    2) Select RA as the output lead wire."                                        +"\r\n"
                                        + "    3) Output Rectangular pulse, 1Hz, 3mV, Pulse width: 100ms and measure Vpp for Pass Criterion.";


            }
            frm.Show();
            return frm;
        }
        //------------------------------------------------------------------------------------------


        //*** 201.12.1.101.9 Gain Indicator
        private ShowSetting REF_2_27_1_101_9()
        {
            // Builds the gain-indicator clause with the shared layout fields and culture
            // branching.
            ShowSetting frm = new ShowSetting(this);
            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.9 增益指示器";
                frm.tboxSECGConfig.Text = "    1) ECG增益先设定为10mm/mV，然后逐个设定其他增益 " + "\r\n"
                                        + "    2) 选择正弦波输出 (1 mV, 25 Hz) " + "\r\n"
                                        + "    3) 选择RA,LA,LL,V1,V2,V3,V4,V5,V6当导联线输出及测量导联II/I/III/V1-V6的Vpp查看是否通过";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.9 定標電壓";
                frm.tboxSECGConfig.Text = "    1) ECG增益先設定為10mm/mV，然後逐個設定其他增益 " + "\r\n"
                                        + "    2) 選擇正弦波輸出 (1 mV, 25 Hz) " + "\r\n"
                                        + "    3) 選擇RA,LA,LL,V1,V2,V3,V4,V5,V6當導聯線輸出及測量導聯II/I/III/V1-V6的Vpp查看是否通過";
            }
            else
            {               
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.9 Gain Indicator";
                // The check runs at 10 mm/mV and then at the minimum and maximum gains. G passes
                // within Aref ± 10%: with Aref = 10 mm, G may range from 9 mm to 11 mm, so 11.5 mm
                // fails.
                frm.tboxSECGConfig.Text = " 1) Setup ECG to 10mm/mV, then minimum and maximum gain." + "\r\n"
				                        + " 2) Select Sine wave (1 mV , 25 Hz) as the output. " + "\r\n"
                                        + " 3) Select RA/LA/LL/V1 to V6 as the output lead wire and measure lead II/I/III/V1 to V6 amplitude as Aref." + "\r\n"
										+ " 4) Measure gain indicator amplitude as G." + "\r\n"
										+ " 5) Verify G is within Aref±10%." + "\r\n";
            }
            frm.Show();
            return frm;
        }
        //------------------------------------------------------------------------------------------


        //*** 201.12.1.101.11 Baseline reset
        private ShowSetting REF_2_27_1_101_11()
        {
            // Builds the baseline-reset clause. As in the other methods, only the title and step
            // text vary with the culture.
            ShowSetting frm = new ShowSetting(this);
            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.11 基线复位";
                frm.tboxSECGConfig.Text = "    1) 选择正弦波输出 (1 mV, 10 Hz) " + "\r\n"
                                        + "    2) 选择RA当导联线输出 " + "\r\n"
                                        + "    3) 设定基线重设测试频率，50Hz或60Hz " + "\r\n"
                                        + "    4) 等待10秒，然后关掉基线重设测试 " + "\r\n"
                                        + "    5) 验证10Hz信号清晰可见3秒钟 " + "\r\n"
                                        + "    6) 改变导联RA至LA/LL/V1~V6，然后重复步骤 3)至步骤 5)";
            }

            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.11 基線重設";
                frm.tboxSECGConfig.Text = "    1) 選擇正弦波輸出 (1 mV, 10 Hz) " + "\r\n"
                                        + "    2) 選擇RA當導聯線輸出 " + "\r\n"
                                        + "    3) 設定基線重設測試頻率，50Hz或60Hz " + "\r\n"
                                        + "    4) 等待10秒，然後關掉基線重設測試 " + "\r\n"
                                        + "    5) 驗證10Hz信號清晰可見3秒鐘 " + "\r\n"
                                        + "    6) 改變導聯RA至LA/LL/V1~V6，然後重複步驟 3)至步驟 5)";
            }

            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.11 Baseline reset";

                // The steps must run in this order. The signal and lead are set first, then the 50
                // or 60 Hz reset test is run, and the visibility check in step 5 is read only
                // after the reset test has been turned off.
                frm.tboxSECGConfig.Text =                "   1) Set Sine wave (1 mV , 10 Hz) as the output." + "\r\n"
                                        + "   2) Select available lead as the output lead wire." + "\r\n"
                                        + "   3) Select baseline reset test frequency 50Hz or 60Hz." + "\r\n"
                                        + "   4) Wait for 3 seconds and turn baseline reset test off ." + "\r\n"
                                        + "   5) Measure lead II or I or III or V1/V2/V3/V4/V5/V6, verify the 10 Hz sine wave signal is clearly visible after 3 seconds ." + "\r\n";

            }
            frm.Show();
            return frm;
        }
        //------------------------------------------------------------------------------------------


        //*** 201.12.1.101.12 Pacemaker pulse display capability
        private ShowSetting REF_2_27_1_101_12()
        {
            // Builds the pacemaker-pulse display clause with the same layout and culture steps as
            // the methods above.
            ShowSetting frm = new ShowSetting(this);
            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.12 起搏脉冲显示能力";
                frm.tboxSECGConfig.Text = "    1) 选择RA,LA,LL,V1,V2,V3,V4,V5,V6当导联线输出 " + "\r\n"
                                        + "    2) 选择正弦波输出 (0 mV, 1.5 Hz) " + "\r\n"
                                        + "    3) 设定起搏振幅为 700 mV，间期为 2 ms 和 0.5 ms，速率为 90 bpm " + "\r\n"
                                        + "    4) 测量相对应导联II,I,III,V1~V6查看是否通过" + "\r\n"
                                        + "    5) 设定起搏振幅为 2 mV，然后重复步骤 3)至步骤 4)";
            }

            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.12 Pacemaker pulse display capability";
                frm.tboxSECGConfig.Text = "    1) 選擇RA,LA,LL,V1,V2,V3,V4,V5,V6當導聯線輸出 " + "\r\n"
                                        + "    2) 選擇正弦波輸出 (0 mV, 1.5 Hz) " + "\r\n"
                                        + "    3) 設定起搏振幅為 700 mV，間期為 2 ms 和 0.5 ms，速率為 90 bpm " + "\r\n"
                                        + "    4) 測量相對應導聯II,I,III,V1~V6查看是否通過" + "\r\n"
                                        + "    5) 設定起搏振幅為 2 mV，然後重複步驟 3)至步驟 4)";
            }

            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.12 Pacemaker pulse display capability";

                // The pacing runs over a 0 mV sine, so the trace carries the pacer pulses alone.
                // Each lead is checked at 700 mV with 2 ms and 0.5 ms durations and then again at
                // 2 mV. That gives two amplitudes times two durations, or four combinations per
                // lead.
                frm.tboxSECGConfig.Text = "    1) Select RA,LA,LL,V1,V2,V3,V4,V5 or V6 as the output lead wire " + "\r\n"
                                        + "    2) Select sine wave(0 mV , 1.5 Hz) as the output " + "\r\n"
                                        + "    3) Set pacing rate to 90 bpm, amplitude to 700 mV, pacing duration 2 ms and 0.5 ms" + "\r\n"
                                        + "    4) Measure corresponding lead II,I,III,V1~V6 to verify with Pass Criterion" + "\r\n"
                                        + "    5) Change pacing amplitude to 2 mV, repeat 3) to 4)";

            }
            frm.Show();
            return frm;
        }
        //------------------------------------------------------------------------------------------


        //*** 201.12.1.101.13 Rejection of pacemaker pulses
        private ShowSetting REF_2_27_1_101_13()
        {
            // Builds the pacemaker-rejection clause, which has the longest instruction text in
            // this group.
            ShowSetting frm = new ShowSetting(this);
            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            // This is the only method here that sets the window's own width. The width is set to
            // 1150 pixels before Show so the window opens at that width, and the shared text box
            // size set above is left as assigned.
            frm.Width = 1150;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.13 起搏脉冲抑制";
                frm.tboxSECGConfig.Text = "    1) 选择ECG-27 (1 mV, 1 Hz)信号输出及RA当导联线输出 " + "\r\n"
                                        + "    2) 测量导联 II，验证所标示的心跳值符合制造商公开的数值 " + "\r\n"
                                        + "    3) 设定振幅为0 mV，验证2)是否通过 " + "\r\n"
                                        + "    4) 改变起搏器振幅为 -2/100/-100/300/-300//700/-700 mV，重复2)~3) " + "\r\n"
                                        + "    5) 选择ECG-27 (1 mV, 0.5 Hz)信号输出及不勾选\"与主功能同步\"，设定起搏器速率为80bpm " + "\r\n"
                                        + "    6) 设定\"双脉冲 (超前150ms)\"，然后 验证2)是否通过 " + "\r\n"
                                        + "    7) 改变起搏器振幅为 -2/100/-100/300/-300//700/-700 mV，重复5)~6) " + "\r\n"
                                        + "    8) 改变\"过冲时间常数\"为4/10/20/50/100 ms，重复1)~7) " + "\r\n"
                                        + "    9) 改变起搏间期为0.1 ms，重复1)~8)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.13 起搏器脈衝抑制";
                frm.tboxSECGConfig.Text = "    1) 選擇ECG-27 (1 mV, 1 Hz)信號輸出及RA當導聯線輸出 " + "\r\n"
                                        + "    2) 測量導聯 II，驗證所標示的心跳值符合製造商公開的數值 " + "\r\n"
                                        + "    3) 設定振幅為0 mV，驗證2)是否通過 " + "\r\n"
                                        + "    4) 改變起搏器振幅為 -2/100/-100/300/-300//700/-700 mV，重複2)~3) " + "\r\n"
                                        + "    5) 選擇ECG-27 (1 mV, 0.5 Hz)信號輸出及不勾選\"與主功能同步\"，設定起搏器速率為80bpm " + "\r\n"
                                        + "    6) 設定\"雙脈衝 (超前150ms)\"，然後 驗證2)是否通過 " + "\r\n"
                                        + "    7) 改變起搏器振幅為 -2/100/-100/300/-300//700/-700 mV，重複5)~6) " + "\r\n"
                                        + "    8) 改變\"過沖時間常數\"為4/10/20/50/100 ms，重複1)~7) " + "\r\n"
                                        + "    9) 改變起搏間期為0.1 ms，重複1)~8)";
            }

            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.13 Rejection of pacemaker pulses";

                // The manual steps nest. Step 8 reruns 5 to 7 for each of the nine amplitudes,
                // step 9 reruns 1 to 8 for each of the five overshoot constants, and step 10
                // reruns 1 to 9 at 0.1 ms duration, so every later step multiplies the work of the
                // earlier ones. After the blank lines, the same text box also holds a separate
                // automatic pacing sequence that runs at a chosen interval.
                frm.tboxSECGConfig.Text = " 1)  Select ECG-27(1 mV , 1 Hz), T Wave 0.2mV as output and RA as the output lead wire " + "\r\n"
                                        + " 2)  Pacing Amplitude 2mV and Pacing Duration 2mS, Measure lead II , check heart rate agrees with the values disclosed by the manufacturer. " + "\r\n"
                                        + " 3)  Set Amplitude and T Wave to 0mV then verify lead II as Pass Criterion" + "\r\n"
                                        + " 4)  Change Pacing Amplitude to -2mV, 100mV, -100mV, 300mV, -300mV, 500mV, -500mV, 700mV, -700mV, repeat 2) ~ 3)" + "\r\n"
                                        + " 5)  Select ECG-27(1 mV , 30BPM) as output and uncheck \"Synchronized with main function\" to set Pacing rate as 80BPM, verify lead II as Pass Criterion" + "\r\n"
                                        + " 6)  Set \"Double pulse(150ms advanced)\" then verify lead II as Pass Criterion" + "\r\n"
                                        + " 7)  Set \"Double pulse(250ms advanced)\" then verify lead II as Pass Criterion" + "\r\n"
                                        + " 8)  Change Pacing Amplitude to -2mV, 100mV, -100mV, 300mV, -300mV, 500mV, -500mV, 700mV, -700mV, repeat 5) ~ 7)" + "\r\n"
                                        + " 9)  Change \"Overshoot Time Constant\" to 4/10/20/50/100 ms, repeat 1) ~ 8)" + "\r\n"
                                        + "10)  Change \"Pacing Duration\" to 0.1ms, repeat 1) ~ 9)" + "\r\n \r\n\r\n"

                + "     ----------Auto Pacing Test Sequence----------" + "\r\n"
                                        + " 1) Please specify the test interval as (5/10/15/20/25/30/35/40/45/50/55/60 sec.)." + "\r\n"
                                        + " 2) Select RA as the output lead wire." + "\r\n"
                                        + " 3) Turn on “Auto Pacing” function (required test parameters had already been checked)" + "\r\n"
                                        + " 4) Verify that indicated heart rate agrees with the values disclosed by manufacturer during every test interval." + "\r\n";
            }
            frm.Show();
            return frm;
        }
        //------------------------------------------------------------------------------------------


        //*** 201.12.1.101.14 Synchronizing pulse for cardioversion
        private ShowSetting REF_2_27_1_101_14()
        {
            // Builds the cardioversion synchronizing-pulse clause with the shared layout fields
            // and culture branching.
            ShowSetting frm = new ShowSetting(this);
            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.14 心律复律的同步脉冲";
                frm.tboxSECGConfig.Text = "    1) 选择ECG-27 (1 Hz, 0.5 mV)信号输出及设定70 ms的QRS间期 " + "\r\n"
                                        + "    2) 用示波器验证心电图机同步脉冲输出的前缘不晚于输入信号R波波峰35 ms " + "\r\n"
                                        + "    3) 设定QRS间期为100 ms，验证2)是否通过 " + "\r\n"
                                        + "    4) 设定QRS间期为120 ms，验证2)是否通过 " + "\r\n"
                                        + "    5) 设定QRS间期为40 ms(仅婴幼儿心电图机)，验证2)是否通过 " + "\r\n"
                                        + "    6) 改变振幅为2 mV及5 mV，重复2)~5)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.14 心律複律的同步脈衝";
                frm.tboxSECGConfig.Text = "    1) 選擇ECG-27 (1 Hz, 0.5 mV)信號輸出及設定70 ms的QRS間期 " + "\r\n"
                                        + "    2) 用示波器驗證心電圖機同步脈衝輸出的前緣不晚於輸入信號R波波峰35 ms " + "\r\n"
                                        + "    3) 設定QRS間期為100 ms，驗證2)是否通過 " + "\r\n"
                                        + "    4) 設定QRS間期為120 ms，驗證2)是否通過 " + "\r\n"
                                        + "    5) 設定QRS間期為40 ms(僅嬰幼兒心電圖機)，驗證2)是否通過 " + "\r\n"
                                        + "    6) 改變振幅為2 mV及5 mV，重複2)~5)";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.14 Synchronizing pulse for cardioversion";
                // Step 2 sets the pass rule: the sync pulse's leading edge must come no later than
                // 35 ms after the R-wave peak. With the R peak at t = 0, an edge at 30 ms passes
                // and an edge at 40 ms fails. Steps 3 and 4 rerun that check at 100, 120 and, for
                // neonatal or paediatric units only, 40 ms QRS, and step 5 repeats steps 2 to 4 at
                // 2 mV and 5 mV.
                frm.tboxSECGConfig.Text =  " 1) Select ECG-27(1 Hz, 0.5 mV) as output and set QRS Duration as 70 ms " + "\r\n"
                                        + " 2) Using Oscilloscope verify that the leading edge of the ECG synchronizing pulse output occurs no " + "\r\n"
                                        + "      later than 35 ms from the peak of the R wave of the input signal." + "\r\n"
                                        + " 3) Change QRS Duration to 100/120 ms then verify 2) as Pass Criterion"+ "\r\n"
                                        + " 4) Change QRS Duration to 40 ms(for neonatal/paediatric ECG only) then verify 2) as pass criterion " + "\r\n"
                                        + " 5) Change Amplitude to 2/5mV then repeat 2) ~ 4)" + "\r\n";

            }
            // As in every method here, the window is shown before it is returned, so the caller
            // receives a window that is already visible.
            frm.Show();
            return frm;
        }
        //------------------------------------------------------------------------------------------        
    }
}
