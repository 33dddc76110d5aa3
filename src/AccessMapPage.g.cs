using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace AccessMap
{
    public partial class AccessMapPage : UserControl
    {
        internal Button refreshBT;
        internal RadGridView accMapDG;

        public void InitializeComponent()
        {
            Application.LoadComponent(this, new Uri("/AccessMap;component/AccessMapPage.xaml", UriKind.Relative));
            refreshBT = (Button)FindName("refreshBT");
            accMapDG = (RadGridView)FindName("accMapDG");
        }
    }
}
