// Stand-in for the Silverlight plug-in in its page: it starts the application, draws the root
// visual as text on standard output and clicks the button whose caption is typed on a line.
using System;
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace System.Windows
{
    public static class Plugin
    {
        public static int Main()
        {
            Type appType = typeof(Plugin).Assembly.GetTypes().Single(t => t.IsSubclassOf(typeof(Application)));
            Application app = (Application)Activator.CreateInstance(appType);
            if (!Step(app, () => app.Startup?.Invoke(app, new StartupEventArgs()))) return 1;
            Draw(app.RootVisual);
            for (string line; (line = Console.ReadLine()) != null;)
            {
                Button button = app.RootVisual.Tree().OfType<Button>().FirstOrDefault(b => b.Content as string == line);
                if (button == null) Console.WriteLine($"\"{line}\" is no button");
                else if (!Step(app, () => button.Click?.Invoke(button, new RoutedEventArgs()))) return 1;
                else Draw(app.RootVisual);
            }
            app.Exit?.Invoke(app, EventArgs.Empty);
            return 0;
        }

        /// <summary>Runs the step, then the dispatcher's queue; false when an exception is left unhandled.</summary>
        static bool Step(Application app, Action action)
        {
            for (; action != null; Deployment.Current.Dispatcher.Queue.TryDequeue(out action))
            {
                try
                {
                    action();
                }
                catch (Exception exception)
                {
                    var args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
                    app.UnhandledException?.Invoke(app, args);
                    if (!args.Handled)
                    {
                        Console.Error.WriteLine(exception.Message);
                        return false;
                    }
                }
            }
            return true;
        }

        static void Draw(UIElement root)
        {
            foreach (UIElement element in root.Tree())
            {
                if (element is Button button) Console.WriteLine($"[{button.Content}]");
                if (element is RadGridView grid) DrawGrid(grid);
            }
        }

        /// <summary>A line of headers, then a line per item; a column is Width / 8 characters wide, or as its widest text.</summary>
        static void DrawGrid(RadGridView grid)
        {
            var lines = (grid.ItemsSource?.Cast<object>() ?? [])
                .Select(item => grid.Columns.Select(column => Cell(column, item)).ToList())
                .Prepend(grid.Columns.Select(column => column.Header + "").ToList()).ToList();
            var widths = grid.Columns.Select((column, i) =>
                double.IsNaN(column.Width) ? lines.Max(line => line[i].Length) : (int)column.Width / 8).ToList();
            foreach (var line in lines)
                Console.WriteLine(string.Join(" | ", line.Select((text, i) => text.PadRight(widths[i])[..widths[i]])));
        }

        static string Cell(GridViewColumn column, object item)
        {
            if (column.CellTemplate != null) return (column.CellTemplate.LoadContent() as TextBox)?.Text + "";
            return item.GetType().GetProperty(((GridViewDataColumn)column).DataMemberBinding.Path).GetValue(item) + "";
        }
    }
}
