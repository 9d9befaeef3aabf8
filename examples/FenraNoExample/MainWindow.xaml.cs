using System.Windows;
using FenraNo.StepMenu;

namespace FenraNoExample
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void OnScan(object sender, RoutedEventArgs e)
        {
            // both menus are primary, so each shows exactly while its IsVisibleIn holds
            Acquire.IsVisibleIn = false;
            Design.IsVisibleIn = true;
            Statebar.State = SiEStatebarStates.TodoCB;
        }

        private void OnDone(object sender, RoutedEventArgs e)
        {
            Statebar.State = SiEStatebarStates.Done;
        }
    }
}
