/*
 * Backs the page for the Fuelinfo app: it shows news items tagged "Fuelinfo" or "News", the
 * changelog entries in Vars.beltazo_fuelinfo_list, and a start button for the release or the
 * develop build. The constructor refills the shared Vars.app_news_list and remembers in index the
 * Vars.versions_list entry named "BELTAZO-Fuelinfo". start_btn_Click uses that entry's Main value
 * against the shown develop version to choose between launching and downloading. Selecting a
 * changelog entry makes Open_clAsync fetch and render its markdown in cl_grid, which
 * close_btn_Click hides again.
 */
using Markdig;
using Microsoft.Web.WebView2.Core;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace AlveDor
{
    /// <summary>
    /// Interaktionslogik für beltazo_fuelinfo.xaml
    /// </summary>
    public partial class beltazo_fuelinfo : Page
    {
        /// <summary>
        /// Index of the "BELTAZO-Fuelinfo" entry in Vars.versions_list; it remains 0 if none
        /// matches, and start_btn_Click then compares against the first entry.
        /// </summary>
        private int index;
        public beltazo_fuelinfo()
        {
            InitializeComponent();
            // The news list is shared across these pages: clearing and refilling it here replaces
            // whatever another page put in, and readmore_btn_Click reads from it.
            Vars.app_news_list.Clear();
            foreach (ListContent.news_content content in Vars.news_list)
            {
                if (content.Category == "Fuelinfo" || content.Category == "News")
                {
                    Vars.app_news_list.Add(content);
                }
            }
            LB_an.ItemsSource = Vars.app_news_list;
            LB_cl.ItemsSource = Vars.beltazo_fuelinfo_list;
            if (!Vars.IsConnected)
            {
                grid_noNet.Visibility = Visibility.Visible;
            }

            // Without a break, a duplicate AppName lets the last matching entry decide both the
            // develop text and index.
            for (int i = 0; i < Vars.versions_list.Count; i++)
            {
                if (Vars.versions_list[i].AppName == "BELTAZO-Fuelinfo")
                {
                    dev_ver_TB.Text = Vars.versions_list[i].Develop;
                    index = i;
                }
            }
        }

        /// <summary>
        /// CB_version index 0 starts the installed release and index 1 the develop build; other
        /// values leave the click without effect.
        /// </summary>
        private void start_btn_Click(object sender, RoutedEventArgs e)
        {
            if (CB_version.SelectedIndex == 0)
            {
                try
                {
                    // Looks up supported_apps[1] in Vars.apps_list with the last match winning. If
                    // nothing matches, indexing with -1 throws and the catch shows the message in
                    // a dialog.
                    int app_index = -1;
                    for (int i = 0; i < Vars.apps_list.Count; i++)
                    {
                        if (Vars.apps_list[i].app_name == Vars.supported_apps[1])
                        {
                            app_index = i;
                        }
                    }
                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.WorkingDirectory = Path.GetDirectoryName(Vars.apps_list[app_index].path);
                    startInfo.FileName = Vars.apps_list[app_index].path;

                    Process.Start(startInfo);

                    // When Vars.close is set, the launcher exits after the app has been started.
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
                catch (Exception ex)
                {
                    MessageBox_Win win = new MessageBox_Win(ex.Message, "Error by trying to start application");
                    win.ShowDialog();
                }
            }
            else if (CB_version.SelectedIndex == 1)
            {
                // An empty Vars.versions_list leads to the "No internet connection" dialog.
                if (Vars.versions_list.Count > 0)
                {
                    // Equal Main and develop versions mean the develop build is the release, so
                    // the installed app is launched as in the first branch.
                    if (Vars.versions_list[index].Main != dev_ver_TB.Text)
                    {
                        // The setup is downloaded when the develop executable is absent or
                        // Vars.fiDevVersion no longer matches the shown version. For example, a
                        // stored 2.0 with 2.1 shown fetches again, while matching values with the
                        // file present run it directly.
                        if (!File.Exists(@"C:/Users/" + Environment.UserName + "/AppData/Local/Programs/Fuelinfo/Fuelinfo.exe") || Vars.fiDevVersion != dev_ver_TB.Text)
                        {
                            downloader downloader = new downloader("https://downloads.example/Downloads/Devs/FuelinfoSetup.exe", "Fuelinfo");
                            downloader.Show();

                            // Remembering the shown version keeps the next click, with the file
                            // present, from downloading again.
                            Vars.fiDevVersion = dev_ver_TB.Text;
                            DataHandler.Devs_LoadSave(true);
                        }
                        else
                        {
                            // Runs the existing develop build with its own folder as working
                            // directory.
                            ProcessStartInfo processStartInfo = new ProcessStartInfo();
                            processStartInfo.WorkingDirectory = Path.GetDirectoryName(@"C:/Users/" + Environment.UserName + "/AppData/Local/Programs/Fuelinfo/Fuelinfo.exe");
                            processStartInfo.FileName = @"C:/Users/" + Environment.UserName + "/AppData/Local/Programs/Fuelinfo/Fuelinfo.exe";

                            Process.Start(processStartInfo);
                        }
                    }
                    else
                    {
                        try
                        {
                            int app_index = -1;
                            for (int i = 0; i < Vars.apps_list.Count; i++)
                            {
                                if (Vars.apps_list[i].app_name == Vars.supported_apps[1])
                                {
                                    app_index = i;
                                }
                            }
                            ProcessStartInfo startInfo = new ProcessStartInfo();
                            startInfo.WorkingDirectory = Path.GetDirectoryName(Vars.apps_list[app_index].path);
                            startInfo.FileName = Vars.apps_list[app_index].path;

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
                        catch (Exception ex)
                        {
                            MessageBox_Win win = new MessageBox_Win(ex.Message, "Error by trying to start application");
                            win.ShowDialog();
                        }
                    }
                }
                else
                {
                    MessageBox_Win win = new MessageBox_Win("No internet connection", "Failure");
                    win.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Only an absolute http or https link of the selected news item is opened; other links are
        /// logged. Without a selection, SelectedIndex is -1 and the indexer throws into the catch.
        /// </summary>
        private void readmore_btn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (Uri.TryCreate(Vars.app_news_list[LB_an.SelectedIndex].Link, UriKind.Absolute, out Uri link)
                    && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
                {
                    Process.Start(link.AbsoluteUri);
                }
                else
                {
                    Console.WriteLine("Invalid news link");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// The async void call returns at once, and UnselectAll in close_btn_Click also raises this
        /// event.
        /// </summary>
        private void LB_cl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Open_clAsync();
        }

        private async void Open_clAsync()
        {
            // Must complete before CoreWebView2 can be used; until then that property is null.
            await web.EnsureCoreWebView2Async();
            web.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
            web.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
            web.CoreWebView2.Settings.AreDefaultScriptDialogsEnabled = false;
            web.CoreWebView2.Settings.IsPasswordAutosaveEnabled = false;
            web.CoreWebView2.Settings.IsWebMessageEnabled = true;
            try
            {
                string markdown;
                using (HttpClient client = new HttpClient())
                {
                    // Request failures, and an index of -1 after the selection was cleared, throw
                    // here and are only logged, so cl_grid stays hidden.
                    markdown = await client.GetStringAsync(Vars.beltazo_fuelinfo_list[LB_cl.SelectedIndex].File);
                }

                cl_name_TB.Text = Vars.beltazo_fuelinfo_list[LB_cl.SelectedIndex].Version;
                // The Markdig output becomes the body of a complete HTML page styled with
                // MarkdownStyle.CSS().
                string html = $"<!DOCTYPE html><html><head><style>{MarkdownStyle.CSS()}</style></head><body>{Markdown.ToHtml(markdown)}</body></html>";
                web.NavigateToString(html);

                cl_grid.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Clearing the selection allows picking the same changelog entry again, since an unchanged
        /// selection fires no event.
        /// </summary>
        private void close_btn_Click(object sender, RoutedEventArgs e)
        {
            cl_grid.Visibility = Visibility.Hidden;
            LB_cl.UnselectAll();
        }

        /// <summary>
        /// Sets the border height from its width at 2.35:1; for example, 235 wide becomes 100 high.
        /// </summary>
        private void bdr_img_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            (sender as Border).Height = (sender as Border).ActualWidth / 2.35;
        }
    }
}
