/*
 * Builds an access grid whose first two columns stay fixed and whose remaining columns and rows
 * are rebuilt from demo data on each refresh. refreshAccMap clears the rows, then getLockGroupList
 * rebuilds one column per lock group and calls getUserGroupList, which loads the user-group rows
 * and then calls setValuesForUserGroupAccess. The constructor and the refresh button both start
 * this same chain, so columns are always rebuilt before rows are loaded.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace AccessMap
{
    public partial class AccessMapPage : UserControl
    {
        public AccessMapPage()
        {
            InitializeComponent();
            accMapDG.RowLoaded += new EventHandler<RowLoadedEventArgs>(accMapDG_RowLoaded);

            refreshAccMap();
        }                

        void getLockGroupList()
        {
            ObservableCollection<LockGroup> lLockGroupList = DataGenerator.createDemoData_LockGroupList();
            // Columns from index 2 onward were added by an earlier refresh; removing them stops
            // repeated refreshes from stacking duplicate lock-group columns.
            while(accMapDG.Columns.Count > 2)
            {
                accMapDG.Columns.RemoveAt(2);
            }
            foreach(LockGroup lLockGroupEntry in lLockGroupList)
            {
                GridViewDataColumn lDataColumn = new GridViewDataColumn();
                lDataColumn.Header = lLockGroupEntry.LockGroupName;
                // The width is 8 per character, capped at 160. For example, "Hall" gives 32 and
                // "Main Building" (13 characters) gives 104, while any name of 20 or more
                // characters gets 160.
                if (lLockGroupEntry.LockGroupName.Length * 8 < 160)
                {
                    lDataColumn.Width = lLockGroupEntry.LockGroupName.Length * 8;
                }
                else
                {
                    lDataColumn.Width = 160;
                }
                lDataColumn.CellTemplate = (DataTemplate)XamlReader.Load("<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\">\r\n" +
                                        "                                        <TextBox Text=\"I am in a CellTemplate\" Background=\"Yellow\" Foreground=\"Red\"/>\r\n" +
                                        "                                    </DataTemplate>");
                // The column's UniqueName holds the lock group's ID as text, such as "3", which
                // ties the column back to its lock group.
                lDataColumn.UniqueName = lLockGroupEntry.LockGroupID.ToString();
                accMapDG.Columns.Add(lDataColumn);
            }
            getUserGroupList();
        }

        void getUserGroupList()
        {
            accMapDG.ItemsSource = DataGenerator.createDemoData_UserGroupList();
            setValuesForUserGroupAccess();
        }

        void setValuesForUserGroupAccess()
        {
            foreach (UserGroup lUserGroupEntry in accMapDG.ItemsSource as ObservableCollection<UserGroup>)
            {
                foreach (GridViewColumn column in accMapDG.Columns)
                {
                }
            }
        }

        void accMapDG_RowLoaded(object sender, RowLoadedEventArgs e)
        {
        }

        private void refreshBT_Click(object sender, RoutedEventArgs e)
        {
            refreshAccMap();
        }

        private void refreshAccMap()
        {
            accMapDG.ItemsSource = null;            
            getLockGroupList();
        }
        
    }
    
}
