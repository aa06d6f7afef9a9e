using System.Windows;

namespace MT1Q2
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application  
    {
    }
}
