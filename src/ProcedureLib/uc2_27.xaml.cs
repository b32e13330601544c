/*
 * A WPF user control that loads its XAML layout, then swaps two images for Simplified Chinese
 * versions when the UI culture is "zh-Hans", and declares two events of type RunTrigger2_27.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Media.Animation;
using System.Threading;

namespace ProcedureLib
{
    /// <summary>
    /// Interaction logic for uc2_27.xaml
    /// </summary>
    public partial class uc2_27 : System.Windows.Controls.UserControl
    {


        public uc2_27()
        {
            InitializeComponent();
            
            // The culture name must match exactly, so "zh-CN" or "zh-Hant" keep the images set in
            // the XAML.
            if (Thread.CurrentThread.CurrentUICulture.Name== "zh-Hans")
            {
                image_101_9.Source = new BitmapImage(new Uri("figure/Fig2_27_1_101_8B_GB.png", UriKind.Relative));
                image_101_7.Source = new BitmapImage(new Uri("figure/Fig2_27_1_101_7_zh-Hans.png", UriKind.Relative));
            }
        }
        public event RunTrigger2_27 OnRunTrigger;
        public event RunTrigger2_27 OnRefTrigger;
    }
}
