/*
 * Once the window loads, it records the URL and name through DataHandler.WriteConfig. It then
 * downloads the file asynchronously with WebClient while the progress bar follows. On completion
 * it starts the saved file. A failure, whether in setup or during the download, is shown in a
 * message box and the window closes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows;

namespace AlveDor
{
    /// <summary>
    /// Downloads a setup into AlveDor/LauncherData/Cache, starts it and closes itself.
    /// </summary>
    public partial class downloader : Window
    {
        private string url;
        private string name;
        private string file;

        public downloader(string url, string name)
        {
            InitializeComponent();
            this.url = url;
            this.name = name;
            name_TB.Text = name;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                Uri uri = new Uri(url);
                DataHandler.WriteConfig(uri, name);

                // The file name is the last segment of the URL path. For example, a URL ending in
                // /x/Setup.exe saves to AlveDor/LauncherData/Cache/Setup.exe, relative to the
                // working directory.
                file = Path.Combine("AlveDor/LauncherData", "Cache", Path.GetFileName(uri.LocalPath));
                WebClient client = new WebClient();
                client.DownloadProgressChanged += client_DownloadProgressChanged;
                client.DownloadFileCompleted += client_DownloadFileCompleted;
                // This call returns at once; the two handlers run as the download progresses and
                // ends.
                client.DownloadFileAsync(uri, file);
            }
            catch (Exception ex)
            {
                new MessageBox_Win(ex.Message, "Download Fehler").ShowDialog();
                Close();
            }
        }

        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            download_PB.Value = e.ProgressPercentage;
        }

        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    // Rethrowing sends download errors to the same message box as a failed start.
                    throw e.Error;
                }
                // GetFullPath resolves the relative cache path against the current directory.
                Process.Start(Path.GetFullPath(file));
            }
            catch (Exception ex)
            {
                new MessageBox_Win(ex.Message, "Download Fehler").ShowDialog();
            }
            ((WebClient)sender).Dispose();
            // The window closes after both success and failure, once the client has been disposed.
            Close();
        }
    }
}
