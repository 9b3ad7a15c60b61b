// Stand-in for the web page that hosts the Silverlight plug-in: starts the app, prints what the page shows.
using System;
using DateTime_Tooltips;
using Telerik.Windows.Controls.Charting;

namespace Browser
{
    public static class Program
    {
        public static void Main()
        {
            var app = new App();
            app.Run();
            var chart = ((MainPage)app.RootVisual).RadChart1;
            Console.WriteLine(chart.DefaultView.ChartLegend.Header);
            foreach (DataPoint point in chart.DataPoints)
            {
                Console.WriteLine($"\n{DateTime.FromOADate(point.XValue)}  {point.YValue}\n{point.ToolTip}");
            }
        }
    }
}
