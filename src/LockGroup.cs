/*
 * Holds one lock group: an integer ID, a name, a description and a flag. Each value sits in a
 * private field behind a get/set property that performs no checks.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace AccessMap
{
    public class LockGroup
    {
        private int _idLockGroup;
        private string _lockGroupName;
        private string _description;
        private bool _lockRep;

        public int LockGroupID
        {
            get { return _idLockGroup; }
            set { _idLockGroup = value; }
        }

        /// <summary>
        /// The page sizes a column from this name's Length, so a null name would throw there.
        /// </summary>
        public string LockGroupName
        {
            get { return _lockGroupName; }
            set { _lockGroupName = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public bool LockRep
        {
            get { return _lockRep; }
            set { _lockRep = value; }
        }
    }
}
