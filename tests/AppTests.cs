using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using AccessMap;
using Telerik.Windows.Controls;
using Xunit;

// The stand-ins' Current objects and the console are shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AppTests
{
    static readonly object[] Headers = ["ID", "User Group", "Hall", "Office", "Main Building", "Side Builing"];
    static readonly double[] LockGroupWidths = [32.0, 48, 104, 96];

    /// <summary>
    /// Finds the page built by the latest Run.
    /// </summary>
    static RadGridView Grid() => (RadGridView)((FrameworkElement)Application.Current.RootVisual).FindName("accMapDG");

    /// <summary>The typed lines; records the grid's rows each time a line is read.</summary>
    class Typed(string lines) : StringReader(lines)
    {
        public List<object> Rows = [];
        public override string ReadLine()
        {
            // The plug-in reads after each drawing, so with two Refresh lines there are three
            // reads: after start, after each click, and the last one returning null.
            Rows.Add(Grid().ItemsSource);
            return base.ReadLine();
        }
    }

    /// <summary>Starts the real App through the plug-in with the typed lines.</summary>
    static (string Output, string Error) Run(Typed input)
    {
        StringWriter output = new StringWriter(), error = new StringWriter();
        Console.SetIn(input);
        Console.SetOut(output);
        Console.SetError(error);
        Assert.Equal(0, Plugin.Main());
        return (output.ToString(), error.ToString());
    }

    /// <summary>
    /// Splitting gives one more piece than there are matches; for example, two matches give three
    /// pieces, so the count is 2.
    /// </summary>
    static int Count(string text, string part) => text.Split(part).Length - 1;

    [Fact]
    public void StartShowsThePageWithItsGridBuilt()
    {
        string output = Run(new Typed("")).Output;

        RadGridView grid = Grid();
        Assert.Equal(Headers, grid.Columns.Select(c => c.Header));
        var lockGroupColumns = grid.Columns.Skip(2).ToList();
        Assert.Equal(LockGroupWidths, lockGroupColumns.Select(c => c.Width));
        Assert.Equal(["1", "2", "3", "4"], lockGroupColumns.Select(c => c.UniqueName));
        // Four distinct non-null templates show that each lock-group column got its own template.
        Assert.Equal(4, lockGroupColumns.Select(c => c.CellTemplate).Where(t => t != null).Distinct().Count());
        Assert.Equal([1, 2, 3, 4], ((IEnumerable<UserGroup>)grid.ItemsSource).Select(u => u.UserGroupID));
        Assert.StartsWith("[Refresh]\nID | User Group | Hall | Office | Main Building | Side Builing\n" +
            "1  | _Tom       | I am | I am i | I am in a Cel | I am in a Ce\n", output);
        Assert.EndsWith("4  | Guests     | I am | I am i | I am in a Cel | I am in a Ce\n", output);
    }

    [Fact]
    public void RefreshRebuildsTheColumnsWithoutDuplicatesAndReloadsTheRows()
    {
        var input = new Typed("Refresh\nRefresh\n");
        string output = Run(input).Output;

        RadGridView grid = Grid();
        Assert.Equal(Headers, grid.Columns.Select(c => c.Header));
        Assert.Equal(LockGroupWidths, grid.Columns.Skip(2).Select(c => c.Width));
        // Three distinct objects show that each Refresh assigned a new collection instead of
        // refilling the earlier one.
        Assert.Equal(3, input.Rows.Distinct().Count());
        Assert.Equal([1, 2, 3, 4], ((IEnumerable<UserGroup>)grid.ItemsSource).Select(u => u.UserGroupID));
        // The page is drawn three times: once at start and once after each of the two clicks.
        Assert.Equal(3, Count(output, "[Refresh]"));
    }

    [Fact]
    public void UnhandledErrorIsReportedToThePageAsAScriptError()
    {
        // Because it is queued before Run, the plug-in runs it right after Startup in the same
        // step. Run still asserting exit code 0 shows that the App marked the exception handled.
        Deployment.Current.Dispatcher.BeginInvoke(Outer);

        var (output, error) = Run(new Typed("Refresh\n"));

        Assert.Contains("Script error: Unhandled Error in Silverlight Application Say 'hi' to the page", error);
        // Two drawings, one at start and one after the click, show that the page kept working
        // after the error.
        Assert.Equal(2, Count(output, "[Refresh]"));
    }

    static void Outer() => Inner();

    static void Inner() => throw new InvalidOperationException("Say \"hi\" to the page");
}
