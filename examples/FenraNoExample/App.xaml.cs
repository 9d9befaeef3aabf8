namespace FenraNoExample
{
    public partial class App : System.Windows.Application
    {
    }
}
