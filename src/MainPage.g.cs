// Generated from MainPage.xaml, as the Silverlight build does.
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace BarChartSample
{
    public partial class MainPage : UserControl
    {
        internal Grid LayoutRoot;
        internal RadChart radChart;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/BarChartSample;component/MainPage.xaml", UriKind.Relative));
            this.LayoutRoot = (Grid)this.FindName("LayoutRoot");
            this.radChart = (RadChart)this.FindName("radChart");
        }
    }
}
