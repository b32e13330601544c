/*
 * Runs a firmware burn on a background thread while a modal dialog shows its stage and percentage.
 * On Shown, a callback is stored in a static field and the thread passes it to the burn call. Each
 * report is marshalled to the UI thread, where ProgressDelegate updates the labels and bar. The
 * finish stage reveals the OK button, which ends the process.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace SingleChannelECG
{
    public partial class UpdateFWDlg : Form
    {
        /// <summary>
        /// Stage codes received through the progress callback; ProgressDelegate picks its label
        /// text from them.
        /// </summary>
        const int BurnStateWrite = 1;
        const int BurnStateVerify = 2;
        const int BurnStateWriteInfo = 3;
        const int BurnStateWaitReconnect = 4;
        const int BurnStateFinish = 5;

        /// <summary>
        /// Both caches start outside the reported ranges, so the first report with a real stage or
        /// percent updates the label and bar.
        /// </summary>
        int _nPercent = -1;
        Thread burn_Thread = null;
        int _nState = 0;

        public UpdateFWDlg()
        {
            InitializeComponent();            
        }

        private void UpdateFWDlg_Shown(object sender, EventArgs e)
        {
            SingleChannelECG.Get().Reset(true);
            try
            {
                // The delegate must be assigned before the thread starts, because burn_Procedure
                // passes this same field to the burn call.
                burnProgressCb = new PelbeNor.BurnProgressCallback(ProgressCB);

                burn_Thread = new Thread(new ThreadStart(burn_Procedure));
                burn_Thread.Priority = ThreadPriority.Highest;
                burn_Thread.Start();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Update Firmware Failed", ex.ToString());
                Close();
            }
        }

        void ProgressDelegate(int State, int Percent)
        {
            if (_nState != State)
            {
                switch (State)
                {
                    case BurnStateWrite:
                        label_State.Text = "Writing Data ...";
                        break;
                    case BurnStateVerify:
                        label_State.Text = "Verifying Data ...";
                        break;
                    case BurnStateWriteInfo:
                        label_State.Text = "Updating Data ...";
                        break;
                    case BurnStateWaitReconnect:
                        label_State.Text = "Waiting Device Reconnecting ...";
                        break;
                    // On finish, Percent carries the outcome, and a negative value is shown as an
                    // error code. Returning here skips both caches and the bar, so a negative
                    // value never reaches progressBar1.Value.
                    case BurnStateFinish:
                        if (Percent < 0)
                            label_Progress.Text = "Error : " + Percent.ToString();
                        else
                            label_Progress.Text = "Succeed! -";
                        label_State.Text = "Please restart the system to complete firmware update process.";
                        label_Percent.Visible = false;
                        button_OK.Visible = true;
                        return;
                }
                // A stage code outside the cases above is still cached but leaves the label
                // unchanged.
                _nState = State;
            }
            if (_nPercent != Percent)
            {                
                // The bar keeps its default 0 to 100 range, so a Percent outside it would throw
                // here.
                progressBar1.Value = Percent;
                label_Percent.Text = Percent.ToString() + " %";
                _nPercent = Percent;
            }
        }
        static PelbeNor.BurnProgressCallback burnProgressCb = null;
        void ProgressCB(int State, int Percent)
        {
            if (label_State.InvokeRequired)
            {
                // burnProgressCb points back to this method, so the queued call re-enters it on
                // the UI thread, where InvokeRequired is false and ProgressDelegate runs.
                this.BeginInvoke(burnProgressCb, new object[] { State, Percent });                
            }
            else
            {
                ProgressDelegate(State, Percent); 
            }
        }

        void burn_Procedure()
        {            
            PelbeNor.SECG40.BurnBinFile(burnProgressCb);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {            
            // Closes the whole application, matching the restart message. Mono's Exit from a dialog
            // leaves the message loops below it waiting, so the process is ended as well.
            Application.Exit();
            Environment.Exit(0);
        }
    }
}
