namespace WpfApplication156
{
    /// <summary>
    /// Application class.
    /// </summary>
    public partial class App : System.Windows.Application
    {
    }
}
