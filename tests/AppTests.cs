using System;
using System.IO;
using System.Linq;
using Xunit;

namespace BarChartSample.Tests
{
    public class AppTests
    {
        [Fact]
        public void RunDrawsTheBarChart()
        {
            var output = new StringWriter();
            new App().Run(output);

            string[] lines = output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(Enumerable.Range(1, 19).Select(i => "Text" + i), lines.Select(line => line.Split(' ')[0]));
            Assert.Equal("Text1  ##########|", lines[0]);
            Assert.Equal("Text4            |", lines[3]);
            Assert.Equal("Text14           |###############", lines[13]);
        }
    }
}
