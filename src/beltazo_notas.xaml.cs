/*
 * Builds the page for one app: it lists filtered news and changelog entries, shows the develop
 * version, and starts either the registered release or a develop build. The constructor copies
 * shared data from Vars into the lists and remembers where this app's entry sits in versions_list,
 * which start_btn_Click later reads. start_btn_Click branches on CB_version and can download a
 * develop setup, launch a develop install from the user's local programs folder, or launch the
 * path registered in Vars.apps_list. Selecting a changelog fetches its Markdown, renders it with
 * Markdig into a WebView2 overlay, and close_btn_Click hides that overlay again.
 */
using Markdig;
using Microsoft.Web.WebView2.Core;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;

namespace AlveDor
{
    /// <summary>
    /// Interaction logic for beltazo_notas.xaml
    /// </summary>
    public partial class beltazo_notas : Page
    {
        /// <summary>
        /// Position of this app's entry in Vars.versions_list, set by the constructor; it stays 0
        /// when no entry matches, so start_btn_Click then reads the first entry.
        /// </summary>
        private int index = 0;

        //initialize the application page
        public beltazo_notas()
        {
            InitializeComponent();
            //initialize News
            Vars.app_news_list.Clear();
            foreach (var content in Vars.news_list)
            {
                // Only entries whose Category is exactly one of these two strings are shown; the
                // comparison is case-sensitive.
                if(content.Category == "Notivity" || content.Category == "News")
                Vars.app_news_list.Add(content);
            }
            LB_an.ItemsSource = Vars.app_news_list;
            LB_cl.ItemsSource = Vars.beltazo_notas_list;
            //set dev version
            if(!Vars.IsConnected)
            {
                // Only the offline notice is shown here; nothing else on the page is disabled.
                grid_noNet.Visibility = Visibility.Visible;
            }
            // The loop does not stop at the first match, so if several entries carry this app
            // name, the last one supplies both the text and index.
            for (int i = 0; i < Vars.versions_list.Count; i++)
            {
                if (Vars.versions_list[i].AppName == "BELTAZO-NoTas")
                {
                    dev_ver_TB.Text = Vars.versions_list[i].Develop;
                    this.index = i;
                }
            }

        }

        //Start button
        private void start_btn_Click(object sender, RoutedEventArgs e)
        {
            // Index 0 of CB_version launches the registered app; index 1 goes through the
            // develop-build checks.
            if(CB_version.SelectedIndex == 0)
            {
                try
                {
                    int index = -1;
                    // Keeps the last apps_list entry whose name equals the fourth supported app
                    // name. With no match, index stays -1, the list access below throws, and the
                    // catch shows the exception text in a message box.
                    for (int i = 0; i < Vars.apps_list.Count; i++)
                    {
                        if (Vars.apps_list[i].app_name == Vars.supported_apps[3])
                        {
                            index = i;
                        }
                    }
                    //start tha app
                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.FileName = Vars.apps_list[index].path;
                    startInfo.WorkingDirectory = Path.GetDirectoryName(Vars.apps_list[index].path);
                    Process.Start(startInfo);
                    // Vars.close is set by the launcher checkbox on the settings page; when true,
                    // the launcher exits right after the child process has been started.
                    if (Vars.close)
                    {
                        Application.Current.Shutdown();
                        Console.WriteLine("Fenster geschlossen?");
                    }
                    else
                    {
                        Console.WriteLine("Anscheind nicht!");
                    }
                }
                catch (Exception exception)
                {
                    //error by trying to start app
                    MessageBox_Win messageBox = new MessageBox_Win(exception.Message, "Error by trying to start application");
                    messageBox.ShowDialog();
                }
            }
            else if (CB_version.SelectedIndex == 1)
            {
                // An empty versions_list is treated as having no connection and only shows a
                // message.
                if (Vars.versions_list.Count > 0)
                {
                    // If the release and develop strings are equal, the else branch launches the
                    // registered app exactly as index 0 does.
                    if (Vars.versions_list[index].Main != this.dev_ver_TB.Text)
                    {
                        // A download starts when the executable is missing from the user's local
                        // programs folder, or when Vars.ntDevVersion differs from the shown
                        // develop version. Otherwise the existing install is started directly.
                        if (!File.Exists("C:/Users/" + Environment.UserName + "/AppData/Local/Programs/Notivity/Notivity.exe") || Vars.ntDevVersion != this.dev_ver_TB.Text)
                        {
                            //start updater
                            downloader downloader = new downloader("https://apps.example/Downloads/Devs/NotivitySetup.exe", "Notivity");
                            downloader.Show();
                            // Recording the shown version means the next click launches the
                            // installed build instead of downloading again, provided the file
                            // exists by then.
                            Vars.ntDevVersion = this.dev_ver_TB.Text;
                            DataHandler.Devs_LoadSave(true);
                        }
                        else
                        {
                            ProcessStartInfo startInfo = new ProcessStartInfo();
                            startInfo.FileName = @"C:/Users/" + Environment.UserName + "/AppData/Local/Programs/Notivity/Notivity.exe";
                            startInfo.WorkingDirectory = Path.GetDirectoryName(@"C:/Users/" + Environment.UserName + "/AppData/Local/Programs/Notivity/Notivity.exe");
                            Process.Start(startInfo);
                        }
                    }
                    else
                    {
                        try
                        {
                            int index = -1;
                            for (int i = 0; i < Vars.apps_list.Count; i++)
                            {
                                if (Vars.apps_list[i].app_name == Vars.supported_apps[3])
                                {
                                    index = i;
                                }
                            }
                            //start tha app
                            ProcessStartInfo startInfo = new ProcessStartInfo();
                            startInfo.FileName = Vars.apps_list[index].path;
                            startInfo.WorkingDirectory = Path.GetDirectoryName(Vars.apps_list[index].path);
                            Process.Start(startInfo);
                            if (Vars.close)
                            {
                                Application.Current.Shutdown();
                                Console.WriteLine("Fenster geschlossen?");
                            }
                            else
                            {
                                Console.WriteLine("Anscheind nicht!");
                            }
                        }
                        catch (Exception exception)
                        {
                            //error by trying to start app
                            MessageBox_Win messageBox = new MessageBox_Win(exception.Message, "Error by trying to start application");
                            messageBox.ShowDialog();
                        }
                    }
                }
                else
                {
                    new MessageBox_Win("No internet connection", "Failure").ShowDialog();
                }
            }
        }

        private void readmore_btn_Click(object sender, RoutedEventArgs e)
        {
            //link to news source
            try
            {
                // With nothing selected, SelectedIndex is -1, the list access throws, and the
                // catch only logs the message.
                string link = Vars.app_news_list[LB_an.SelectedIndex].Link;
                Uri uri;
                // Only absolute http or https links reach Process.Start; anything else, such as a
                // relative path, is logged and ignored.
                if (Uri.TryCreate(link, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
                {
                    Process.Start(uri.AbsoluteUri);
                }
                else
                {
                    Console.WriteLine("Invalid news link: " + link);
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
        }

        private void bdr_img_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            var border = sender as Border;
            // Keeps a 2.35:1 width-to-height ratio; a border 470 wide gets a height of 200.
            border.Height = border.ActualWidth / 2.35;
        }

        /// <summary>
        /// Runs as async void from the selection handler, so nothing awaits it; WebView2 is
        /// initialised and configured before any content is loaded.
        /// </summary>
        private async void Open_clAsync()
        {
            // CoreWebView2 is only available after this call completes, so the settings below must
            // follow it.
            await web.EnsureCoreWebView2Async();
            web.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
            web.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
            web.CoreWebView2.Settings.AreDefaultScriptDialogsEnabled = false;
            web.CoreWebView2.Settings.IsPasswordAutosaveEnabled = false;
            web.CoreWebView2.Settings.IsWebMessageEnabled = true;
            try
            {
                string markdownText;
                using (HttpClient httpClient = new HttpClient())
                {
                    // The selected entry's File is fetched as a URL; if the request fails, the
                    // catch logs it and the title and overlay keep their previous state.
                    markdownText = await httpClient.GetStringAsync(Vars.beltazo_notas_list[LB_cl.SelectedIndex].File);
                }
                cl_name_TB.Text = Vars.beltazo_notas_list[LB_cl.SelectedIndex].Version;

                // Markdig turns the Markdown into an HTML fragment, which is wrapped in a full
                // document with the MarkdownStyle CSS so NavigateToString receives a
                // self-contained page.
                string htmlContent = "<!DOCTYPE html><html><head><style>" + MarkdownStyle.CSS() + "</style></head><body>" + Markdown.ToHtml(markdownText) + "</body></html>";
                web.NavigateToString(htmlContent);
                cl_grid.Visibility = Visibility.Visible;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        private void LB_cl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // UnselectAll in close_btn_Click also raises this event with SelectedIndex -1; the
            // list access inside Open_clAsync then throws within its try and is only logged.
            Open_clAsync();
        }

        private void close_btn_Click(object sender, RoutedEventArgs e)
        {
            // Unselecting lets the same entry be opened again, since reselecting an already
            // selected item raises no SelectionChanged.
            cl_grid.Visibility = Visibility.Hidden;
            LB_cl.UnselectAll();
        }
    }
}
