/*
 * Runs App against the stub runtime and checks what it produces: the text bar chart for nineteen
 * categories, and that an exception thrown during Startup reaches the page's error script with its
 * double quotes turned into single quotes and its CR LF pair written as an escaped \n.
 */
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
            Assert.Equal("Text14           |###############", lines[13]);
        }

        [Fact]
        public void UnhandledErrorReachesThePage()
        {
            var page = new StringWriter();
            // The stub's Eval writes to standard error, so redirecting it captures the script the
            // app sends to the page.
            Console.SetError(page);
            var app = new App();
            app.Startup += (sender, e) => throw new Exception("a \"b\"\r\nc");
            app.Run(TextWriter.Null);

            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a 'b'\\nc", page.ToString());
            Assert.EndsWith("\");" + Environment.NewLine, page.ToString());
        }
    }
}
