using System.Windows.Forms;

namespace FormControlEx
{
    public static class ControlEx
    {
        /// <summary>
        /// Gives the form the program's icon.
        /// </summary>
        public static void UpdateFormIcon(Form form)
        {
            form.Icon = SingleChannelECG.Properties.Resources.SECG;
        }
    }
}
