namespace AccessMap
{
    public partial class App : System.Windows.Application
    {
        public void InitializeComponent()
        {
            LoadComponent(this, new System.Uri("/AccessMap;component/App.xaml", System.UriKind.Relative));
        }
    }
}
