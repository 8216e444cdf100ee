// Stand-in for the Silverlight runtime and browser plug-in, and for the hosting page: not them.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    public class StartupEventArgs : EventArgs
    {
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }

        public bool Handled { get; set; }
    }

    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public UIElement RootVisual { get; set; }

        // The plug-in: takes the entry point assembly's path and type.
        private static void Main(string[] args)
        {
            Type type = Assembly.LoadFrom(args[0]).GetType(args[1], true);
            ((Application)Activator.CreateInstance(type)).Run(Console.Out);
        }

        public void Run(TextWriter output)
        {
            try
            {
                this.Startup?.Invoke(this, new StartupEventArgs());
                this.RootVisual?.Draw(output);
            }
            catch (Exception exception)
            {
                var args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
                this.UnhandledException?.Invoke(this, args);
                if (!args.Handled)
                {
                    throw;
                }
            }

            Queue<Action> queue = Deployment.Current.Dispatcher.Queue;
            while (queue.Count > 0)
            {
                queue.Dequeue()();
            }

            this.Exit?.Invoke(this, EventArgs.Empty);
        }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.TrimStart('/').Split(";component/");
            using (Stream stream = Assembly.Load(parts[0]).GetManifestResourceStream(parts[1]))
            {
                Load(XElement.Load(stream), component, component as FrameworkElement);
            }
        }

        /// <summary>
        /// This stub creates elements only, skipping every attribute but x:Name, and nests them
        /// only in a Grid or a UserControl, unlike Silverlight's full XAML loader.
        /// </summary>
        private static void Load(XElement element, object parent, FrameworkElement scope)
        {
            foreach (XElement child in element.Elements().Where(node => !node.Name.LocalName.Contains('.')))
            {
                string name = child.Name.LocalName, ns = child.Name.NamespaceName;
                Type type = ns.StartsWith("clr-namespace:")
                    ? Type.GetType(ns.Substring(14).Replace(";assembly=", "." + name + ", "), true)
                    : Type.GetType("System.Windows.Controls." + name, true);
                var item = (UIElement)Activator.CreateInstance(type);
                string key = (string)child.Attribute(XName.Get("Name", "http://schemas.microsoft.com/winfx/2006/xaml"));
                if (key != null)
                {
                    scope.Names[key] = item;
                }

                if (parent is Grid grid)
                {
                    grid.Children.Add(item);
                }
                else
                {
                    ((UserControl)parent).Content = item;
                }

                Load(child, item, scope);
            }
        }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();

        public Threading.Dispatcher Dispatcher { get; } = new Threading.Dispatcher();
    }

    public abstract class UIElement
    {
        public abstract void Draw(TextWriter output);
    }

    public abstract class FrameworkElement : UIElement
    {
        internal readonly Dictionary<string, object> Names = new Dictionary<string, object>();

        public object FindName(string name)
        {
            return this.Names.GetValueOrDefault(name);
        }
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public UIElement Content { get; set; }

        public override void Draw(TextWriter output)
        {
            this.Content?.Draw(output);
        }
    }

    public class Grid : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();

        public override void Draw(TextWriter output)
        {
            this.Children.ForEach(child => child.Draw(output));
        }
    }
}

namespace System.Windows.Threading
{
    public class Dispatcher
    {
        internal readonly Queue<Action> Queue = new Queue<Action>();

        /// <summary>
        /// Unlike Silverlight, which runs the action later on the UI thread, this stub only queues
        /// it, and Run executes the queue after startup and drawing.
        /// </summary>
        public void BeginInvoke(Action action)
        {
            this.Queue.Enqueue(action);
        }
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        /// <summary>
        /// In this stub Eval only writes the script to standard error and returns null, whereas
        /// Silverlight runs it as JavaScript in the hosting page.
        /// </summary>
        public object Eval(string code)
        {
            Console.Error.WriteLine(code);
            return null;
        }
    }
}
