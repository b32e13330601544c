/*
 * Builds and shows the operator instruction windows for a set of ECG test procedures. Every method
 * follows one pattern: it creates a ShowSetting for this form, sizes and places its title and
 * content boxes, and fills both with a title and numbered steps chosen by UI language. It then
 * calls Show and returns the window. The window is shown non-modally, so it does not block the
 * caller, which receives the reference to update or close later. Layout comes from the shared
 * m_sTestSeq2Line* fields, except in four methods that fix the box sizes themselves. No method
 * writes any field.
 */
using System.Drawing;
using System.Windows.Forms;
using eJetMicro2CSharp;
using System.Threading;
using ProcedureLib;
namespace SingleChannelECG
{
    public partial class ProcedureForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shows the low-limit heart-rate steps. The title box gets the shared two-line title size
        /// and location, and the content box the shared content ones, so this window uses the same
        /// layout as the other methods that read those fields.
        /// </summary>
        ShowSetting REF_2_27_1_101_15L()
        {
            // Passing this form ties the new window to the procedure form. A new instance is
            // created on every call, so calling the method twice opens two windows.
            ShowSetting frm = new ShowSetting(this);
            // Size and location are set before Show, so the window first appears with its final
            // layout. Changing m_sTestSeq2LineTitleSize changes every method that reads it.
            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            // The culture name must match exactly. Only "zh-Hans" and "zh-Hant" select Chinese
            // text; every other name, including a specific one such as "zh-CN", falls to the
            // English branch.
            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                // The Simplified Chinese title is the clause number, a line break, then the
                // subtest name, which fills the two-line title box.
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.15 心率范围、准确性和QRS波检测范围 \r\n心律低限测试";
                // Each branch holds its own complete step list. The Chinese lists number their
                // steps from 0 and do not follow the English list line for line, so an edit in one
                // language has to be made separately in the others.
                frm.tboxSECGConfig.Text = "    0) ECG设定为10mm/mV及25mm/s，然后打开工频陷波滤波器 \r\n    1) 选择ECG-27 (1 mV, (MIN - 5)BPM)信号输出及设定70 ms的QRS间期 \r\n    2) 显示的心律不可超过规格低限 \r\n    3) 针对仅成人使用，改变QRS间期为100/120 ms 并重复 2) \r\n    4) 针对成人及婴幼儿使用，改变QRS间期为40/80/100/120 ms 并重复 2) \r\n    5) 选择ECG-27 (1 mV, (MIN)BPM)信号输出及设定70 ms的QRS间期 \r\n    6) 显示的心律须在±5BPM内 \r\n    7) 针对仅成人使用，改变QRS间期为100/120 ms 并重复 6) \r\n    8) 针对成人及婴幼儿使用，改变QRS间期为40/80/100/120 ms 并重复 6)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.15 心律的測量範圍和準確度及QRS波檢測範圍 \r\n心律低限測試";
                frm.tboxSECGConfig.Text = "    0) ECG設定為10mm/mV及25mm/s，然後打開工頻陷波濾波器 \r\n    1) 選擇ECG-27 (1 mV, (MIN - 5)BPM)信號輸出及設定70 ms的QRS間期 \r\n    2) 顯示的心律不可超過規格低限 \r\n    3) 針對僅成人使用，改變QRS間期為100/120 ms 並重複 2) \r\n    4) 針對成人及嬰幼兒使用，改變QRS間期為40/80/100/120 ms 並重複 2) \r\n    5) 選擇ECG-27 (1 mV, (MIN)BPM)信號輸出及設定70 ms的QRS間期 \r\n    6) 顯示的心律須在±5BPM內 \r\n    7) 針對僅成人使用，改變QRS間期為100/120 ms 並重複 6) \r\n    8) 針對成人及嬰幼兒使用，改變QRS間期為40/80/100/120 ms 並重複 6)";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.15 Heart rate range, accuracy, and QRS detection range\r\nLow Limit Test";
                // Steps are separated by \r\n, and continuation lines start with extra spaces so
                // they indent under their step number. The trailing \r\n leaves an empty last
                // line.
                frm.tboxSECGConfig.Text = " 1) Setup ECG to 10mm/mV and 25mm/s. \r\n 2) Select adult or neonatal/paediatric use \r\n 3) Select heart rate of test 10/20/29/30 BPM \r\n 4) For adult use, check RA, ECG-27 1 mV, selected heart rate as output  \r\n      and set QRS Duration as 70 and 120 ms, T Wave 0mV \r\n 5) Measure lead I or II, For input signal rates below the specified low limit,  \r\n      the displayed heart rate shall not exceed the specified low limit.  \r\n 6) For Neonatal/Paediatric use, change QRS Duration to 40/120ms and repeat 5).\r\n";
            }

            // Show returns at once without waiting for the operator, so the method returns while
            // the window stays open.
            frm.Show();
            // The caller receives the only reference this method keeps to the window, so closing
            // or reusing it is up to the caller.
            return frm;
        }

        /// <summary>
        /// Shows the upper-limit heart-rate steps. It is built the same way as the low-limit
        /// window; only the text differs.
        /// </summary>
        ShowSetting REF_2_27_1_101_15U()
        {
            ShowSetting frm = new ShowSetting(this);
            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.15 心率范围、准确性和QRS波检测范围 \r\n心律高限测试";
                frm.tboxSECGConfig.Text = "    0) ECG设定为10mm/mV及25mm/s，然后打开工频陷波滤波器 \r\n    1) 选择ECG-27 (1 mV, 300/350BPM (仅成人/两者))信号输出及设定70 ms的QRS间期 \r\n    2) 显示的心律不可低于规格高限 \r\n    3) 针对仅成人使用，改变QRS间期为100/120 ms 并重复 2) \r\n    4) 针对成人及婴幼儿使用，改变QRS间期为40/80/100/120 ms 并重复 2) \r\n    5) 选择ECG-27 (1 mV, [(300/350)+MAX)]/2 BPM)信号输出及设定70 ms的QRS间期 \r\n    6) 显示的心律须在±5BPM内 \r\n    7) 针对仅成人使用，改变QRS间期为100/120 ms 并重复 6) \r\n    8) 针对成人及婴幼儿使用，改变QRS间期为40/80/100/120 ms 并重复 6)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.15 心律的測量範圍和準確度及QRS波檢測範圍 \r\n心律高限測試";
                frm.tboxSECGConfig.Text = "    0) ECG設定為10mm/mV及25mm/s，然後打開工頻陷波濾波器 \r\n    1) 選擇ECG-27 (1 mV, 300/350BPM (僅成人/兩者))信號輸出及設定70 ms的QRS間期 \r\n    2) 顯示的心律不可低於規格高限 \r\n    3) 針對僅成人使用，改變QRS間期為100/120 ms 並重複 2) \r\n    4) 針對成人及嬰幼兒使用，改變QRS間期為40/80/100/120 ms 並重複 2) \r\n    5) 選擇ECG-27 (1 mV, [(300/350)+MAX)]/2 BPM)信號輸出及設定70 ms的QRS間期 \r\n    6) 顯示的心律須在±5BPM內 \r\n    7) 針對僅成人使用，改變QRS間期為100/120 ms 並重複 6) \r\n    8) 針對成人及嬰幼兒使用，改變QRS間期為40/80/100/120 ms 並重複 6)";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.15 Heart rate range, accuracy, and QRS detection range\r\nUpper Limit Test";
                // The text asks for a second rate midway between the start rate and the specified
                // maximum. For example, with a specified maximum of 350 BPM, the adult step gives
                // (300 + 350) / 2 = 325 BPM.
                frm.tboxSECGConfig.Text = " 1) For adult use, Select ECG-27 1 mV, 300 BPM and then [(300+specified max. HR)/2] as output \r\n      and set QRS Duration as 70/120 ms  \r\n 2) Measure lead I or II, The displayed heart rate shall not be less than the specified upper  \r\n      limit of the display range. \r\n 3) For Neonatal/Paediatric use, Select ECG-27 1 mV, 350 BPM and then [(350+specified max. HR)/2]  \r\n      as output and set QRS Duration as 40/120 ms and repeat 2).\r\n";
            }

            frm.Show();
            return frm;
        }

        /// <summary>
        /// Shows the heart-rate accuracy steps, including the test interval the operator chooses
        /// before measuring.
        /// </summary>
        ShowSetting REF_2_27_1_101_15A()
        {
            ShowSetting frm = new ShowSetting(this);
            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.15 心率范围、准确性和QRS波检测范围\r\n心律准确度";
                frm.tboxSECGConfig.Text = "    0) 请指定测是间期为5, 10, 15或20秒 \r\n    1) 选择ECG-27 (0.5 mV, 30BPM)信号输出及设定70/40 ms (仅成人/两者)的QRS间期 \r\n    2) 医疗设备显示的心律须在±10%或±5BPM中较大者内 \r\n    3) 针对仅成人使用，改变QRS间期为100/120 ms，或80/120 ms 为针对两者使用，然后重复 2) \r\n    4) 改变振幅为1.0/2.0/5.0 mV，并重复 1)~3) \r\n    5) 针对仅成人使用，改变心律为 60/120/180/200 BPM，或 60/120/180/250 BPM 为针对两者使用，然后重复 1)~4)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.15 心律的測量範圍和準確度及QRS波檢測範圍\r\n心律準確度";
                frm.tboxSECGConfig.Text = "    0) 請指定測是間期為5, 10, 15或20秒 \r\n    1) 選擇ECG-27 (0.5 mV, 30BPM)信號輸出及設定70/40 ms (僅成人/兩者)的QRS間期 \r\n    2) 醫療設備顯示的心律須在±10%或±5BPM中較大者內 \r\n    3) 針對僅成人使用，改變QRS間期為100/120 ms，或80/120 ms 為針對兩者使用，然後重複 2) \r\n    4) 改變振幅為1.0/2.0/5.0 mV，並重複 1)~3) \r\n    5) 針對僅成人使用，改變心律為 60/120/180/200 BPM，或 60/120/180/250 BPM 為針對兩者使用，然後重複 1)~4)";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.15 Heart rate range, accuracy, and QRS detection range\r\nHR Accuracy";
                // The pass band is the larger of ±10% and ±5 BPM. At 30 BPM, 10% is 3 BPM, so ±5
                // BPM applies; at 120 BPM, 10% is 12 BPM, so ±12 BPM applies.
                frm.tboxSECGConfig.Text = " 1) Please specify the test interval as 5 or 10/15/20/25/30/35/40/45/50/55/60 seconds.\r\n 2) For adult use, select Auto Heart Rate Testing, HR 10/60/120/180/200 bpm, QRS Amplitude 0.5/1/2/5 mV, \r\n      QRS duration 70/100/120 ms.\r\n 3) For every (5//10/15/20/25/30…) s interval, measure lead I or II, the displayed heart rate \r\n      shall be within ± 10 % or ± 5 BPM, whichever is greater.\r\n 4) For neonatal/paediatric use, select Auto Heart Rate Testing, HR 10/60/120/180/250 bpm, \r\n      QRS Amplitude 0.5/1/2/5 mV, QRS duration 40/80/120 ms. Repeat 3)\r\n";
            }

            frm.Show();
            return frm;
        }

        /// <summary>
        /// Shows the steps for signals the device under test must not count as beats: first a low
        /// 0.15 mV amplitude, then a narrow 10 ms QRS.
        /// </summary>
        ShowSetting REF_2_27_1_101_15N()
        {
            // Construction and layout match the other shared-field windows, so editing the
            // m_sTestSeq2Line* fields moves this window's boxes as well.
            ShowSetting frm = new ShowSetting(this);
            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.15 心率范围、准确性和QRS波检测范围\r\n不应计算心律";
                frm.tboxSECGConfig.Text = "    0) ECG设定为10mm/mV及25mm/s，然后打开工频陷波滤波器 \r\n    1) 选择ECG-27 (0.15 mV, 30BPM)信号输出及设定70 ms的QRS间期 \r\n    2) 待测医疗设备不可计算心律 \r\n    3) 改变QRS间期为100/120/200 ms， 并重复 2) \r\n    4) 改变心律为60/120/180/200 BPM， 并重复 1)~3) \r\n    5) 选择ECG-27 (1 mV, 30BPM)信号输出及设定10 ms的QRS间期 \r\n    6) 待测医疗设备不可计算心律 \r\n    7) 改变心律为60/120/180/200 BPM， 并重复 5)~6)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.15 心律的測量範圍和準確度及QRS波檢測範圍\r\n不應計算心律";
                frm.tboxSECGConfig.Text = "    0) ECG設定為10mm/mV及25mm/s，然後打開工頻陷波濾波器 \r\n    1) 選擇ECG-27 (0.15 mV, 30BPM)信號輸出及設定70 ms的QRS間期 \r\n    2) 待測醫療設備不可計算心律 \r\n    3) 改變QRS間期為100/120/200 ms， 並重複 2) \r\n    4) 改變心律為60/120/180/200 BPM， 並重複 1)~3) \r\n    5) 選擇ECG-27 (1 mV, 30BPM)信號輸出及設定10 ms的QRS間期 \r\n    6) 待測醫療設備不可計算心律 \r\n    7) 改變心律為60/120/180/200 BPM， 並重複 5)~6)";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.15 Heart rate range, accuracy, and QRS detection range\r\nShall not count HR";
                // The English text folds the rate and QRS variations into one line per signal. The
                // Chinese texts spell them out as separate repeat steps.
                frm.tboxSECGConfig.Text = " 1) Select ECG-27 0.15 mV , 30/60/120/180/200 BPM, QRS 70/100/120 ms as output to RA \r\n 2) The under test ECG shall not count the heart rate. \r\n 3) Select ECG-27 1 mV, 30/60/120/180/200 BPM, QRS 10ms as output to RA, repeat 2). \r\n";
            }

            frm.Show();
            return frm;
        }

        /// <summary>
        /// Shows the heart-rate steps with 0.1 mV mains-frequency noise superimposed on the test
        /// signal.
        /// </summary>
        ShowSetting REF_2_27_1_101_15S()
        {
            ShowSetting frm = new ShowSetting(this);
            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.15 心率范围、准确性和QRS波检测范围\r\n迭加0.1 mV工频噪声";
                // The escaped \" sequences put quotation marks around the special-function label
                // inside the string literal.
                frm.tboxSECGConfig.Text = "    0) ECG设定为10mm/mV及25mm/s，然后打开工频陷波滤波器 \r\n    1) 勾选特殊功能中的\"工频频率 50/60Hz，工频噪声 0.1 mV\" \r\n    2) 选择ECG-27 (1 mV, 30BPM)信号输出 \r\n    3) 显示的心律须在±10%或±5BPM中较大者内 \r\n    4) 改变心律为60/120/180/200 BPM， 并重复 3)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.15 心律的測量範圍和準確度及QRS波檢測範圍\r\n迭加0.1 mV工頻雜訊";
                frm.tboxSECGConfig.Text = "    0) ECG設定為10mm/mV及25mm/s，然後打開工頻陷波濾波器 \r\n    1) 勾選特殊功能中的\"工頻頻率 50/60Hz，工頻雜訊 0.1 mV\" \r\n    2) 選擇ECG-27 (1 mV, 30BPM)信號輸出 \r\n    3) 顯示的心律須在±10%或±5BPM中較大者內 \r\n    4) 改變心律為60/120/180/200 BPM， 並重複 3)";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.15 Heart rate range, accuracy, and QRS detection range\r\nSuperimpose 0.1mV mains frequency noise";
                // The English text makes turning on the notch filter its own first step. The
                // Chinese texts fold it into a setup step numbered 0.
                frm.tboxSECGConfig.Text = " 1) Turn on the line frequency notch filter. \r\n 2) Select mains frequency 50 ro60 Hz, and check Mains Noise (50/60Hz) to 0.1 mVpp in Special functions  \r\n 3) Select ECG-27 1 mV, QRS 100ms, 30/60/120/180 BPM as output to RA \r\n 4) The displayed heart rate shall be within ± 10 % or ± 5 BPM, whichever is greater. \r\n";
            }

            frm.Show();
            return frm;
        }

        /// <summary>
        /// Shows the channel-height steps, in which the operator works out test amplitudes from
        /// display heights given in mm.
        /// </summary>
        ShowSetting REF_2_27_1_101_16()
        {
            ShowSetting frm = new ShowSetting(this);
            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.16 通道高度和纵横比- 通道高";
                // Following the displayed formulas, F = 40 mm gives Vp-v = 0.1 × 40 × 0.8 = 3.2
                // mV. A measured full height of R = 42 mm then gives A = (40 − 2) × 0.1 = 3.8 mV.
                frm.tboxSECGConfig.Text = "    1) 输入满格电压为 F mm, 则 Vp-v= 0.1 x F x 0.8 当导联线 RA 输出电压 \r\n    2) 选择测试波形为三角波或正弦波, 和测试频率(1 ~ 40Hz) \r\n    3) 输出振幅为 Vp-v mV, 所选择的波形和频率之测试讯号，测量导联 II 垂直满格 \r\n    4) 填入垂直满格 R mm, A = (F - (R-F)) x 0.1 mV) 当导联线输出电压 \r\n    5) 输出振幅为 A mV, 所选择的波形和频率之测试讯号 \r\n    6) 测量导联 II Vpp, 确认通过条件 \r\n    7) 改变输出导联线为 LA/LL/V1 ~ V6 \r\n    8) 重复 3) ~ 7) (测量导联 I, III, V1 ~ V6)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.16 波道高及縱橫比 - 波道高";
                frm.tboxSECGConfig.Text = "    1) 輸入滿格電壓為 F mm, 則 Vp-v= 0.1 x F x 0.8 當導聯線 RA 輸出電壓 \r\n    2) 選擇測試波形為三角波或正弦波, 和測試頻率(1 ~ 40Hz) \r\n    3) 輸出振幅為 Vp-v mV, 所選擇的波形和頻率之測試訊號，測量導聯 II 垂直滿格 \r\n    4) 填入垂直满格 R mm, A = (F - (R-F)) x 0.1 mV) 當導聯線輸出電壓 \r\n    5) 輸出振幅為 A mV, 所選擇的波形和頻率之測試訊號 \r\n    6) 測量導聯 II Vpp, 確認通過條件 \r\n    7) 改變輸出導聯線為 LA/LL/V1 ~ V6 \r\n    8) 重複 3) ~ 7) (測量導聯 I, III, V1 ~ V6)";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.16 Channel height and aspect ratio - Channel Height";
                // The text scales 0.1 mV per mm, so an expected height of R = 40 mm gives an
                // output of 0.1 × 40 = 4 mV, as its own example states.
                frm.tboxSECGConfig.Text = " 1) Input display the expected full channel height in mm as R (e.g. 40mm) \r\n 2) Select “Triangle” or “Sine” wave \r\n 3) Output selected triangle or sine and frequency (1 to 40 Hz range, default 10 Hz), (0.1 * R) mV (e.g. 4 mV) to RA \r\n 4) Push “Test” button, adjust “Amplitude” until lead II display the expected full channel height R mm \r\n 5) The expected full channel height is R mm \r\n 6) Confirm the R mm is within the pass criteria \r\n 7) Repeat for all leads (LA/LL/V1 to V6 if available)";
            }

            frm.Show();
            return frm;
        }

        /// <summary>
        /// Shows the aspect-ratio steps, measured on a 1 Hz, 1 mV wave at a fixed gain and sweep
        /// speed.
        /// </summary>
        ShowSetting REF_2_27_1_101_16_AR()
        {
            ShowSetting frm = new ShowSetting(this);
            frm.tboxSECGConfigTitle.Size = m_sTestSeq2LineTitleSize;
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            frm.tboxSECGConfig.Size = m_sTestSeq2LineContentSize;
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.16 通道高及纵横比 - 纵横比";
                frm.tboxSECGConfig.Text = "    1) ECG设定为10mm/mV及25mm/s \r\n    2) 使用三角波 (1Hz, 1 mV)测量纵横比。先测量信号振幅 A mm p-v，然后测量波形一整个周期的长度 B mm， \r\n       A/B的值须为(0.4± 0.08) s/mV \r\n    3) 改变输出导联为 LA/LL/V1 ~ V6 并重复 2) ~ 3)";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.16 波道高及縱橫比 - 縱橫比";
                frm.tboxSECGConfig.Text = "    1) ECG設定為10mm/mV及25mm/s \r\n    2) 使用三角波 (1Hz, 1 mV)測量縱橫比。先測量信號振幅 A mm p-v，然後測量波形一整個週期的長度 B mm， \r\n       A/B的值須為(0.4± 0.08) s/mV \r\n    3) 改變輸出導聯為 LA/LL/V1 ~ V6 並重複 2) ~ 3)";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.16 Channel height and aspect ratio - Aspect Ratio";
                // The 0.4 target follows from the set scales. At 10 mm/mV, 1 mV gives A = 10 mm;
                // at 25 mm/s, one 1 Hz cycle gives B = 25 mm; and 10 / 25 = 0.4. The ±0.08 band
                // accepts 0.32 to 0.48.
                frm.tboxSECGConfig.Text = " 1) Setup ECG to 10mm/mV and 25mm/s \r\n 2) Output 1Hz, 1 mV peak-to-valley sine or triangle wave. \r\n 3) Measure the amplitude of the displayed signal (A) in mm peak-to-valley. Measure the \r\n    length (B) in mm along the display for one complete waveform cycle. The ratio A/B \r\n    must be 0.4 ± 0.08";
            }

            frm.Show();
            return frm;
        }

        /// <summary>
        /// Shows the irregular-rhythm accuracy steps. It hard-codes both box sizes (685 wide; 45
        /// and 305 high) but still takes the locations from the shared fields.
        /// </summary>
        ShowSetting REF_2_27_201_7_9_2_9_101b_4()
        {
            ShowSetting frm = new ShowSetting(this);
            // The title box is fixed at 685 × 45, so changing m_sTestSeq2LineTitleSize does not
            // affect this window.
            frm.tboxSECGConfigTitle.Size = new Size(685, 45);
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            frm.tboxSECGConfig.Size = new Size(685, 305);
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            // Language here comes from the string form of LanguageSet.GetLang() rather than the
            // thread's UI culture. Only "zh-Hans" is tested, so any other value, Traditional
            // Chinese included, shows the English text.
            if (LanguageSet.GetLang().ToString() == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.7.9.2.9.101 b), 4) 心率计精度和对心律不齐的反应";
                frm.tboxSECGConfig.Text = "    1) 允许被测心电图至少有 20 秒的稳定期。 \r\n    2) 选择 LA 和特殊波形，AAMI 3A/B/C/D– IEC A1/2/3/4 作为测试输出信号。\r\n    3) 测量导联 I 并记录指示的心率。 \r\n    4) 与通过标准进行比较。";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.7.9.2.9.101 b), 4) Heart rate meter accuracy and response to irregular rhythm";
                frm.tboxSECGConfig.Text = "    1) Allow under test ECG has at least 20 s stabilization period. \r\n    2) Select LA and special waveform, AAMI 3A /B/C/D– IEC A1/2/3/4 as test output signal.\r\n    3) Measure lead I and record the indicated heart rate. \r\n    4) Compare with pass criterion.";
            }

            frm.Show();
            return frm;
        }

        /// <summary>
        /// Shows the response-time steps. Both boxes are 720 wide and the content box is 340 high,
        /// larger than the 685 × 305 used by the neighbouring fixed-size methods.
        /// </summary>
        ShowSetting REF_2_27_201_7_9_2_9_101b_5()
        {
            ShowSetting frm = new ShowSetting(this);
            frm.tboxSECGConfigTitle.Size = new Size(720, 45);
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            frm.tboxSECGConfig.Size = new Size(720, 340);
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (LanguageSet.GetLang().ToString() == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.7.9.2.9.101 b), 5) 心率计对心率变化的响应时间";
                frm.tboxSECGConfig.Text = "    1) 选择 LA 和 ECG-27 (1 mV, 80 BPM, QRS 100 ms, T 波 0.2 mV) 作为测试输出信号 \r\n    2) 测量导联 I 并将指示的心率记录为 X BPM。\r\n    3) 更改为 120 BPM，测量导联 I 并将指示心率记录为 Y BPM。\r\n    4) 计算 A BPM= 0.37X + 0.63Y。 \r\n    5) 改为 80 BPM，等待 20 秒，\r\n    6) 更改为 120 BPM，测量导联 I，计时从速率变化到第一个\r\n         显示的心率等于或大于 A BPM 的时间间隔。这一次，\r\n         间隔应与制造商的公开值一致。\r\n    7) 改为 80 BPM，等待 20 秒。测量导联 I 并将指示的心率记录为 X BPM。\r\n    8) 更改为 40 BPM，测量导联 I 并将指示心率记录为 Y BPM。\r\n    9) 计算 A BPM= 0.37X + 0.63Y。\r\n   10) 改为 80 BPM，等待 20 秒。\r\n   11) 更改为 40 BPM，测量导联 I，计时从速率变化到第一次显示的时间间隔。\r\n         心率等于或大于 A BPM。这一次，间隔应与制造商的公开值一致。\r\n";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.7.9.2.9.101 b), 5) Response time of heart rate meter to change in heart rate";
                // The threshold A weights the old rate X by 0.37 and the new rate Y by 0.63. With
                // X = 80 and Y = 120 BPM, A = 29.6 + 75.6 = 105.2 BPM; for the change to Y = 40, A
                // = 29.6 + 25.2 = 54.8 BPM.
                frm.tboxSECGConfig.Text = "    1) Select LA and ECG-27 (1 mV, 80 BPM, QRS 100 ms, T wave 0.2 mV) as test output signal \r\n    2) Measure lead I and record the indicated heart rate as X BPM.\r\n    3) Change to 120 BPM, measure lead I and record the indicated heart rate as Y BPM. \r\n    4) Calculate A BPM= 0.37X + 0.63Y. \r\n    5) Change to 80 BPM, wait for 20 s.,\r\n    6) Change to 120 BPM, measure lead I, Time the interval from the rate change to the first \r\n         displayed heart rate equal to or greater than A BPM. This time, interval shall agree \r\n         with the manufacturer's disclosed value.\r\n    7) Change to 80 BPM, wait for 20 s. Measure lead I and record the indicated heart rate as X BPM. \r\n    8) Change to 40 BPM, measure lead I and record the indicated heart rate as Y BPM. \r\n    9) Calculate A BPM= 0.37X + 0.63Y. \r\n   10) Change to 80 BPM, wait for 20 s.\r\n   11) Change to 40 BPM, measure lead I, Time the interval from the rate change to the first \r\n         displayed. heart rate equal to or greater than A BPM. This time, interval shall agree \r\n         with the manufacturer's disclosed value.\r\n";
            }

            frm.Show();
            return frm;
        }

        /// <summary>
        /// Shows the tachycardia time-to-alarm steps. It uses the same fixed 685-wide layout and
        /// the same two-way language test as the irregular-rhythm window.
        /// </summary>
        ShowSetting REF_2_27_201_7_9_2_9_101b_6()
        {
            ShowSetting frm = new ShowSetting(this);
            frm.tboxSECGConfigTitle.Size = new Size(685, 45);
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            frm.tboxSECGConfig.Size = new Size(685, 305);
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (LanguageSet.GetLang().ToString() == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.7.9.2.9.101 b), 6) 心动过速报警的启动时间";
                frm.tboxSECGConfig.Text = "    1) 设置最接近 100 BPM 的报警上限和报警下限最接近 60 BPM。\r\n    2) 选择 LA 和特殊波形，AAMI 4A - IECB1\r\n         (AAMI 4A – IEC B1 x2, AAMI 4A – IEC B1 /2, AAMI 4B – IEC B2, AAMI 4B – IEC B2 x2,\r\n         AAMI 4B – IEC B2 /2) 作为测试输出。\r\n    3) 等待异常信号启动。\r\n    4) 测量导联 I：当警报激活时，按下停止计数按钮，\r\n         测量警报激活前的时间间隔。 \r\n         时间间隔不得超过制造商披露的价值。";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.7.9.2.9.101 b), 6) Time to alarm for tachycardia";
                // The operator presses the Stop Count button when the alarm is activated. This
                // method does no timing itself; it only displays the instructions.
                frm.tboxSECGConfig.Text = "    1) Set the upper alarm limit closest to 100 BPM, and the lower alarm limit\r\n         closest to 60 BPM. \r\n    2) Select LA and special waveform, AAMI 4A - IECB1 \r\n         (AAMI 4A – IEC B1 x2, AAMI 4A – IEC B1 /2, AAMI 4B – IEC B2, AAMI 4B – IEC B2 x2,\r\n         AAMI 4B – IEC B2 /2) as test output.\r\n    3) Wait for abnormal signal start. \r\n    4) Measure lead I: When the alarm is activated, push the Stop Count button,\r\n         Measure the time interval until. The time interval shall not exceed \r\n         the manufacturer's disclosed value.";
            }

            frm.Show();
            return frm;
        }

        /// <summary>
        /// Shows the tall T-wave rejection steps. It fixes the box sizes like the three methods
        /// above, but picks the language from the thread UI culture and has a Traditional Chinese
        /// branch.
        /// </summary>
        ShowSetting REF_2_27_1_101_17()
        {
            ShowSetting frm = new ShowSetting(this);
            frm.tboxSECGConfigTitle.Size = new Size(685, 45);
            frm.tboxSECGConfigTitle.Location = m_sTestSeq2LineTitleLoc;

            frm.tboxSECGConfig.Size = new Size(685, 305);
            frm.tboxSECGConfig.Location = m_sTestSeq2LineContentLoc;

            if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hans")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.17 高大T波的抑制能力";
                frm.tboxSECGConfig.Text = "    1) 选择RA,LA,LL,V1,V2,V3,V4,V5,V6当导联线输出 \r\n    2) 选择ECG-27 (1 mV, 90 BPM)信号输出 \r\n    3) 设定T波振幅为0.4/0.5/0.6/0.7/0.8/0.9/1.0 mV \r\n    4) 测量相对应导联II,I,III,V1~V6查看是否通过";
            }
            else if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name == "zh-Hant")
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.17 抑制高 T波能力";
                frm.tboxSECGConfig.Text = "    1) 選擇RA,LA,LL,V1,V2,V3,V4,V5,V6當導聯線輸出 \r\n    2) 選擇ECG-27 (1 mV, 90 BPM)信號輸出 \r\n    3) 設定T波振幅為0.4/0.5/0.6/0.7/0.8/0.9/1.0 mV \r\n    4) 測量相對應導聯II,I,III,V1~V6查看是否通過";
            }
            else
            {
                frm.tboxSECGConfigTitle.Text = "201.12.1.101.17 Tall T-wave rejection capability";
                // The English text checks a ±10% band around 80 BPM, which is 72 to 88 BPM. The
                // Chinese texts use 90 BPM and a stepped list of T-wave amplitudes instead of one
                // declared maximum.
                frm.tboxSECGConfig.Text = " 1) Input the T wave maximum declared amplitude as X mV\r\n 2) Select ECG-27 1mV, 80bpm, QRS 100ms and T wave X mV\r\n 3) Select LA as the output lead wire\r\n 4) Verify the indicated heart rate is 80bpm ±10%\r\n";
            }

            // As in every other method here, the window is shown non-modally before its reference
            // is returned.
            frm.Show();
            
            return frm;
        }
    }//End of Class
}//End of Namespace
