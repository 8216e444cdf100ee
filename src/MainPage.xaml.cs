/*
 * Fills the page with a horizontal bar chart built in the constructor from nineteen fixed
 * ChartData rows. The rows are bound to radChart, then one series mapping sends Title to the
 * category axis and Value to the bar length. Value2 is kept on each row, but no mapping reads it.
 * Values run from -10 to 15, so bars extend on both sides of zero.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using Telerik.Windows.Controls.Charting;

namespace BarChartSample
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();

            List<ChartData> list = new List<ChartData>();
            list.Add(new ChartData("Text1", -10, -25));
            list.Add(new ChartData("Text2", -8, -50));
            list.Add(new ChartData("Text3", -7, -70));
            list.Add(new ChartData("Text4", 0, -70));
            list.Add(new ChartData("Text5", -3, -70));
            list.Add(new ChartData("Text6", 0, -70));
            list.Add(new ChartData("Text7", 0, -70));
            list.Add(new ChartData("Text8", 0, -70));
            list.Add(new ChartData("Text9", -3, -70));
            list.Add(new ChartData("Text10", 0, -70));
            list.Add(new ChartData("Text11", 10, -70));
            list.Add(new ChartData("Text12", 8, -70));
            list.Add(new ChartData("Text13", 7, -70));
            list.Add(new ChartData("Text14", 15, -70));
            list.Add(new ChartData("Text15", 11, -70));
            list.Add(new ChartData("Text16", 8, -70));
            list.Add(new ChartData("Text17", 7, -70));
            list.Add(new ChartData("Text18", 9, -70));
            list.Add(new ChartData("Text19", 11, -70));

            this.radChart.ItemsSource = list;

            // A single mapping yields one series, so every row becomes one bar in the same series.
            var mapping = new SeriesMapping();
            mapping.SeriesDefinition = new HorizontalBarSeriesDefinition();
            // These strings name ChartData properties, so renaming a property also means changing
            // the matching string here.
            mapping.ItemMappings.Add(new ItemMapping("Title", DataPointMember.XCategory));
            mapping.ItemMappings.Add(new ItemMapping("Value", DataPointMember.YValue));
            // Item labels are turned off, so values show only as bar lengths against the axis.
            mapping.SeriesDefinition.ShowItemLabels = false;
            this.radChart.SeriesMappings.Add(mapping);
        }



        /// <summary>
        /// Plain row holder bound by property name. The nullable doubles let a row carry no value,
        /// though every row built above passes numbers for both.
        /// </summary>
        public class ChartData
        {
            private string title;
            private double? value;
            private double? value2;

            public ChartData(string title, double? value, double? value2)
            {
                this.Title = title;
                this.Value = value;
                this.Value2 = value2;
            }

            public string Title
            {
                get { return this.title; }
                set { this.title = value; }
            }

            public double? Value
            {
                get { return this.value; }
                set { this.value = value; }
            }

            public double? Value2
            {
                get { return value2; }
                set { value2 = value; }
            }
        }
    }
}
