// Stand-in for the Silverlight runtime and its browser plug-in: the parts the app uses, a small XAML loader
// in place of the runtime's, and Run() in place of the plug-in that starts the application.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml.Linq;

namespace System.Windows
{
    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public class StartupEventArgs : EventArgs { }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; internal set; }
        public bool Handled { get; set; }
    }

    public class Application
    {
        public event StartupEventHandler Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;
        public UIElement RootVisual { get; set; }

        // The plug-in's part: Startup, then what the Dispatcher has queued (also what is queued meanwhile), then Exit.
        public void Run()
        {
            Action next = () => Startup?.Invoke(this, new StartupEventArgs());
            do
            {
                try
                {
                    next();
                }
                catch (Exception exception)
                {
                    var e = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
                    UnhandledException?.Invoke(this, e);
                    if (!e.Handled)
                    {
                        throw;
                    }
                }
            }
            while (Deployment.Current.Dispatcher.Queue.TryDequeue(out next));
            Exit?.Invoke(this, EventArgs.Empty);
        }

        // Loads the XAML embedded as File.xaml in the assembly that "/Assembly;component/File.xaml" names.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            using var stream = Assembly.Load(parts[0]).GetManifestResourceStream(parts[1]);
            foreach (XElement element in XElement.Load(stream).Elements())
            {
                Load(component, element, component as FrameworkElement);
            }
        }

        private static void Load(object parent, XElement element, FrameworkElement root)
        {
            string typeName = element.Name.LocalName;
            // Silverlight's XAML parser applies property elements, but here they and everything
            // inside them are dropped, so resources declared in XAML are never loaded.
            if (typeName.Contains('.'))
            {
                return; // a property element, such as Application.Resources
            }
            string[] clr = element.Name.NamespaceName.Replace("clr-namespace:", "").Split(";assembly=");
            var child = (UIElement)Activator.CreateInstance(clr.Length == 2
                ? Type.GetType(clr[0] + "." + typeName + ", " + clr[1], true)
                : typeof(UIElement).Assembly.GetTypes().First(type => type.Name == typeName));
            if (parent is Grid grid)
            {
                grid.Children.Add(child);
            }
            else
            {
                ((UserControl)parent).Content = child;
            }
            // Only x:Name is read. Every other attribute is ignored, whereas Silverlight sets each
            // attribute as a property of the created object.
            string name = (string)element.Attribute(XName.Get("Name", "http://schemas.microsoft.com/winfx/2006/xaml"));
            if (name != null)
            {
                root.Names[name] = child;
            }
            foreach (XElement childElement in element.Elements())
            {
                Load(child, childElement, root);
            }
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new();
        public Dispatcher Dispatcher { get; } = new();
    }

    public class UIElement { }

    public class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Names = new();

        public object FindName(string name) => Names.GetValueOrDefault(name);
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }
    }

    public class Grid : FrameworkElement
    {
        public List<UIElement> Children { get; } = new();
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        internal readonly Queue<Action> Queue = new();

        public void BeginInvoke(Action action) => Queue.Enqueue(action);
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new();
    }

    /// <summary>
    /// Eval only writes the script text to standard error. Silverlight's HtmlWindow.Eval runs it as
    /// JavaScript in the host page.
    /// </summary>
    public class HtmlWindow
    {
        // The page's error console shows what the script throws.
        public void Eval(string code) => Console.Error.WriteLine(code);
    }
}

// App and MainPage open these two namespaces and use nothing in them.
namespace System.Windows.Ink
{
    public class Stroke { }
}

namespace System.Windows.Media.Animation
{
    public class Storyboard { }
}
