/*
 * Holds one user group: an integer ID, a name and a flag. Each value is a get/set property over a
 * private field, with no validation.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace AccessMap
{
    public class UserGroup
    {
        private int _idUserGroup;
        private string _userGroupName;
        private bool _userRep;

        public int UserGroupID
        {
            get { return _idUserGroup; }
            set { _idUserGroup = value; }
        }

        /// <summary>
        /// The page's grid rows are these objects, supplied by DataGenerator.
        /// </summary>
        public string UserGroupName
        {
            get { return _userGroupName; }
            set { _userGroupName = value; }
        }

        public bool UserRep
        {
            get { return _userRep; }
            set { _userRep = value; }
        }
    }
}
