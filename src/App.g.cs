// Stands in for the code that the Silverlight build generates from App.xaml.
using System;
using System.Windows;

namespace DateTime_Tooltips
{
    public partial class App
    {
        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/DateTime_Tooltips;component/App.xaml", UriKind.Relative));
        }
    }
}
