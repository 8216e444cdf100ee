// Generated from App.xaml, as the Silverlight build does.
using System;
using System.Windows;

namespace BarChartSample
{
    public partial class App : Application
    {
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/BarChartSample;component/App.xaml", UriKind.Relative));
        }
    }
}
