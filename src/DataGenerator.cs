/*
 * Supplies fixed demo data: four user groups and four lock groups, each list returned as a new
 * ObservableCollection on every call. Each method reuses one local variable but assigns a fresh
 * object before setting its fields, so no entry is shared. IDs run from 1 to 4 in insertion order,
 * and in each list the first two entries have their Rep flag true and the last two false.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
namespace AccessMap
{
    public class DataGenerator
    {
        /// <summary>
        /// Because every call builds a new collection, each page refresh replaces the grid rows
        /// rather than reusing the old objects.
        /// </summary>
        public static ObservableCollection<UserGroup> createDemoData_UserGroupList()//GridView need the ObservableCollection<>
        {
            ObservableCollection<UserGroup> lUserGroupList = new ObservableCollection<UserGroup>();
            UserGroup lUserGroupEntry = new UserGroup();
            lUserGroupEntry.UserGroupID = 1;
            lUserGroupEntry.UserGroupName = "_Tom";
            lUserGroupEntry.UserRep = true;
            lUserGroupList.Add(lUserGroupEntry);
            // Without this new instance, the following assignments would overwrite the entry
            // already added, and the list would hold the same object several times.
            lUserGroupEntry = new UserGroup();
            lUserGroupEntry.UserGroupID = 2;
            lUserGroupEntry.UserGroupName = "_Susane";
            lUserGroupEntry.UserRep = true;
            lUserGroupList.Add(lUserGroupEntry);
            lUserGroupEntry = new UserGroup();
            lUserGroupEntry.UserGroupID = 3;
            lUserGroupEntry.UserGroupName = "Admins";
            lUserGroupEntry.UserRep = false;
            lUserGroupList.Add(lUserGroupEntry);
            lUserGroupEntry = new UserGroup();
            lUserGroupEntry.UserGroupID = 4;
            lUserGroupEntry.UserGroupName = "Guests";
            lUserGroupEntry.UserRep = false;
            lUserGroupList.Add(lUserGroupEntry);
            return lUserGroupList;
        }
        /// <summary>
        /// On the page, these names become column headers and these IDs become column unique names,
        /// so editing an entry here changes the grid's columns.
        /// </summary>
        public static ObservableCollection<LockGroup> createDemoData_LockGroupList()//GridView need the ObservableCollection<>
        {
            ObservableCollection<LockGroup> lLockGroupList = new ObservableCollection<LockGroup>();
            LockGroup lLockGroupEntry = new LockGroup();
            lLockGroupEntry.LockGroupID = 1;
            lLockGroupEntry.LockGroupName = "Hall";
            lLockGroupEntry.Description = "";
            lLockGroupEntry.LockRep = true;
            lLockGroupList.Add(lLockGroupEntry);
            lLockGroupEntry = new LockGroup();
            lLockGroupEntry.LockGroupID = 2;
            lLockGroupEntry.LockGroupName = "Office";
            lLockGroupEntry.Description = "";
            lLockGroupEntry.LockRep = true;
            lLockGroupList.Add(lLockGroupEntry);
            lLockGroupEntry = new LockGroup();
            lLockGroupEntry.LockGroupID = 3;
            lLockGroupEntry.LockGroupName = "Main Building";
            lLockGroupEntry.Description = "";
            lLockGroupEntry.LockRep = false;
            lLockGroupList.Add(lLockGroupEntry);
            lLockGroupEntry = new LockGroup();
            lLockGroupEntry.LockGroupID = 4;
            lLockGroupEntry.LockGroupName = "Side Builing";
            lLockGroupEntry.Description = "";
            lLockGroupEntry.LockRep = false;
            lLockGroupList.Add(lLockGroupEntry);
            return lLockGroupList;
        }
    }
}
