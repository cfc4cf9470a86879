/*
 * Creates the main window and hides it right away, so this window is never shown.
 */
using System.Windows;
using SelreDex;

namespace SelreDex
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            Visibility = System.Windows.Visibility.Hidden;
        }        
    }
}
