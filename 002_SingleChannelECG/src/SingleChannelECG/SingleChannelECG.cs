using System;
using System.Windows.Forms;

namespace SingleChannelECG
{
    /// <summary>
    /// The program's main window: it drives the simulator through PelbeNor.SECG40.
    /// </summary>
    public partial class SingleChannelECG : Form
    {
        public SingleChannelECG()
        {
        }
    }
}
