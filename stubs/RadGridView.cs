// Stand-in for Telerik's RadGridView: only the members that src/ and its views use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
    public class RadGridView : FrameworkElement
    {
        IEnumerable itemsSource;
        public bool AutoGenerateColumns;
        public List<GridViewColumn> Columns = [];
        internal EventHandler<RowLoadedEventArgs> RowLoaded;

        /// <summary>Setting it raises RowLoaded once for each item.</summary>
        public IEnumerable ItemsSource
        {
            get { return itemsSource; }
            set
            {
                itemsSource = value;
                // Unlike Telerik, which raises RowLoaded as rows are loaded for display, this stub
                // raises it for every item as soon as ItemsSource is set.
                foreach (object item in value ?? Array.Empty<object>()) RowLoaded?.Invoke(this, new RowLoadedEventArgs { Item = item });
            }
        }
    }

    public class GridViewColumn
    {
        public object Header;
        public double Width = double.NaN;
        public DataTemplate CellTemplate;
        public string UniqueName;
    }

    public class GridViewDataColumn : GridViewColumn
    {
        public Binding DataMemberBinding;
    }
}

namespace Telerik.Windows.Controls.GridView
{
    class RowLoadedEventArgs : EventArgs
    {
        public object Item;
    }
}
