// Stand-in for the RadChart control, not it: draws one text line a data point.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls.Charting;

namespace Telerik.Windows.Controls
{
    public class RadChart : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }

        public List<SeriesMapping> SeriesMappings { get; } = new List<SeriesMapping>();

        /// <summary>
        /// Unlike the real control, which renders a graphical chart, this stub writes one text line
        /// per item and series mapping, with negative values drawn left of the bar and positive
        /// ones right.
        /// </summary>
        public override void Draw(TextWriter output)
        {
            var points = this.SeriesMappings.SelectMany(mapping => this.ItemsSource.Cast<object>().Select(item => (
                Category: Convert.ToString(Read(mapping, item, DataPointMember.XCategory)),
                Value: Convert.ToDouble(Read(mapping, item, DataPointMember.YValue)),
                Label: mapping.SeriesDefinition.ShowItemLabels))).ToList();
            int width = points.Max(point => point.Category.Length);
            int left = points.Max(point => Bar(-point.Value).Length);
            foreach (var point in points)
            {
                output.WriteLine(point.Category.PadRight(width) + " " + Bar(-point.Value).PadLeft(left) + "|"
                    + Bar(point.Value) + (point.Label ? " " + point.Value : ""));
            }
        }

        private static object Read(SeriesMapping mapping, object item, DataPointMember member)
        {
            string name = mapping.ItemMappings.Find(itemMapping => itemMapping.DataPointMember == member).FieldName;
            return item.GetType().GetProperty(name).GetValue(item);
        }

        private static string Bar(double value)
        {
            return new string('#', Math.Max(0, (int)Math.Round(value)));
        }
    }
}

namespace Telerik.Windows.Controls.Charting
{
    public enum DataPointMember
    {
        XCategory,
        YValue,
    }

    public class SeriesMapping
    {
        public SeriesDefinition SeriesDefinition { get; set; }

        public List<ItemMapping> ItemMappings { get; } = new List<ItemMapping>();
    }

    public class ItemMapping
    {
        public ItemMapping(string fieldName, DataPointMember dataPointMember)
        {
            this.FieldName = fieldName;
            this.DataPointMember = dataPointMember;
        }

        public string FieldName { get; }

        public DataPointMember DataPointMember { get; }
    }

    public class SeriesDefinition
    {
        public bool ShowItemLabels { get; set; } = true;
    }

    public class HorizontalBarSeriesDefinition : SeriesDefinition
    {
    }
}
