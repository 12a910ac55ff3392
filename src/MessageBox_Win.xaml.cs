/*
 * Modal message dialog: the constructor sets text and title, and OK closes it, which ends the
 * caller's ShowDialog.
 */
using System.Windows;

namespace AlveDor
{
    /// <summary>
    /// Interaktionslogik für MessageBox_Win.xaml
    /// </summary>
    public partial class MessageBox_Win : Window
    {
        public MessageBox_Win(string message, string title)
        {
            InitializeComponent();
            message_TB.Text = message;
            Title = title;
        }

        private void ok_btn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
