// Written as the Silverlight build writes it from MainPage.xaml.
using System;
using System.Windows;
using System.Windows.Controls;

namespace BarChartSample
{
    public partial class MainPage : UserControl
    {
        internal Grid LayoutRoot;
        internal Telerik.Windows.Controls.RadChart radChart;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/BarChartSample;component/MainPage.xaml", UriKind.Relative));
            this.LayoutRoot = (Grid)this.FindName("LayoutRoot");
            this.radChart = (Telerik.Windows.Controls.RadChart)this.FindName("radChart");
        }
    }
}
