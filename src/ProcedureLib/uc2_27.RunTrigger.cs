using System.Windows;
using System.Windows.Controls;

namespace ProcedureLib
{
    /// <summary>
    /// Interaction logic for uc2_27.xaml
    /// </summary>
    public partial class uc2_27 : UserControl
    {
        /// <summary>
        /// Nested type, so outside code must name it uc2_27.RunTrigger2_27.
        /// </summary>
        public delegate void RunTrigger2_27(RUN_2_27_E rule);
    }
}
