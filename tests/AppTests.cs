using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace DateTime_Tooltips.Tests
{
    // One class: the stand-ins hold static state (Deployment.Current, the console), so no test runs in parallel.
    public class AppTests
    {
        [Fact]
        public void StartShowsTheChartOfDatedScores()
        {
            // Fixes the culture so the tooltip's long date and decimal value are formatted as the
            // expected text.
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            var app = new App();
            app.Run();

            var page = Assert.IsType<MainPage>(app.RootVisual);
            Assert.Same(page.RadChart1, Assert.Single(page.LayoutRoot.Children));
            var points = page.RadChart1.DataPoints.Take(4).ToArray();
            Assert.Equal(new[] { 2.234, 3.592, 4.652, 5.193 }, points.Select(point => point.YValue));
            Assert.Equal(new[] { 1, 3, 4, 8 }.Select(day => new DateTime(2010, 7, day)), points.Select(point => DateTime.FromOADate(point.XValue)));
            // The second point's value 3.592 appears rounded to 3.59.
            Assert.Equal("Date: Saturday, July 3, 2010\r\nValue: 3.59", points[1].ToolTip);
            Assert.Equal("Header", page.RadChart1.DefaultView.ChartLegend.Header);
        }

        [Fact]
        public void UnhandledErrorIsReportedToThePage()
        {
            var error = new StringWriter();
            // Redirects standard error so the report can be read back.
            Console.SetError(error);
            var app = new App();
            app.Startup += delegate { throw new Exception("a \"b\"\r\nc"); };
            app.Run();

            // Double quotes become single quotes and the line break becomes an escaped \n.
            Assert.StartsWith("throw new Error(\"Unhandled Error in Silverlight Application a 'b'\\nc", error.ToString());
        }
    }
}
