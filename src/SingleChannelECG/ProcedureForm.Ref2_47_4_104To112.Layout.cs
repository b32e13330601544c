/*
 * Builds and shows the instruction windows for the IEC 60601-2-47 procedures and manages the
 * single procedure window this form keeps open. Each REF_2_47_4_* builder creates a ShowSetting
 * owned by this form, gives its title and content boxes the shared two-line geometry from the
 * m_sTestSeq2Line* fields, fills them with zh-Hans, zh-Hant or English text, shows the window
 * without blocking and returns it. REF_2_47 is the entry point: it checks the licence, reuses or
 * closes the window tracked in m_TestSeqForm, m_eTestSeqIEC and m_eTestSeqRule2_47, calls the
 * builder for the rule and records the result in those three fields. Closing this form restores
 * SECG defaults and re-enables the assistant buttons on formSECG. InitializeComponent lays out
 * three tabs, each hosting a ProcedureLib WPF control through an ElementHost.
 */
using ProcedureLib;
using SingleChannelECG;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace SingleChannelECG
{
    public partial class ProcedureForm : Form
    {
        //==============================================================
        private ShowSetting REF_2_47_4_104_Gain_stability()
        {
            // A new window is built on every call and this method never reuses one; whether an
            // existing window is brought forward or replaced is decided only by REF_2_47, which
            // stores the returned form.
            ShowSetting subForm = new ShowSetting(this);
            // Every builder in this file applies the same four shared fields, so changing
            // m_sTestSeq2LineTitleSize, m_sTestSeq2LineTitleLoc, m_sTestSeq2LineContentSize or
            // m_sTestSeq2LineContentLoc moves and resizes the title and content boxes of all these
            // procedure windows at once.
            subForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            subForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            subForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            subForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            // The culture is matched by exact Name, so only the neutral names "zh-Hans" and
            // "zh-Hant" select Chinese; a UI culture of "zh-CN" or "zh-TW" has a different Name
            // and falls through to the English text.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                // The trailing CRLF leaves the second line of the title box empty, whereas some
                // other builders put a sub-test label or requirement there.
                subForm.tboxSECGConfigTitle.Text = "201.12.4.4.105 增益稳定性 \r\n";
                // Steps are joined with CRLF because a WinForms TextBox only breaks lines on
                // "\r\n"; the leading spaces indent each step inside the content box.
                subForm.tboxSECGConfig.Text = "    1) 待测ECG先关机，开机后时间从零开始连续输入24小时信号。\r\n" +
                                              "    2) 先按下”执行”按键，同时开机并先设定增益为10mm/mV，然后逐个设定其他增益\r\n" +
                                              "    3) 连接输入电极至RA, LA, LL (V1至V6，如果需要)\r\n" +
                                              "    4) 连接参考电极至RL (如果使用)\r\n" +
                                              "    5) 选择RA当导联线输出\r\n" +
                                              "    6) 输出正弦波(2 mV, 5 Hz)，然后测量导联II(I/III/V1~V6)，在刚开始(时间为零)测试时，将待测设备开机。在一分钟时，\r\n" +
                                              "       测量幅度为A。在2/5/10/20/30/45/60/120/180……/1440分钟时(2分至24小时)，测量幅度应在A\uF0B10.03A内。\r\n" +
                                              "    7) 改变5)中的RA导联线至LA/LL/V1-V6，重复 6)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                subForm.tboxSECGConfigTitle.Text = "201.12.4.4.105 增益穩定度\r\n";
                subForm.tboxSECGConfig.Text = "    1) 待測ECG先關機，開機後時間從零開始連續輸入24小時信號。\r\n" +
                                              "    2) 先按下”執行”按鍵，同時開機並先设定增益为10mm/mV，然后逐个设定其他增益\r\n" +
                                              "    3) 連接輸入電極至RA, LA, LL (V1至V6，如果需要)\r\n" +
                                              "    4) 連接參考電極至RL (如果使用)\r\n" +
                                              "    5) 选择RA当导联线输出\r\n" +
                                              "    6) 输出正弦波(2 mV, 5 Hz)，然后测量导联II(I/III/V1~V6)，在剛開始(時間為零)測試時，將待測設備開機。在一分鐘時，\r\n" +
                                              "       測量幅度為A。在2/5/10/20/30/45/60/120/180……/1440分鐘時(2分至24小時)，測量幅度應在A\uF0B10.03A內。\r\n" +
                                              "    7) 改变5)中的RA导联线至LA/LL/V1-V6，重复 6)";
            }
            else
            {
                // English is the fallback for every culture not matched above, including cultures
                // other than Chinese and English.
                subForm.tboxSECGConfigTitle.Text = "201.12.4.4.105 Gain stability\r\n";
                subForm.tboxSECGConfig.Text = "   1) Start with the ECG off, then the test is run continuously from 0-60mins and once every following hour up to 24 h.\r\n" +
                                              "   2) Push “Start Test” button and Setup ECG to 10mm/mV, then one by one setup all fixed Gain.\r\n" +
                                              "   3) Connect  input electrodes to RA, LA, LL (up to V6 if required)\r\n" +
                                              "   4) Connect the reference electrode (if used) to RL\r\n" +
                                              "   5) Select RA as the output lead wire.\r\n" +
                                              "   6) Output Sine wave (2 mV, 5 Hz) and measure lead II(I/III/V1-V6), at time zero, the equipment is turned on. At 1min, \r\n" +
                                              "        measure amplitude as A, at 2/5/10/20/30/45/60/120/180…../1440 min, measured amplitude should be within A±0.03A.\r\n" +
                                              "   7) Change RA to LA / LL / V1 to V6 and repeat 6).\r\n";
            }
            // Show is non-modal and returns at once, so the caller gets the live window back and
            // the user can keep working in this form while the instructions stay open.
            subForm.Show();
            return subForm;
        }

        /// <summary>
        /// Builds the multichannel crosstalk instructions using the same layout and language
        /// selection as the other builders; only the title and step texts differ.
        /// </summary>
        private ShowSetting REF_2_47_4_107()
        {
            ShowSetting subForm = new ShowSetting(this);
            subForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            subForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            subForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            subForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                // The title again ends with CRLF and no second line, matching the gain-stability
                // layout.
                subForm.tboxSECGConfigTitle.Text = "201.12.4.4.107 通道串扰\r\n";
                subForm.tboxSECGConfig.Text = "    1) 选择正弦波输出 (4 mV, 10 Hz)\r\n" +
                                              "    2) 选择LL当导联线输出及测量导联I的Vpp查看是否通过\r\n" +
                                              "    3) 关掉LL，选择RA当导联线输出及测量导联III的Vpp查看是否通过\r\n" +
                                              "    4) 关掉RA，选择LA当导联线输出及测量导联II的Vpp查看是否通过\r\n" +
                                              "    5) 关掉LA\r\n" +
                                              "    6) 选择V1当导联线输出及测量除了V1的所有导联的Vpp查看是否通过\r\n" +
                                              "    7) 置换6)中的V1至V2~V6，然后重复6)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                subForm.tboxSECGConfigTitle.Text = "201.12.4.4.107 多通道串擾\r\n";
                subForm.tboxSECGConfig.Text = "    1) 選擇正弦波輸出 (4 mV, 10 Hz)\r\n" +
                                              "    2) 選擇LL當導聯綫輸出及測量導聯I的Vpp查看是否通過\r\n" +
                                              "    3) 關掉LL，選擇RA當導聯綫輸出及測量導聯III的Vpp查看是否通過\r\n" +
                                              "    4) 關掉RA，選擇LA當導聯綫輸出及測量導聯II的Vpp查看是否通過\r\n" +
                                              "    5) 關掉LA\r\n" +
                                              "    6) 選擇V1當導聯綫輸出及測量除了V1的所有導聯的Vpp查看是否通過\r\n" +
                                              "    7) 置換6)中的V1至V2~V6，然後重複6)";
            }
            else
            {
                // The English steps walk LL, RA and LA in turn, then V1 through V6, each measured
                // against the pass criterion; the order is part of the displayed text only and
                // nothing here enforces it.
                subForm.tboxSECGConfigTitle.Text = "201.12.4.4.107 Multichannel crosstalk\r\n";
                subForm.tboxSECGConfig.Text = "    1) Select Sine wave(4 mV , 10 Hz) as the output.\r\n" +
                                              "    2) Select LL as the output lead wire and measure lead I Vpp with Pass Criterion.\r\n" +
                                              "    3) Unselect LL and Select RA then measure lead III Vpp with Pass Criterion.\r\n" +
                                              "    4) Unselect RA and Select LA then measure lead II Vpp with Pass Criterion.\r\n" +
                                              "    5) Unselect LA.\r\n" +
                                              "    6) Select V1 and measure all leads except V1 Vpp with Pass Criterion.\r\n" +
                                              "    7) Change V1 in 6) to V2 to V6 and repeat 6).";
            }
            // The window is shown before being returned so that REF_2_47 can record it as the
            // current procedure window.
            subForm.Show();
            return subForm;
        }

        /// <summary>
        /// First of three frequency-response builders; the 108A, 108B and 108C windows share the
        /// title line and differ in the second title line and the steps.
        /// </summary>
        private ShowSetting REF_2_47_4_108A()
        {
            ShowSetting subForm = new ShowSetting(this);
            subForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            subForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            subForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            subForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                // The second title line carries the sub-test label so the three 108 windows can be
                // told apart at the same title size.
                subForm.tboxSECGConfigTitle.Text = "201.12.4.4.108 频率响应\r\n测试 a)";
                subForm.tboxSECGConfig.Text = "    1) 选择三角脉冲波输出 (3 mV, 0.05 Hz, 100ms脉冲宽)\r\n" +
                                              "    2) 选择RA/LA/LL/V1~V6当导联线输出及测量导联II/I/III/V1~V6的Vpp查看是否通过";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                subForm.tboxSECGConfigTitle.Text = "201.12.4.4.108 頻率響應\r\n測試 a)";
                subForm.tboxSECGConfig.Text = "    1) 選擇三角脉冲波輸出 (3 mV, 0.05 Hz, 100ms脈衝寬)\r\n" +
                                              "    2) 選擇RA/LA/LL/V1~V6當導聯綫輸出及測量導聯II/I/III/V1~V6的Vpp查看是否通過";
            }
            else
            {
                // The English title uses the same two-line form, with "Test a)" on its second
                // line.
                subForm.tboxSECGConfigTitle.Text = "201.12.4.4.108 Frequency response\r\nTest a)";
                subForm.tboxSECGConfig.Text = "    1) Select Rectangular Pulse, 0.05Hz, 3mV, pulse width 100ms as the output.\r\n" +
                                              "    2) Select RA/LA/LL/V1 to V6 as the output lead wire and measure lead II/I/III/V1 to V6 Vpp with Pass Criterion.";
            }
            // Shown non-modally like every other builder here.
            subForm.Show();
            return subForm;
        }

        /// <summary>
        /// Builds frequency-response test b); the steps first take a reference Vpp at one frequency
        /// and then compare other frequencies against it.
        /// </summary>
        private ShowSetting REF_2_47_4_108B()
        {
            ShowSetting subForm = new ShowSetting(this);
            subForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            subForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            subForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            subForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                // "b)" on the second title line distinguishes this window from 108A and 108C.
                subForm.tboxSECGConfigTitle.Text = "201.12.4.4.108 频率响应\r\n测试 b)";
                subForm.tboxSECGConfig.Text = "    1) 选择RA当导联线输出\r\n" +
                                              "    2) 输出正弦波(2 mV, 5Hz)，然后测量Vpp定义为Vref\r\n" +
                                              "    3) 改变5Hz为0.05/0.67/1/2/5/10/20/40/55 Hz，然后比较Vpp及Vref查看是否通过\r\n" +
                                              "       3.1) 如果心电图机可以测量ST间期，以0.05Hz替代0.67Hz\r\n" +
                                              "       3.2) 如果心电图机可记录婴儿低于10公斤，以55Hz替代40 Hz\r\n" +
                                              "    4) 改变 1) 中的 RA 为 LA / LL / V1~V6 然后重复 2) ~ 3).";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                subForm.tboxSECGConfigTitle.Text = "201.12.4.4.108 頻率響應\r\n測試 b)";
                subForm.tboxSECGConfig.Text = "    1) 選擇RA當導聯綫輸出\r\n" +
                                              "    2) 輸出正弦波(2 mV, 5Hz)，然後測量Vpp定義為Vref\r\n" +
                                              "    3) 改變5Hz為0.05/0.67/1/2/5/10/20/40/55 Hz，然後比較Vpp及Vref查看是否通過\r\n" +
                                              "       3.1) 如果心電圖機可以測量ST間期，以0.05Hz替代0.67Hz\r\n" +
                                              "       3.2) 如果心電圖機可記錄嬰兒低於10公斤，以55Hz替代40Hz\r\n" +
                                              "    4) 改變 1) 中的 RA 為 LA / LL / V1~V6 然後重復 2) ~ 3).";
            }
            else
            {
                subForm.tboxSECGConfigTitle.Text = "201.12.4.4.108 Frequency response\r\nTest b)";
                // The English text is the fallback for any culture other than the two Chinese
                // names checked above.
                subForm.tboxSECGConfig.Text = "    1) Select RA as the output lead wire.\r\n" +
                                              "    2) Output Sine wave(2 mV , 5 Hz) and measure Vpp as reference Vref.\r\n" +
                                              "    3) Change 5 Hz to 0.05 / 0.67 / 1 / 2 / 5 / 10 / 20 / 40 / 55 Hz and compare Vpp with Vref for Pass Criterion.\r\n" +
                                              "       3.1) Replace 0.05 to 0.67 Hz if ECG has ST SEGMENT measurement capability.\r\n" +
                                              "       3.2) Replace 55 to 40 Hz if ECG can record from infants weighting less than 10kg.\r\n" +
                                              "    4) Change RA in 1) to LA / LL / V1 to V6 and repeat 2) ~ 3).";
            }
            // Returning the shown window lets REF_2_47 bring it forward if the same rule is
            // requested again.
            subForm.Show();
            return subForm;
        }

        /// <summary>
        /// Builds frequency-response test c), a reference Vpp at one pulse width compared with a
        /// narrower pulse; layout and culture selection are the same as the other builders.
        /// </summary>
        private ShowSetting REF_2_47_4_108C()
        {
            ShowSetting subForm = new ShowSetting(this);
            subForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            subForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            subForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            subForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                // Sub-test label "c)" sits on the second title line.
                subForm.tboxSECGConfigTitle.Text = "201.12.4.4.108 频率响应\r\n测试 c)";
                subForm.tboxSECGConfig.Text = "    1) 选择RA当导联线输出\r\n" +
                                              "    2) 选择三角脉冲波输出 (1.5 mV, 1 Hz, 200ms脉冲宽)，然后测量Vpp定义为Vref\r\n" +
                                              "    3) 改变脉冲宽为40ms，然后比较Vpp及Vref查看是否通过\r\n" +
                                              "    4) 改变1)中的RA导联线至LA/LL/V1-V6，重复 2).";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                subForm.tboxSECGConfigTitle.Text = "201.12.4.4.108 頻率響應\r\n測試 c)";
                subForm.tboxSECGConfig.Text = "    1) 選擇RA當導聯綫輸出\r\n" +
                                              "    2) 選擇三角脉冲波輸出 (1.5 mV, 1 Hz, 200ms脈衝寬)，然後測量Vpp定義為Vref\r\n" +
                                              "    3) 改變脉冲寬為40ms，然後比較Vpp及Vref查看是否通過\r\n" +
                                              "    4) 改變1)中的RA導聯線至LA/LL/V1-V6，重復 2)";
            }
            else
            {
                // English title for test c), using the same two-line form as a) and b).
                subForm.tboxSECGConfigTitle.Text = "201.12.4.4.108 Frequency response\r\nTest c)";
                subForm.tboxSECGConfig.Text = "    1) Select RA as the output lead wire.\r\n" +
                                              "    2) Output Triangular pulse, 1Hz, 1.5mV, Pulse width: 200ms and measure Vpp as reference Vref.\r\n" +
                                              "    3) Change Pulse width to 40ms and compare Vpp with Vref for Pass Criterion.\r\n" +
                                              "    4) Change RA in 1) to LA / LL / V1 to V6 and repeat 2) ~ 3).";
            }
            // Shown without blocking and handed back to the caller.
            subForm.Show();
            return subForm;
        }

        /// <summary>
        /// Builds the first of two pacemaker-pulse windows; 109A and 109B share the clause number
        /// and are told apart by the requirement on the second title line.
        /// </summary>
        private ShowSetting REF_2_47_4_109A()
        {
            ShowSetting subForm = new ShowSetting(this);
            subForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            subForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            subForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            subForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                // Here the second title line holds the requirement itself, so a long Chinese
                // sentence has to fit the shared title box width.
                subForm.tboxSECGConfigTitle.Text = "201.12.4.4.109 起搏脉冲显示功能\r\n不应该被一个植入体内起博器的运作所影响";
                subForm.tboxSECGConfig.Text = "    1) 选择RA当导联线输出\r\n" +
                                              "    2) 选择正弦波输出 (2 mV, 10 Hz)，起搏振幅为200mV，间期为1 ms。\r\n" +
                                              "    3) 等待30秒，然后测量导联II及查看是否通过\r\n" +
                                              "    4) 改变1)中的RA导联线至LA/LL/V1-V6及3)中的导联 II至 I/III/V1~V6重复 1)~3)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                subForm.tboxSECGConfigTitle.Text = "201.12.4.4.109 起搏器脈衝顯示功能\r\n不應該被一個植入體內起博器的運作所影響";
                subForm.tboxSECGConfig.Text = "    1) 選擇RA當導聯綫輸出\r\n" +
                                              "    2) 選擇正弦波輸出 (2 mV, 10 Hz)，起搏振幅爲200mV，間期爲1 ms。\r\n" +
                                              "    3) 等待30秒，然後測量導聯II及查看是否通過\r\n" +
                                              "    4) 改變1)中的RA導聯線至LA/LL/V1-V6及3)中的導聯 II至 I/III/V1~V6重復 1)~3)";
            }
            else
            {
                // The English requirement is longer than the Chinese one, and it uses the same
                // title box size because the geometry is shared.
                subForm.tboxSECGConfigTitle.Text = "201.12.4.4.109 Function in the presence of pacemaker pulses\r\nShall not be affected by the operation of an implanted pacemaker";
                subForm.tboxSECGConfig.Text = "    1) Select RA as the output lead wire.\r\n" +
                                              "    2) Output Sine wave(2 mV , 10 Hz) with Pacing Amplitude 200mV, Duration 1ms.\r\n" +
                                              "    3) Wait for 30s then measure lead II with Pass Criterion.\r\n" +
                                              "    4) Change RA in 1) to LA / LL / V1 to V6 and lead II in 3) to I / III / V1 to V6 to repeat 1) ~ 3).";
            }
            // Non-modal, like the other builders.
            subForm.Show();
            return subForm;
        }

        /// <summary>
        /// Builds the second pacemaker-pulse window, where the steps vary pacing amplitude and
        /// duration and repeat the lead II measurement each time.
        /// </summary>
        private ShowSetting REF_2_47_4_109B()
        {
            ShowSetting subForm = new ShowSetting(this);
            subForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            subForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            subForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            subForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                // The second title line states this window's requirement, which separates it from
                // 109A.
                subForm.tboxSECGConfigTitle.Text = "201.12.4.4.109 起搏脉冲显示功能\r\n针对起博脉冲的出现，应产生一个可见的纪录";
                // The embedded quotes are escaped so the on-screen step shows the option name in
                // quotation marks.
                subForm.tboxSECGConfig.Text = "    1) 选择RA当导联线输出\r\n" +
                                              "    2) 选择正弦波输出 (2 mV, 10 Hz)，起搏振幅为2 mV，间期为2 ms。\r\n" +
                                              "    3) 不勾选\"与主功能同步\"，起搏速率 100BPM。\r\n" +
                                              "    4) 等待30秒，然后测量导联II及查看是否通过\r\n" +
                                              "    5) 改变起博振幅为200mV，重复4)\r\n" +
                                              "    6) 改变起博振幅为20mV，间期为 0.1ms，重复4)\r\n" +
                                              "    7) 改变起博振幅为2mV，重复4)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                subForm.tboxSECGConfigTitle.Text = "201.12.4.4.109 起搏器脈衝顯示功能\r\n針對起博脈衝的出現，應產生一個可見的紀錄";
                subForm.tboxSECGConfig.Text = "    1) 選擇RA當導聯綫輸出\r\n" +
                                              "    2) 選擇正弦波輸出 (2 mV, 10 Hz)，起搏振幅爲2 mV，間期爲2 ms。\r\n" +
                                              "    3) 不勾選\"與主功能同步\"，起搏速率 100BPM。\r\n" +
                                              "    4) 等待30秒，然後測量導聯II及查看是否通過\r\n" +
                                              "    5) 改變起博振幅為200mV，重複4)\r\n" +
                                              "    6) 改變起博振幅為20mV，間期爲 0.1ms，重複4)\r\n" +
                                              "    7) 改變起博振幅為2mV，重複4)";
            }
            else
            {
                // English fallback for 109B; the amplitude steps run 2 mV, 200 mV, 20 mV and back
                // to 2 mV, each step followed by repeating step 4.
                subForm.tboxSECGConfigTitle.Text = "201.12.4.4.109 Function in the presence of pacemaker pulses\r\nShall produce a visible recording for pacemaker pulses";
                subForm.tboxSECGConfig.Text = "    1) Select RA as the output lead wire.\r\n" +
                                              "    2) Output Sine wave(2 mV , 10 Hz) with Pacing Amplitude 2mV, Duration 2ms.\r\n" +
                                              "    3) Uncheck synchronized with main function, pacing rate 100BPM.\r\n" +
                                              "    4) Wait for 30s then measure lead II with Pass Criterion.\r\n" +
                                              "    5) Change Pacing Amplitude 2mV to 200mV then repeat 4).\r\n" +
                                              "    6) Change Pacing Amplitude 200mV to 20mV and Duration 2ms to 0.1ms then repeat 4).\r\n" +
                                              "    7) Change Pacing Amplitude 20mV to 2mV then repeat 4).";
            }
            // Shown non-modally and returned for REF_2_47 to track.
            subForm.Show();
            return subForm;
        }

        /// <summary>
        /// Builds the temporal-alignment instructions, the last builder in this file; the steps
        /// start at 0 for a setup step that comes before the signal selection.
        /// </summary>
        private ShowSetting REF_2_47_4_112()
        {
            ShowSetting subForm = new ShowSetting(this);
            subForm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            subForm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            subForm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            subForm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                // The title has no second line, as in the gain-stability and crosstalk windows.
                subForm.tboxSECGConfigTitle.Text = "201.12.4.4.112 时间轴对齐\r\n";
                subForm.tboxSECGConfig.Text = "    0) ECG增益先设定为25mm/s, 10mm/mV，然后逐个设定其他所有扫瞄速度\r\n" +
                                              "    1) 选择矩形脉冲输出 (1 mV, 1 Hz, 200ms脉冲宽)。\r\n" +
                                              "    2) 选择RA/LA/LL/V1~V6当导联线输出\r\n" +
                                              "    3) 测量及比较导联 II/I/III/V1~V6 的 Vpp查看是否通过";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                subForm.tboxSECGConfigTitle.Text = "201.12.4.4.112 時間對齊\r\n";
                subForm.tboxSECGConfig.Text = "    0) ECG增益先設定為25mm/s, 10mm/mV，然後逐個設定其他所有掃瞄速度\r\n" +
                                              "    1) 選擇矩形脈衝輸出 (1 mV, 1 Hz, 200ms脈衝寬)。\r\n" +
                                              "    2) 選擇RA/LA/LL/V1~V6當導聯綫輸出\r\n" +
                                              "    3) 測量及比較導聯 II/I/III/V1~V6 的 Vpp查看是否通過";
            }
            else
            {
                // English fallback title for 201.12.4.4.112.
                subForm.tboxSECGConfigTitle.Text = "201.12.4.4.112 Temporal alignment\r\n";
                subForm.tboxSECGConfig.Text = "    0) Setup ECG to 25mm/s, 10mm/mV then one by one setup all sweep speed.\r\n" +
                                              "    1) Select Rectangular pulse(1 mV , 1 Hz) with pulse width 200ms as the output.\r\n" +
                                              "    2) Select RA/LA/LL/V1 to V6 as the output lead wire.\r\n" +
                                              "    3) Measure and compare lead Vpp II/I/III/V1~V6 with Pass Criterion.";
            }
            // Shown without blocking; the returned window becomes the tracked procedure window.
            subForm.Show();
            return subForm;
        }
        //==============================================================
        private void REF_2_47(RUN_2_47_E rule)
        {
            // Opens the IEC 60601-2-47 procedure window for one rule. At most one procedure window
            // is kept, tracked by m_TestSeqForm together with m_eTestSeqIEC and
            // m_eTestSeqRule2_47. CheckoutLicence is the left operand of &&, so it runs for every
            // rule. Only when it fails do the exemptions matter: R4_4_101 and R4_4_101_D open
            // without a licence. isGBAssistant decides which licence feature is checked.
            if(   !AssistantLicence.CheckoutLicence(true == isGBAssistant ? AssistantFeature_E.FEATURE_GB201_247 : AssistantFeature_E.FEATURE_201_247) 
               && RUN_2_47_E.R4_4_101  != rule
               && RUN_2_47_E.R4_4_101_D != rule)
            {// trial version
                // The dialog is modal, so the rest of REF_2_47 waits until the user closes it.
                AssistantActiveDlg dlg = new AssistantActiveDlg(false);
                // Cancel closes this whole ProcedureForm, which raises FormClosed and so runs
                // onFormClosed; any other result leaves the form open.
                if (DialogResult.Cancel == dlg.ShowDialog())
                {
                    this.Close();
                }
                // Returns in both cases, so no procedure window is opened or recorded for a rule
                // that failed the licence check.
                return;
            }
            // At most one procedure window exists; it is either brought forward when it already
            // matches the request, or closed so a new one can take its place.
            if (null != m_TestSeqForm)
            {
                // m_TestSeqForm can hold a window opened for another standard, so the standard and
                // the rule must both match before the existing window is reused.
                if (    IEC_STANDARD_E.IEC_2_47 == m_eTestSeqIEC
                     && rule == this.m_eTestSeqRule2_47)
                {
                    // Activating instead of rebuilding keeps the window's position and text as
                    // they were when it opened, so a culture change since then does not show up
                    // until another rule is chosen.
                    m_TestSeqForm.Activate();
                    // Nothing else changes, so the three tracking fields still describe this
                    // window.
                    return;
                }
                else
                {
                    // The old window is closed before the field is cleared so it does not stay on
                    // screen untracked.
                    m_TestSeqForm.Close();
                    m_TestSeqForm = null;
                }
            }

            // Stays null when the rule matches no case below, which also stops the tracking fields
            // from being updated.
            ShowSetting subForm = null;
            switch (rule)
            {
            case RUN_2_47_E.R4_4_101:                    // 201.12.4.4.101
                // Rule R4_4_101 and the R4_4_101_D rule below are the two that skip the licence
                // gate above.
                subForm = REF_2_47_4_101();
                break;
            case RUN_2_47_E.R4_4_101_D:                   // 201.12.4.4.101
                subForm = REF_2_47_4_101D();
                break;
            case RUN_2_47_E.R4_4_102:                    // 201.12.4.4.102
                subForm = REF_2_47_4_102();
                break;
            case RUN_2_47_E.R4_4_104:                    // 201.12.4.4.104
                subForm = REF_2_47_4_104();
                break;
            // This case opens the 201.12.4.4.105 instructions, as its own comment says, even
            // though the rule name carries 104.
            case RUN_2_47_E.R4_4_104_Gain_stability:     // 201.12.4.4.105 Gain stability
                subForm = REF_2_47_4_104_Gain_stability();
                break;
            case RUN_2_47_E.R4_4_107:                    // 201.12.4.4.107
                subForm = REF_2_47_4_107();
                break;
            case RUN_2_47_E.R4_4_108A:                   // 201.12.4.4.108 - Test (a)
                subForm = REF_2_47_4_108A();
                break;
            case RUN_2_47_E.R4_4_108B:                   // 201.12.4.4.108 - Test (b)
                subForm = REF_2_47_4_108B();
                break;
            case RUN_2_47_E.R4_4_108C:                   // 201.12.4.4.108 - Test (c)
                subForm = REF_2_47_4_108C();
                break;
            case RUN_2_47_E.R4_4_109A:                   // 201.12.4.4.109 - Pacemaker pulses
                subForm = REF_2_47_4_109A();
                break;
            case RUN_2_47_E.R4_4_109B:                   // 201.12.4.4.109 - Pacemaker pulses
                subForm = REF_2_47_4_109B();
                break;
            case RUN_2_47_E.R4_4_112:                    // 201.12.4.4.112
                subForm = REF_2_47_4_112();
                break;
            // An unlisted rule opens nothing; if a different window was open it has already been
            // closed above, so no procedure window remains.
            default:
                break;
            }
            // The tracking fields are written only after a window was actually created, keeping
            // them in step with m_TestSeqForm.
            if (null != subForm)
            {
                // These three assignments together are what the reuse check above compares, so all
                // of them have to be set here.
                m_eTestSeqIEC = IEC_STANDARD_E.IEC_2_47;
                m_TestSeqForm = subForm;
                m_eTestSeqRule2_47 = rule;
            }
        }
        //==============================================================
        private void onFormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs when ProcedureForm closes, whether the user closes it or the Cancel path in
            // REF_2_47 does; SECG settings are reset to defaults first and the graph scale is
            // refreshed after.
            SECGResetDefault();
            // formSECG is passed as the sender and null as the event arguments, as if its own
            // handler had been invoked.
            this.formSECG.UpdateGraphScale(formSECG, null);
            // The three assistant buttons on formSECG are re-enabled here and nowhere else in this
            // file.
            this.formSECG.btnAssistant.Enabled = true;
            this.formSECG.btnAssistant2.Enabled = true;
            this.formSECG.btnAssistant3.Enabled = true;
        }
        //==============================================================
        private void onFormResize(object sender, EventArgs e)
        {
            double ratio_width = this.Width / oldWidth;
            double ratio_height = this.Height / oldHeight;
            // The current size becomes the baseline that the next Resize event divides by.
            this.oldWidth = this.Width;
            this.oldHeight = this.Height;
        }
        //==============================================================
        protected override void Dispose(bool disposing)
        {
            // components is only disposed on the explicit Dispose path; on the finalizer path
            // (disposing false) managed objects are not touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form disposal runs in every case, including when components is null.
            base.Dispose(disposing);
        }
        //==============================================================
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcedureForm));
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.elementHost3 = new System.Windows.Forms.Integration.ElementHost();
            this.uc2_47Procedure = new ProcedureLib.uc2_47();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.elementHost2 = new System.Windows.Forms.Integration.ElementHost();
            this.uc2_27Procedure = new ProcedureLib.uc2_27();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.uc2_25Procedure = new ProcedureLib.uc2_25();
            this.tcIEC60601 = new System.Windows.Forms.TabControl();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tcIEC60601.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.elementHost3);
            this.tabPage3.Font = new System.Drawing.Font("DFKai-SB", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tabPage3.Location = new System.Drawing.Point(4, 33);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(588, 501);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "IEC60601-2-47:2012";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // elementHost3
            // 
            this.elementHost3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.elementHost3.Location = new System.Drawing.Point(0, 1);
            this.elementHost3.Name = "elementHost3";
            this.elementHost3.Size = new System.Drawing.Size(588, 498);
            this.elementHost3.TabIndex = 1;
            this.elementHost3.Text = "elementHost3";
            this.elementHost3.Child = this.uc2_47Procedure;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.elementHost2);
            this.tabPage2.Font = new System.Drawing.Font("DFKai-SB", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tabPage2.Location = new System.Drawing.Point(4, 33);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(588, 501);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "IEC60601-2-27:2011";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // elementHost2
            // 
            this.elementHost2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.elementHost2.Location = new System.Drawing.Point(0, 1);
            this.elementHost2.Name = "elementHost2";
            this.elementHost2.Size = new System.Drawing.Size(588, 498);
            this.elementHost2.TabIndex = 2;
            this.elementHost2.Text = "elementHost2";
            this.elementHost2.Child = this.uc2_27Procedure;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.elementHost1);
            this.tabPage1.Font = new System.Drawing.Font("DFKai-SB", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.tabPage1.Location = new System.Drawing.Point(4, 33);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(588, 501);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "IEC60601-2-25:2011";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // elementHost1
            // 
            this.elementHost1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.elementHost1.Location = new System.Drawing.Point(3, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(585, 498);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.uc2_25Procedure;
            // 
            // tcIEC60601
            // 
            this.tcIEC60601.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcIEC60601.Controls.Add(this.tabPage1);
            this.tcIEC60601.Controls.Add(this.tabPage2);
            this.tcIEC60601.Controls.Add(this.tabPage3);
            this.tcIEC60601.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tcIEC60601.Location = new System.Drawing.Point(17, 12);
            this.tcIEC60601.Name = "tcIEC60601";
            this.tcIEC60601.SelectedIndex = 0;
            this.tcIEC60601.Size = new System.Drawing.Size(596, 538);
            this.tcIEC60601.TabIndex = 0;
            // 
            // ProcedureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(625, 549);
            this.Controls.Add(this.tcIEC60601);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(700, 0);
            this.Name = "ProcedureForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SECG Assistant";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.onFormClosed);
            this.Load += new System.EventHandler(this.AddIn_Load);
            this.Resize += new System.EventHandler(this.onFormResize);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tcIEC60601.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
