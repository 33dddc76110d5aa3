// Stand-in for the Silverlight runtime: only the classes and members that src/ and its views use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Data;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        public static Application Current { get; private set; }
        public UIElement RootVisual;
        internal EventHandler<StartupEventArgs> Startup;
        internal EventHandler Exit;
        internal EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public Application() => Current = this;

        /// <summary>Loads the view embedded as "/Assembly;component/View.xaml" onto the component.</summary>
        internal static void LoadComponent(object component, Uri resourceLocator)
        {
            string[] parts = resourceLocator.OriginalString.Split(";component/");
            Assembly assembly = Assembly.Load(parts[0].TrimStart('/'));
            Markup.XamlReader.Build(XElement.Load(assembly.GetManifestResourceStream(parts[1])), component, component);
        }
    }

    class StartupEventArgs : EventArgs { }

    class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject;
        public bool Handled;
    }

    public class RoutedEventArgs : EventArgs { }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();
        public Dispatcher Dispatcher = new Dispatcher();
    }

    /// <summary>Queues work; the plug-in runs the queue after each step.</summary>
    public class Dispatcher
    {
        internal Queue<Action> Queue = new Queue<Action>();
        public void BeginInvoke(Action action) => Queue.Enqueue(action);
    }

    public class UIElement
    {
        internal virtual IEnumerable<UIElement> LogicalChildren() => [];
        internal IEnumerable<UIElement> Tree() => LogicalChildren().SelectMany(c => c.Tree()).Prepend(this);
    }

    public class FrameworkElement : UIElement
    {
        public string Name;
        public object FindName(string name) => Tree().OfType<FrameworkElement>().FirstOrDefault(e => e.Name == name);
    }

    public class DataTemplate
    {
        internal XElement Content;
        public object LoadContent() => Markup.XamlReader.Build(Content, null, null);
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
        public UIElement Content;
        internal override IEnumerable<UIElement> LogicalChildren() => [Content];
    }

    class StackPanel : FrameworkElement
    {
        public List<UIElement> Children = [];
        internal override IEnumerable<UIElement> LogicalChildren() => Children;
    }

    public class Button : FrameworkElement
    {
        public object Content;
        public RoutedEventHandler Click;
    }

    public class TextBox : FrameworkElement
    {
        public string Text, Background, Foreground;
    }
}

namespace System.Windows.Data
{
    public class Binding
    {
        public string Path;
    }
}

namespace System.Windows.Markup
{
    static class XamlReader
    {
        static readonly Dictionary<string, string[]> Namespaces = new()
        {
            ["http://schemas.microsoft.com/winfx/2006/xaml/presentation"] = ["System.Windows", "System.Windows.Controls"],
            ["http://schemas.telerik.com/2008/xaml/presentation"] = ["Telerik.Windows.Controls"],
        };
        static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        public static object Load(string xaml) => Build(XElement.Parse(xaml), null, null);

        /// <summary>Builds the element onto target (a new object when null); handlers are root's methods.</summary>
        internal static object Build(XElement element, object target, object root)
        {
            target ??= Activator.CreateInstance(Namespaces[element.Name.NamespaceName]
                .Select(ns => typeof(XamlReader).Assembly.GetType(ns + "." + element.Name.LocalName)).First(t => t != null));
            root ??= target;
            Type type = target.GetType();
            foreach (XAttribute attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                string value = attribute.Value;
                if (attribute.Name == X + "Name") ((FrameworkElement)target).Name = value;
                if (attribute.Name.Namespace == X) continue;
                // An attribute that names no public field gives null here and then a
                // NullReferenceException, where Silverlight raises a XamlParseException.
                FieldInfo field = type.GetField(attribute.Name.LocalName);
                // Values go through Convert.ChangeType, so Width="Auto" fails here while
                // Silverlight's converters accept it; of the markup extensions, only {Binding
                // Path} is read.
                field.SetValue(target, typeof(Delegate).IsAssignableFrom(field.FieldType)
                    ? Delegate.Combine((Delegate)field.GetValue(target), Delegate.CreateDelegate(field.FieldType, root, value))
                    : value.StartsWith("{Binding ") ? new Binding { Path = value[9..^1] }
                    : Convert.ChangeType(value, field.FieldType));
            }
            foreach (XElement child in element.Elements())
            {
                if (target is DataTemplate template) template.Content = child;
                else if (child.Name.LocalName.Contains('.'))
                {
                    IList list = (IList)type.GetField(child.Name.LocalName.Split('.')[1]).GetValue(target);
                    foreach (XElement item in child.Elements()) list.Add(Build(item, null, root));
                }
                else if (target is StackPanel panel) panel.Children.Add((UIElement)Build(child, null, root));
                else type.GetField("Content").SetValue(target, Build(child, null, root));
            }
            return target;
        }
    }
}

namespace System.Windows.Browser
{
    static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    /// <summary>The page's window; Jint is its script engine.</summary>
    class HtmlWindow
    {
        readonly Jint.Engine engine = new Jint.Engine();

        public object Eval(string code)
        {
            try
            {
                return engine.Evaluate(code).ToObject();
            }
            catch (Jint.Runtime.JavaScriptException error)
            {
                // The stub also prints the message on standard error, which Silverlight does not
                // do; the tests read it there.
                Console.Error.WriteLine("Script error: " + error.Message);
                throw new InvalidOperationException(error.Message, error);
            }
        }
    }
}

namespace System.Windows.Ink { }
namespace System.Windows.Media.Animation { }
