/*
 * Builds the operator instruction panels for a set of numbered test clauses and runs the
 * interactive 2_27 measurement procedures that drive the single-channel ECG signal output. Each
 * REF_ method creates a ShowSetting window tied to this form, sizes and places its title and body
 * text boxes from shared fields, and fills them with text chosen by the current UI culture. It
 * then shows the window without blocking and returns it. Each RUN method follows one sequence:
 * reset to defaults, select the output lead, set amplitude, rate and waveform from fixed values or
 * values held by uc2_27Procedure, then block on a modal result dialog. After the dialog closes,
 * the output is switched off and defaults are restored, and the _TEST variants also store the
 * amplitude left in the dialog when it returns OK.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Threading;

using eJetMicro2CSharp;
using ProcedureLib;

namespace SingleChannelECG
{
    public partial class ProcedureForm : Form
    {
        /// <summary>
        /// Shows the instructions for the high-frequency response method E check. A 200 ms triangle
        /// pulse on LA gives the reference reading and a 20 ms pulse gives the compared reading.
        /// The window is shown without blocking, so the method returns at once and the caller
        /// receives the instance to keep or close.
        /// </summary>
        private ShowSetting REF_2_25_4_107_1_1_1E()
        {
            ShowSetting setContent;
            // Passing this form to the constructor links the panel to ProcedureForm. Every builder
            // in this file repeats the same steps: create, lay out, fill and show.
            setContent = new ShowSetting(this);

            // The title and content geometry comes from shared m_sTestSeq2Line fields, so every
            // instruction panel here lands at the same place and size. Changing those fields moves
            // all of them at once.
            setContent.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            setContent.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            setContent.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            setContent.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            // The culture check is an exact string comparison on CurrentUICulture.Name. Only the
            // names zh-Hans and zh-Hant select Chinese text, so a specific culture such as zh-CN
            // or zh-TW falls through to the English branch.
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                setContent.tboxSECGConfigTitle.Text = 
                    "201.12.4.107.1.1.1  高频响应 方法 E";

                setContent.tboxSECGConfig.Text = 
                      "    1) 选择 LA 当导联线输出 \r\n" +
                    "    2) 选择三角脉冲波输出 (1.5 mV, 1 Hz, 200ms 脉冲宽)，测量Vref\r\n" +
                    "    3) 选择三角脉冲波输出 (1.5 mV, 1 Hz, 20ms 脉冲宽)，测量Vpp";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                setContent.tboxSECGConfigTitle.Text =
                    "201.12.4.107.1.1.1  高頻響應 方法 E";

                setContent.tboxSECGConfig.Text = 
                      "    1) 選擇 LA 當導聯綫輸出 \r\n" +
                    "    2) 選擇三角脉衝波輸出 (1.5 mV, 1 Hz, 200ms 脉衝寬)，測量Vref\r\n" +
                    "    3) 選擇三角脉衝波輸出 (1.5 mV, 1 Hz, 20ms 脉衝寬)，測量Vpp";
            }
            else
            {
                // English is the fallback for every culture not matched above. Its body also
                // carries the pass condition the operator checks against: Vpp between 0.9 Vref and
                // Vref.
                setContent.tboxSECGConfigTitle.Text =
                    "201.12.4.107.1.1.1  High frequency response method E";

                setContent.tboxSECGConfig.Text =
                    "1) Select LA as the output lead wire \r\n" +
                    "2) Select triangle pulse (1.5 mV , 1 Hz, 200ms pulse width)  \r\n" +
                    "    as the output and measure lead I voltage as Vref  \r\n" +
                    "3) Select triangle pulse(1.5 mV , 1Hz , 20ms pulse width)  \r\n" +
                    "    as the output and measure lead I voltage as Vpp, verify 0.9 Vref< Vpp <Vref";
            }
            
            // Show does not block, so the panel stays open while the operator keeps using the main
            // form. The returned reference is the only handle this method keeps on it.
            setContent.Show();
            return setContent;
        }
        
        /// <summary>
        /// Shows the low-frequency impulse response instructions: a 3 mV, 100 ms rectangular pulse
        /// on LA, followed by measurement of the offset and slope after the pulse. Layout and
        /// culture selection match the other builders in this file.
        /// </summary>
        private ShowSetting REF_2_25_4_107_1_1_2()
        {
            ShowSetting setContent;
            setContent = new ShowSetting(this);

            setContent.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            setContent.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            setContent.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            setContent.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                setContent.tboxSECGConfigTitle.Text =
                    "201.12.4.107.1.1.2 低频(脉冲)响应";

                setContent.tboxSECGConfig.Text = 
                      "    1) 选择LA当导联线输出 \r\n" +
                    "    2) 选择矩形脉冲波输出 (3 mV, 1 Hz, 100ms 脉冲宽)，测量最大偏移及斜率";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                setContent.tboxSECGConfigTitle.Text = 
                    "201.12.4.107.1.1.2 低頻(脉衝)響應";

                setContent.tboxSECGConfig.Text = 
                      "    1) 選擇LA當導聯綫輸出 \r\n" +
                    "    2) 選擇矩形脉衝波輸出 (3 mV, 1 Hz, 100ms 脉衝寬)，測量最大偏移及斜率";
            }
            else
            {
                setContent.tboxSECGConfigTitle.Text =
                    "201.12.4.107.1.1.2 Low frequency (impulse) response";

                // The English body adds setup lines before the numbered steps: 10 mm/mV gain,
                // drift filter off and 0.05 Hz bandwidth. It also states the limits offset < 0.1
                // mV and slope < 0.3 mV/s.
                setContent.tboxSECGConfig.Text = 
                    "Set the GAIN to 10 mm/mV and suggest to turn off drift filter,  \r\n" +
                    "set the correct 0.05Hz bandwidth  \r\n" +
                    "1) Select LA as the output lead wire.  \r\n" +
                    "2) Select rectangular pulse(3 mV , 1 Hz , 100ms pulse width) as  \r\n" +
                    "    the output and Measure lead I rectangular pulse offset and  \r\n" +
                    "    slop of undershoot, Offset < 0.1mV and slop <0.3 mV/s. ";
            }
            
            setContent.Show();
            return setContent;
        }

        /// <summary>
        /// Shows the linearity and dynamic range instructions. A square wave is combined with the
        /// 40 Hz dynamic range signal, and the measurement is repeated at +300 mV and -300 mV DC
        /// offset, first without and then with common mode to RL/N.
        /// </summary>
        private ShowSetting REF_2_25_4_107_2()
        {
            ShowSetting setContent;
            setContent = new ShowSetting(this);

            setContent.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            setContent.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            setContent.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            setContent.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                setContent.tboxSECGConfigTitle.Text =
                    "201.12.4.107.2 线性及动态范围";

                setContent.tboxSECGConfig.Text = 
                      "    1) 选择RA当导联线输出 \r\n" +
                    "    2) 选择方波输出 (7.5 mV, 2 Hz)，并开启动态范围(2.5 mV, 40Hz)\r\n" +
                    "    3) 测量Vpp\r\n" +
                    "    4) 设定直流偏压为300 mV，然后测量Vpp  \r\n" +
                    "    5) 设定直流偏压为 -300 mV，然后测量Vpp  \r\n" +
                    "    6) 勾选共模接至RL/N\r\n" +
                    "    7) 设定直流偏压为300 mV，然后测量Vpp \r\n" +
                    "    8) 设定直流偏压为 -300 mV，然后测量Vpp";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                setContent.tboxSECGConfigTitle.Text = 
                    "201.12.4.107.2 綫性及動態範圍";

                setContent.tboxSECGConfig.Text = 
                      "    1) 選擇RA當導聯綫輸出 \r\n" +
                    "    2) 選擇方波輸出 (7.5 mV, 2 Hz)，幷開啓動態範圍(2.5 mV, 40Hz)\r\n" +
                    "    3) 測量Vpp \r\n" +
                    "    4) 設定直流偏壓爲300 mV，然後測量Vpp  \r\n" +
                    "    5) 設定直流偏壓爲 -300 mV，然後測量Vpp  \r\n" +
                    "    6) 勾選共模接至RL/N\r\n" +
                    "    7) 設定直流偏壓爲300 mV，然後測量Vpp \r\n" +
                    "    8) 設定直流偏壓爲 -300 mV，然後測量Vpp";
            }
            else
            {
                setContent.tboxSECGConfigTitle.Text = "201.12.4.107.2 Linearity and dynamic range";
                // In the English steps, A is the minimum gain in mm/mV, and the square wave level
                // for each recording width is derived from it. For example, with A = 5 the 50%
                // level is 5 - 10/5 = 3 mV and the 100% level is 10 - 10/5 = 8 mV.
                setContent.tboxSECGConfig.Text = 
                    "The widest effective recording width shall be capable of recording 10 mVpp (±5 mV). \r\n" +
                    "1) Set the EUT to minimum Gain  A  mm/mV.  \r\n" +
                    "2) Select recording width: 0%, 50%, 75%, 100%. \r\n" +
                    "3) Select RA as the output lead wire.  \r\n" +
                    "4) Enable dynamic range test function(amplitude: A/10 mV, frequency: 40 Hz). \r\n" +
                    "5) Select square wave [0(0%)]/[5-10/A (50%)]/[7.5-10/A (75%)]/[10-10/A (100%)] mV,  2 Hz as the output.  \r\n" +
                    "6) For square wave 0/(5-10/A)/(7.5-10/A)/(10-10/A) mV, measure lead II 40Hz sine wave amplitude A, verify A is 10±0.5mm. \r\n" +
                    "7) Set DC Offset to +300/-300 mV, repeat 5)-6)  \r\n" +
                    "8) Check Common mode to RL/N.   \r\n" +
                    "9) Set DC Offset to +300/-300 mV, repeat 5)-6).   \r\n";
            }
            
            setContent.Show();
            return setContent;
        }

        /// <summary>
        /// Shows recording speed method a): a 0.5 mV, 25 Hz triangle on RA, with the duration of 10
        /// and 40 cycles of lead II checked at two paper speeds.
        /// </summary>
        private ShowSetting REF_2_25_4_108_3_2()
        {
            ShowSetting setContent;
            setContent = new ShowSetting(this);

            setContent.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            setContent.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            setContent.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            setContent.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                setContent.tboxSECGConfigTitle.Text =
                    "201.12.4.108.3.2 纪录速度 - 方法 a)";

                setContent.tboxSECGConfig.Text = 
                      "    1) 设定扫瞄速度為10mm/s，然后 50mm/s \r\n" +
                    "    2) 选择 RA 三角波输出 (0.5 mV, 25 Hz) \r\n" +
                    "    3) 测量导联 II 10周期及40周期的间期，是否符合标准所需";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                setContent.tboxSECGConfigTitle.Text =
                    "201.12.4.108.3.2 紀錄速度 - 方法 a)";

                setContent.tboxSECGConfig.Text =
                      "    1) 設定掃瞄速度為10mm/s，然後 50mm/s \r\n" +
                    "    2) 選擇 RA 三角波輸出 (0.5 mV, 25 Hz) \r\n" +
                    "    3) 測量導聯 II 10周期及40周期的間期，是否符合標準所需";
            }
            else
            {
                setContent.tboxSECGConfigTitle.Text = "201.12.4.108.3.2 Recording speed - Method a)";
                // At 25 mm/s, the 25 Hz wave gives 10 cycles in 0.4 s, which is 10 mm of trace,
                // and 40 cycles in 1.6 s, which is 40 mm. At 50 mm/s both lengths double.
                setContent.tboxSECGConfig.Text =
                      "    1) Setup the speed to 25 mm/s, then 50 mm/s \r\n" +
                    "    2) Output triangle, 0.5mV, 25Hz to RA \r\n" +
                    "    3) Measure lead II and check the periods of 10 cycles and 40 cycles meet with standard";
            }
            
            setContent.Show();
            return setContent;
        }
        /// <summary>
        /// Shows recording speed method b), which uses a 1 mV, 2 Hz triangle pulse with a 50 ms
        /// width on RA and checks the spacing of consecutive pulses in lead II.
        /// </summary>
        private ShowSetting REF_2_25_4_108_3_2_b()
        {
            ShowSetting setContent;
            setContent = new ShowSetting(this);

            setContent.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            setContent.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            setContent.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            setContent.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                setContent.tboxSECGConfigTitle.Text =
                    "201.12.4.108.3.2 纪录速度 - 方法 b)";

                setContent.tboxSECGConfig.Text = 
                      "    1) 设定扫瞄速度為10mm/s，然后 50mm/s 选择 \r\n" +
                    "    2) 选择三角脉冲波输出 (1 mV, 2 Hz, 50ms 脉冲宽)，RA当导联线输出 \r\n" +
                    "    3) 测量导联 II，误差不得超过 ±5%。";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                setContent.tboxSECGConfigTitle.Text =
                    "201.12.4.108.3.2 紀錄速度 - 方法 b)";

                setContent.tboxSECGConfig.Text =
                      "    1) 設定掃瞄速度為10mm/s，然後 50mm/s \r\n" +
                    "    2) 選擇三角脉衝波輸出 (1 mV, 2 Hz, 50ms 脉衝寬)，RA當導聯綫輸出 \r\n" +
                    "    3) 測量導聯 II，誤差不得超過 ±5%。";
            }
            else
            {
                setContent.tboxSECGConfigTitle.Text = "201.12.4.108.3.2 Recording speed - Method b)";

                // The tolerances follow from the pulse rate. Eight intervals at 2 Hz last 4 s,
                // which is 100 mm at 25 mm/s and 200 mm at 50 mm/s, and ±5% of those gives the ±5
                // mm and ±10 mm bounds. The tab characters align the step text after each number.
                setContent.tboxSECGConfig.Text =
                      "    1)\tSetup the speed to 25 mm/s, then 50 mm/s \r\n" +
                    "    2)\tOutput triangle pulse, 1 mV, 2 Hz (120/min), 50 ms pulse width to RA \r\n" +
                    "    3)\tMeasure lead II and check the eight intervals between any nine consecutive " +
                        "pulses/complexes occupy 100 mm ± 5 mm for 25 mm/s and 200 mm ± 10 mm for 50 mm/s.";
            }
            
            setContent.Show();
            return setContent;
        }

        /// <summary>
        /// Shows pacemaker test 1: a 1 mV, 40 Hz sine on the chosen lead wire, with 250 mV, 2 ms
        /// pacing pulses at 100 bpm that are not synchronized to the sine wave.
        /// </summary>
        private ShowSetting REF_2_25_4_109A()
        {
            ShowSetting setContent;
            setContent = new ShowSetting(this);

            setContent.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            setContent.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            setContent.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            setContent.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;
            
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                setContent.tboxSECGConfigTitle.Text = "201.12.4.109 在有心脏起搏器的情况下使用 (测试 1)";

                setContent.tboxSECGConfig.Text = 
                      "    1) 选择RA,LA,LL,V1,V2,V3,V4,V5,V6当导联线输出 \r\n" +
                    "    2) 选择正弦波输出 (1 mV, 40 Hz) \r\n" +
                    "    3) 设定起搏振幅为250 mV，间期为2 ms，速率为 100 bpm \r\n" +
                    "    4) 不同步起搏及正弦波速率\r\n"+
                    "    5) 测量正弦波的峰对谷振幅及位置是否符合标准所需";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                setContent.tboxSECGConfigTitle.Text = 
                    "201.12.4.109 與心臟起搏器一起使用 (測試 1)";

                setContent.tboxSECGConfig.Text = 
                      "    1) 選擇RA,LA,LL,V1,V2,V3,V4,V5,V6當導聯綫輸出 \r\n" +
                    "    2) 選擇正弦波輸出 (1 mV, 40 Hz) \r\n" +
                    "    3) 設定起搏振幅爲250 mV，間期爲2 ms，速率爲 100 bpm \r\n" +
                    "    4) 不同步起搏及正弦波速率\r\n"+
                    "    5) 測量正弦波的峰對穀振幅及位置是否符合標準所需";
            }
            else
            {
                setContent.tboxSECGConfigTitle.Text = "201.12.4.109 Use with cardiac pacemakers(Test 1)";
                // Wrapped continuation lines are indented with spaces so they line up under the
                // text of their step in the content box.
                setContent.tboxSECGConfig.Text = 
                      "    1) Select RA,LA,LL,V1,V2,V3,V4,V5 or V6 as the output leadwire \r\n" +
                    "    2) Select sine wave(1 mV , 40 Hz) as the output \r\n" +
                    "    3) Set pacing amplitude to 250 mV, pacing duration to 2 ms and\r\n" +
                    "         pacing rate to 100 bpm \r\n" +
                    "    4) Unsynchronize the pacing rate with the sine wave\r\n" +
                    "    5) Measure if the position and peak-to-valley amplitude of\r\n" +
                    "         sine wave meet with the standard";
            }
            
            setContent.Show();
            return setContent;
        }

        /// <summary>
        /// Shows pacemaker test 2. A 2 mV, 100 ms rectangular pulse at 100 BPM on RA has its
        /// amplitude set to 0 mV while 2 mV, 0.5 ms pacing pulses run, so lead II shows the pacing
        /// pulse and any baseline shift. The check is then repeated on LA, LL and V1 to V6.
        /// </summary>
        private ShowSetting REF_2_25_4_109B()
        {
            ShowSetting setContent;
            setContent = new ShowSetting(this);

            setContent.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            setContent.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;
            setContent.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            setContent.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                setContent.tboxSECGConfigTitle.Text = 
                    "201.12.4.109 在有心脏起搏器的情况下使用 (测试 2)";

                setContent.tboxSECGConfig.Text = 
                      "    1) ECG设定为10mm/mV及25mm/s 选择RA,LA,LL,V1,V2,V3,V4,V5,V6当导联线输出 \r\n" +
                    "    2) 选择 RA 输出矩形脉冲波: 振幅 2 mV, 2mV, 宽度为100 ms, 100 BPM \r\n" +
                    "    3) 设定振幅为 0 mV \r\n" +
                    "    4) 设定起搏振幅为 2 mV，间期为 0.5 ms，速率为 100 BPM \r\n" +
                    "    5) 测量导联 II 脉冲幅度及基线偏移是否符合标准所需 \r\n" +
                    "    6) 重复测量导联线 LA/LL/V1 (然后 V2 到 V6)";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                setContent.tboxSECGConfigTitle.Text = 
                    "201.12.4.109 與心臟起搏器一起使用 (測試 2)";

                setContent.tboxSECGConfig.Text = 
                      "    1) ECG 設定為10mm/mV 及 25mm/s \r\n" +
                    "    2) 選擇 RA 輸出矩形脈衝波: 振幅 2 mV, 寬度为 100 ms, 100 BPM  \r\n" +
                    "    3) 設定振幅爲 0 mV \r\n" +
                    "    4) 設定起搏振幅爲 2 mV，間期爲 0.5 ms，速率爲 100 BPM \r\n" +
                    "    5) 測量導聯 II 脈衝幅度及基線偏移是否符合標準所需 \r\n" +
                    "    6) 重複測試導聯線 LA/LL/V1 (然後 V2 到 V6)";
            }
            else
            {
                setContent.tboxSECGConfigTitle.Text = "201.12.4.109 Use with cardiac pacemakers(Test 2)";
                // Steps 2 and 4 both run at 100 BPM, so the rectangular pulse and the pacing pulse
                // share a 0.6 s period.
                setContent.tboxSECGConfig.Text = 
                      "    1) Setup the gain 10 mm/mV, speed 25 mm/s \r\n" +
                    "    2) Select rectangular pulse, 2mV, pulse width 100ms, 100 BPM to RA \r\n" +
                    "    3) Push “Run” button, change amplitude to 0 mV \r\n" +
                    "    4) Set pacing amplitude to 2 mV, pacing duration as 0.5 ms and pacing rate to 100 BPM \r\n"+
                    "    5) Measure lead II if the pacing pulse and baseline shift meet with the standard \r\n" +
                    "    6) Repeat LA/LL/V1 (then V2 to V6)";
            }
            
            setContent.Show();
            return setContent;
        }

       
        #region ----------------------2_27-------------------------
        
        /// <summary>
        /// Runs a special waveform check on LA. The waveform selection string read from
        /// uc2_27Procedure is used twice: it goes to SpecialWaveformSetting and it is passed to the
        /// result dialog.
        /// </summary>
        private void RUN2_27_201_7_9_2_9_101b_4()
        {
            // Each run starts and ends with ResetToDefaultValues, so the settings made in between
            // are bracketed by the same default state.
            ResetToDefaultValues();

            LEAD_E lead = LEAD_E.LA;
            SECGOOutputLeadSelect(lead);

            // This run makes no SECGMainOutputEnable call before the dialog. Its output setup goes
            // through SpecialWaveformSetting with the selected string.
            string strRunIndication = uc2_27Procedure.return_select_special_wavefoem_7_9_2_9_101b_4_speical_wave_form();
            SpecialWaveformSetting(strRunIndication);
            
            // The display scale comes from Get1_101_2Amp, the amplitude stored for the 1_101_2
            // run, not from the selected waveform. Changing that amplitude therefore changes this
            // dialog's scale.
            double dAmp1_101_2 = uc2_27Procedure.Get1_101_2Amp();
            DISPLAY display;
            // The amplitude picks the display scale. A negative value gives D10MM, below 2.0
            // gives D20MM, below 4.0 gives D10MM, and anything else gives D4MM. For example, 3.0
            // gives D10MM.
            if (dAmp1_101_2 < 0)
                    display = DISPLAY.D10MM;
            else if (dAmp1_101_2 < 2.0)
                display = DISPLAY.D20MM;
            else if (dAmp1_101_2 < 4.0)
                display = DISPLAY.D10MM;
            else
                display = DISPLAY.D4MM;

            // ShowDialog below is modal, so this method does not reach the output-off step until
            // the operator closes the dialog.
            RunDlg201_7_9_2_9_101b_4 dlg = new RunDlg201_7_9_2_9_101b_4(this, strRunIndication, display);
            // Point is a struct, so location is a copy, and setting Y moves only the dialog, not
            // formSECG. The dialog takes formSECG's X and a fixed Y of 35.
            Point location = formSECG.Location;
            location.Y = 35;
            // The Manual start position is needed for the assigned Location to be used. With the
            // default start position, Windows Forms would choose where to place the dialog.
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = location;
            dlg.ShowDialog();

            // Switching the output off after the dialog closes, and then resetting, leaves the
            // generator idle between runs. Every RUN method in this region ends with this pair.
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            ResetToDefaultValues();
        }

        /// <summary>
        /// Runs the BPM range check on LA with pacing. Fixed signal and pacing parameters are set
        /// and the ECG_2_27 output is enabled before the selected range string is read and passed
        /// to the dialog.
        /// </summary>
        private void RUN2_27_201_7_9_2_9_101b_5()
        {
            ResetToDefaultValues();

            LEAD_E lead = LEAD_E.LA;
            SECGOOutputLeadSelect(lead);

            // Signal and pacing parameters are set before SECGMainOutputEnable, the same order
            // used by every run in this region that enables an output itself.
            SetParameter(1, 1.0M, 80);
            SetParameterPacing(100, 0, 2.0M, 0.2M, 0, 60,
                true, false, false, true);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.ECG_2_27);


            // Unlike the special waveform runs, this selection string is only passed to the dialog
            // and never reaches SpecialWaveformSetting. The hardware setup is the fixed one above.
            string strRunIndication = uc2_27Procedure.return_select_201_7_9_2_9_101b_5_BPM_range();
            double dAmp1_101_2 = uc2_27Procedure.Get1_101_2Amp();
            DISPLAY display;
            if (dAmp1_101_2 < 0)
                display = DISPLAY.D10MM;
            else if (dAmp1_101_2 < 2.0)
                display = DISPLAY.D20MM;
            else if (dAmp1_101_2 < 4.0)
                display = DISPLAY.D10MM;
            else
                display = DISPLAY.D4MM;

            RunDlg201_7_9_2_9_101b_5 dlg = new RunDlg201_7_9_2_9_101b_5(this, strRunIndication, display);
            Point location = formSECG.Location;
            location.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = location;
            dlg.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            ResetToDefaultValues();
        }

        /// <summary>
        /// Runs a second special waveform check on LA with the same sequence as
        /// RUN2_27_201_7_9_2_9_101b_4. It differs only in which selector supplies the waveform
        /// string and which dialog class shows the result.
        /// </summary>
        private void RUN2_27_201_7_9_2_9_101b_6()
        {
            ResetToDefaultValues();

            LEAD_E lead = LEAD_E.LA;
            SECGOOutputLeadSelect(lead);

            string strRunIndication = uc2_27Procedure.return_select_special_wavefoem_7_9_2_9_101b_6_speical_wave_form();
            SpecialWaveformSetting(strRunIndication);
            
            
            // As in the other special waveform runs, the scale is taken from the 1_101_2 amplitude
            // rather than from this run's own selection.
            double dAmp1_101_2 = uc2_27Procedure.Get1_101_2Amp();
            DISPLAY display;
            if (dAmp1_101_2 < 0)
                display = DISPLAY.D10MM;
            else if (dAmp1_101_2 < 2.0)
                display = DISPLAY.D20MM;
            else if (dAmp1_101_2 < 4.0)
                display = DISPLAY.D10MM;
            else
                display = DISPLAY.D4MM;
            

            RunDlg201_7_9_2_9_101b_6 dlg = new RunDlg201_7_9_2_9_101b_6(this, strRunIndication, display);
            Point location = formSECG.Location;
            location.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = location;
            dlg.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            ResetToDefaultValues();
        }
        /// <summary>
        /// Runs the 1_101_1 check on the lead chosen in uc2_27Procedure. A negative amplitude
        /// selects a fixed sine setup, and any other value drives a triangle at that amplitude.
        /// </summary>
        private void RUN_2_27_1_101_1()             
        {
            ResetToDefaultValues();
            LEAD_E lead = uc2_27Procedure.Get1_101_1Lead();
            SECGOOutputLeadSelect(lead);

            int iMethodHRandLTPA = 0;
            // Get1_101_1Amp also fills iMethodHRandLTPA through ref. The 0 above only remains if
            // the call leaves it unchanged, and the result is passed on to the dialog.
            double dAmp = uc2_27Procedure.Get1_101_1Amp(ref iMethodHRandLTPA);
            // A negative amplitude acts as a mode switch rather than a level. It sets 2 and 20.0M
            // at 1200 per minute (20 × 60) with a sine, and it keeps the negative value away from
            // the decimal cast below.
            if (dAmp < 0)
            {
                SetParameter(2, 20.0M, 1200);
                SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);
            }
            else
            {
                // For example, 1.5 gives SetParameter(1.5, 2, 120), where 120 = 2 × 60.
                SetParameter((decimal)dAmp, 2, 120);
                SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE);
            }

            // The thresholds are the same as in the special waveform runs, so the negative sine
            // case gets D10MM.
            DISPLAY display;
            if (dAmp < 0)
                display = DISPLAY.D10MM;
            else if (dAmp < 2.0)
                display = DISPLAY.D20MM;
            else if (dAmp < 4.0)
                display = DISPLAY.D10MM;
            else
                display = DISPLAY.D4MM;
            // The dialog receives the raw dAmp, including a negative value, so it sees the same
            // mode the generator was set to.
            RunDlg2_27_1_101_1 dlg = new RunDlg2_27_1_101_1(this, dAmp, iMethodHRandLTPA, lead, display);
            Point location = formSECG.Location;
            location.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = location;
            dlg.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            ResetToDefaultValues();
        }
        /// <summary>
        /// Test variant of the 1_101_1 run. It always uses a triangle at the stored test amplitude,
        /// passes 101 as the method value to the same dialog class, and saves the operator's final
        /// amplitude when the dialog closes with OK.
        /// </summary>
        private void RUN_2_27_1_101_1_TEST()        
        {
            ResetToDefaultValues();

            LEAD_E lead = uc2_27Procedure.Get1_101_1Lead();
            SECGOOutputLeadSelect(lead);

            // Fixed at 101 here instead of being read through Get1_101_1Amp. The dialog receives
            // it in the same parameter position.
            int iMethodHRandLTPA = 101;
            // This variant has no negative-amplitude branch, so the value is cast to decimal and
            // used as a triangle amplitude whatever its sign.
            double dAmp = uc2_27Procedure.Get1_101_TestAmp();

            SetParameter((decimal)dAmp, 2, 120);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE);

            DISPLAY display;
            if (dAmp < 0)
                display = DISPLAY.D10MM;
            else if (dAmp < 2.0)
                display = DISPLAY.D20MM;
            else if (dAmp < 4.0)
                display = DISPLAY.D10MM;
            else
                display = DISPLAY.D4MM;
            RunDlg2_27_1_101_1 dlg = new RunDlg2_27_1_101_1(this, dAmp, iMethodHRandLTPA, lead, display);
            Point location = formSECG.Location;
            location.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = location;
            // The DialogResult is kept so that the stored amplitude is updated only when the
            // dialog returns OK.
            DialogResult result = dlg.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            ResetToDefaultValues();

            // This check comes after the output is switched off and defaults are restored, and
            // those two steps run whatever the result.
            if (result == DialogResult.OK)
            {
                // A form closed after ShowDialog is hidden, not disposed, so numAmp is still
                // readable here. Its decimal Value is converted to double for Set1_101_TestAmp.
                uc2_27Procedure.Set1_101_TestAmp((double)dlg.numAmp.Value);
            }
        }

        /// <summary>
        /// Runs the 1_101_2 check. It applies the stored DC offset, selects the stored lead, and
        /// outputs a triangle or sine at 16 Hz with the stored amplitude.
        /// </summary>
        private void RUN_2_27_1_101_2()             
        {
            ResetToDefaultValues();

            // The offset is applied before the lead and waveform are set, and the same integer is
            // passed to the dialog.
            int iDCOffset = uc2_27Procedure.Get1_101_2DCOffset();
            DCOffsetSetting(false, false, iDCOffset);

            // The waveform shape comes from the Is1_102_Triangle flag, so this run and its test
            // variant share that setting.
            bool bTriangle = uc2_27Procedure.Is1_102_Triangle();

            LEAD_E lead = uc2_27Procedure.Get1_101_2Lead();
            SECGOOutputLeadSelect(lead);

            double dAmp = uc2_27Procedure.Get1_101_2Amp();
            double dFreq = 16.0;

            

            // The rate argument is per minute: 16.0 × 60 = 960. The (int) cast truncates any
            // fractional part.
            SetParameter((decimal)dAmp, 1, (int)(dFreq * 60.0));
            SECGMainOutputEnable(bTriangle ? MAIN_OUTPUT_SELECT.TRIANGLE : MAIN_OUTPUT_SELECT.SINE);

            DISPLAY display;
            // Unlike the special waveform runs, there is no negative branch here, so a negative
            // amplitude gives D20MM.
            if (dAmp < 2)
                display = DISPLAY.D20MM;
            else if (dAmp < 4)
                display = DISPLAY.D10MM;
            else
                display = DISPLAY.D4MM;
            // The false argument separates this run from the _TEST variant, which passes true
            // together with a DC offset of 0.
            RunDlg2_27_1_101_2 dlg = new RunDlg2_27_1_101_2(this, dAmp, iDCOffset, bTriangle, lead, false, display);
                Point location = formSECG.Location;
                location.Y = 35;
                dlg.StartPosition = FormStartPosition.Manual;
                dlg.Location = location;
                dlg.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            ResetToDefaultValues();
        }

        /// <summary>
        /// Test variant of the 1_101_2 run. It uses the same lead and waveform sources, but the
        /// amplitude comes from the test value, no DC offset is applied, and the operator's final
        /// amplitude is saved on OK.
        /// </summary>
        private void RUN_2_27_1_101_2_TEST()        
        {
            ResetToDefaultValues();

            bool bTriangle = uc2_27Procedure.Is1_102_Triangle();

            LEAD_E lead = uc2_27Procedure.Get1_101_2Lead();
            SECGOOutputLeadSelect(lead);

            // Get1_102_TestAmp supplies the level and Set1_102_TestAmp at the end writes it back,
            // so each OK run starts from the value the previous one left.
            double dAmp = uc2_27Procedure.Get1_102_TestAmp();
            double dFreq = 16.0;

            SetParameter((decimal)dAmp, 1, (int)(dFreq * 60.0));
            SECGMainOutputEnable(bTriangle ? MAIN_OUTPUT_SELECT.TRIANGLE : MAIN_OUTPUT_SELECT.SINE);

            DISPLAY display;
            if (dAmp < 2)
                display = DISPLAY.D20MM;
            else if (dAmp < 4)
                display = DISPLAY.D10MM;
            else
                display = DISPLAY.D4MM;
            // 0 is passed as the DC offset because this variant makes no DCOffsetSetting call.
            RunDlg2_27_1_101_2 dlg = new RunDlg2_27_1_101_2(this, dAmp, 0, bTriangle, lead, true, display);
            Point location = formSECG.Location;
            location.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = location;
            DialogResult result = dlg.ShowDialog();
            
               

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            ResetToDefaultValues();

            // Only an OK result stores the dialog's numAmp value. Any other result leaves the
            // stored test amplitude unchanged.
            if (result == DialogResult.OK)
                uc2_27Procedure.Set1_102_TestAmp((double)dlg.numAmp.Value);
        }

        /// <summary>
        /// Runs the 1_101_3 check. The stored DC offset, lead, amplitude and frequency drive a sine
        /// output, and the input impedance setting depends on whether the DC offset is zero.
        /// </summary>
        private void RUN_2_27_1_101_3()             
        {
            ResetToDefaultValues();

            int iDCOffset = uc2_27Procedure.Get1_101_3DCOffset();
            DCOffsetSetting(false, false, iDCOffset);

            LEAD_E lead = uc2_27Procedure.Get1_101_3Lead();
            SECGOOutputLeadSelect(lead);

            double dAmp = uc2_27Procedure.Get1_101_3Amp();
            // Unlike 1_101_2, the frequency here is read from uc2_27Procedure rather than fixed.
            double dFreq = uc2_27Procedure.Get1_101_3_Freq();

            // The per-minute rate truncates. A 0.67 Hz frequency gives (int)(40.2) = 40, which
            // corresponds to about 0.667 Hz.
            SetParameter((decimal)dAmp, 1, (int)(dFreq * 60.0));

            // bAdmittanceHigh is true only for a DC offset of exactly 0. Any nonzero offset,
            // positive or negative, gives false.
            bool bAdmittanceHigh = iDCOffset == 0;
            // The impedance is set before the output is enabled, and the same flag is passed to
            // the dialog.
            InputImpedanceSetting(bAdmittanceHigh);

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            DISPLAY display;
            if (dAmp < 2)
                display = DISPLAY.D20MM;
            else if (dAmp < 4)
                display = DISPLAY.D10MM;
            else
                display = DISPLAY.D4MM;
            RunDlg2_27_1_101_3 dlg = new RunDlg2_27_1_101_3(this, dAmp, dFreq, iDCOffset, lead, bAdmittanceHigh, false, display);
            Point location = formSECG.Location;
            location.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = location;
            dlg.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            ResetToDefaultValues();
        }
        /// <summary>
        /// Test variant of 1_101_3. The DC offset is fixed at 0 and the frequency at 0.67 Hz, the
        /// amplitude comes from the test value, and the final numAmp value is saved on OK.
        /// </summary>
        private void RUN_2_27_1_101_3_TEST()        
        {
            ResetToDefaultValues();

            // With the offset fixed at 0, bAdmittanceHigh below is always true in this variant.
            int iDCOffset = 0;
            DCOffsetSetting(false, false, iDCOffset);

            LEAD_E lead = uc2_27Procedure.Get1_101_3Lead();
            SECGOOutputLeadSelect(lead);

            double dAmp = uc2_27Procedure.Get1_103_TestAmp();
            // 0.67 × 60 = 40.2, so SetParameter receives 40 per minute after the int cast.
            double dFreq = 0.67;

            SetParameter((decimal)dAmp, 1, (int)(dFreq * 60.0));

            bool bAdmittanceHigh = iDCOffset == 0;
            InputImpedanceSetting(bAdmittanceHigh);

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            DISPLAY display;
            if (dAmp < 2)
                display = DISPLAY.D20MM;
            else if (dAmp < 4)
                display = DISPLAY.D10MM;
            else
                display = DISPLAY.D4MM;
            RunDlg2_27_1_101_3 dlg = new RunDlg2_27_1_101_3(this, dAmp, dFreq, iDCOffset, lead, bAdmittanceHigh, true, display);
            Point location = formSECG.Location;
            location.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = location;
            DialogResult result = dlg.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            ResetToDefaultValues();

            if (result == DialogResult.OK)
                uc2_27Procedure.Set1_103_TestAmp((double)dlg.numAmp.Value);
        }

        /// <summary>
        /// Runs the 1_101_5 check with a fixed 2.5M, 30.0M, 1800-per-minute triangle and a D10MM
        /// dialog. Only the lead comes from uc2_27Procedure.
        /// </summary>
        private void RUN_2_27_1_101_5()             
        {
            ResetToDefaultValues();

            LEAD_E lead = uc2_27Procedure.Get1_101_5Lead();
            // RA, LA and LL use the ten-flag overload, which sets that limb's flag together with
            // the fourth flag. Every other lead goes through the single-lead overload.
            switch (lead)
            {
                case LEAD_E.RA:
                    SECGOOutputLeadSelect(true, false, false,
                        true, false, false, false, false, false, false);
                    break;
                case LEAD_E.LA:
                    SECGOOutputLeadSelect(false, true, false,
                        true, false, false, false, false, false, false);
                    break;
                case LEAD_E.LL:
                    SECGOOutputLeadSelect(false, false, true,
                        true, false, false, false, false, false, false);
                    break;
                default:
                    SECGOOutputLeadSelect(lead);
                    break;
            }

            // 1800 per minute is 30 × 60, matching the 30.0M argument.
            SetParameter(2.5M, 30.0M, 1800);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE);

           

            // The display scale is fixed at D10MM here instead of being derived from an amplitude.
            RunDlg2_27_1_101_5 dlg = new RunDlg2_27_1_101_5(this, lead, DISPLAY.D10MM);
            Point location = formSECG.Location;
            location.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = location;
            dlg.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            ResetToDefaultValues();
        }

        /// <summary>
        /// Runs the 1_101_6A check on RA with a 10.0M, 600-per-minute sine whose amplitude is the
        /// reciprocal of the stored setting.
        /// </summary>
        private void RUN_2_27_1_101_6A()            
        {
            ResetToDefaultValues();

            SECGOOutputLeadSelect(LEAD_E.RA);

            decimal dAmp = uc2_27Procedure.get_1_101_6A();
            // This is decimal division: a stored value of 10 gives 0.1 and 4 gives 0.25. A stored
            // value of 0 throws DivideByZeroException before this method enables any output.
            decimal value100uV = 1 / dAmp;
            // The reciprocal is used both as the generator amplitude and as the value handed to
            // the dialog, so both see the same number.
            SetParameter(value100uV, 10.0M, 600);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            RunDlg2_27_1_101_6A dlg = new RunDlg2_27_1_101_6A(this, DISPLAY.D10MM, value100uV);
            Point location = formSECG.Location;
            location.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = location;
            dlg.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            ResetToDefaultValues();
        }

        /// <summary>
        /// Runs the 1_101_6B check on RA with a fixed 1, 10.0M, 600-per-minute sine. The starting
        /// minute count read from uc2_27Procedure goes to the dialog.
        /// </summary>
        private void RUN_2_27_1_101_6B()            
        {
            ResetToDefaultValues();

            SECGOOutputLeadSelect(LEAD_E.RA);

            SetParameter(1, 10.0M, 600);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.SINE);

            // The minute value is only passed to the dialog, and nothing in this method writes it
            // back.
            int iInitMin = uc2_27Procedure.Get1_101_6BMinute();
            RunDlg2_27_1_101_6B dlg = new RunDlg2_27_1_101_6B(this, iInitMin, DISPLAY.D20MM);


            Point location = formSECG.Location;
            location.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = location;
            dlg.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            ResetToDefaultValues();
        }

        /// <summary>
        /// Runs the 1_101_7 check on RA with a fixed 0.5M, 25.0M, 1500-per-minute triangle and a
        /// D20MM dialog. No values are read from uc2_27Procedure.
        /// </summary>
        private void RUN_2_27_1_101_7()
        {
            ResetToDefaultValues();

            SECGOOutputLeadSelect(LEAD_E.RA);

            // 1500 per minute is 25 × 60, matching the 25.0M argument.
            SetParameter(0.5M, 25.0M, 1500);
            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.TRIANGLE);

            RunDlg2_27_1_101_7 dlg = new RunDlg2_27_1_101_7(this, DISPLAY.D20MM);
            Point location = formSECG.Location;
            location.Y = 35;
            dlg.StartPosition = FormStartPosition.Manual;
            dlg.Location = location;
            dlg.ShowDialog();

            SECGMainOutputEnable(MAIN_OUTPUT_SELECT.OFF);

            ResetToDefaultValues();
        }
        #endregion
    }
}
