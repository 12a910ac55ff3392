/*
 * Page for the user's own launch list. The list box shows the shared Vars.yourApps_List. Adding an
 * entry appends to that list and persists it through DataHandler.save(). Starting runs the
 * selected entry's Address with its Argument as a new process, and the launcher shuts down
 * afterwards when Vars.close is set.
 */
using AlveDor.ListContent;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace AlveDor.ControlBar
{
    /// <summary>
    /// Interaktionslogik für your_apps.xaml
    /// </summary>
    public partial class your_apps : Page
    {
        public your_apps()
        {
            InitializeComponent();
            LB_apps.ItemsSource = Vars.yourApps_List;
        }

        private void add_btn_Click(object sender, RoutedEventArgs e)
        {
            // Only name and address are required; an empty argument is accepted.
            if (TB_name.Text == "" || TB_address.Text == "")
            {
                MessageBox_Win messageBox = new MessageBox_Win("Please enter a name and an address!", "Error by executing");
                messageBox.ShowDialog();
                return;
            }

            Vars.yourApps_List.Add(new YourApps_Content
            {
                Name = TB_name.Text,
                Address = TB_address.Text,
                Argument = TB_argument.Text
            });
            DataHandler.save();

            // Clearing ItemsSource before reassigning the same list makes the list box rebuild its
            // items and show the new entry.
            LB_apps.ItemsSource = null;
            LB_apps.ItemsSource = Vars.yourApps_List;
        }

        private void start_btn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                // With nothing selected, SelectedIndex is -1 and this indexing throws, so the
                // catch shows a message instead of starting anything.
                startInfo.FileName = Vars.yourApps_List[LB_apps.SelectedIndex].Address;
                startInfo.Arguments = Vars.yourApps_List[LB_apps.SelectedIndex].Argument;

                Process.Start(startInfo);

                // Shutdown is reached only after Process.Start returned without throwing.
                if (Vars.close)
                {
                    Application.Current.Shutdown();
                }
            }
            catch (Exception ex)
            {
                MessageBox_Win win = new MessageBox_Win(ex.Message, "Error by trying to start application");
                win.ShowDialog();
            }
        }
    }
}
