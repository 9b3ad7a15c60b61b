using DateTime_Tooltips;
using Xunit;

namespace DateTime_Tooltips.Tests
{
    // One class: the stand-ins hold static state (Deployment.Current, the console), so no test runs in parallel.
    public class AppTests
    {
        [Fact]
        public void StartShowsTheChartOfDatedScores()
        {
            var app = new App();
            app.Run();

            var page = Assert.IsType<MainPage>(app.RootVisual);
            Assert.Same(page.RadChart1, Assert.Single(page.LayoutRoot.Children));
        }
    }
}
