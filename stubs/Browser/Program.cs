// Stand-in for the web page that hosts the Silverlight plug-in: starts the application and writes out what
// the page shows.
using System;
using DateTime_Tooltips;

namespace Browser
{
    public static class Program
    {
        public static void Main()
        {
            var app = new App();
            app.Run();
            Console.WriteLine(app.RootVisual);
        }
    }
}
