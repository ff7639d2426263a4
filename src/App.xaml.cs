using System.Windows;

namespace WpfApp4
{
    public partial class App : Application
    {
    }
}
