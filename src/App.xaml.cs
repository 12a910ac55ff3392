/*
 * Runs the launcher's startup sequence. It first calls the DataHandler setup and loading steps in
 * a fixed order. Then, only when Vars.IsConnected is true, it downloads six XML lists from one
 * remote folder into Vars fields for the other pages to read.
 */
using System.Windows;
using AlveDor.ListContent;

namespace AlveDor
{
    /// <summary>
    /// Interaktionslogik für App.xaml
    /// </summary>
    public partial class App : Application
    {
        // The detected apps come before load(), which adds the apps added in Settings.
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            DataHandler.create();
            DataHandler.TestForApps();
            DataHandler.load();
            DataHandler.Devs_LoadSave(false);

            // Without a connection, the remote list fields in Vars are not assigned here.
            if (Vars.IsConnected)
            {
                // Each feed file name is appended to this base, so every list comes from the same
                // folder.
                string site = "https://apps.example/Launcher/";
                Vars.news_list = DataHandler.LoadList<news_content>(site + "news.xml");
                Vars.versions_list = DataHandler.LoadList<appinfo_content>(site + "versions.xml");
                Vars.beltazo_finance_list = DataHandler.LoadList<CL_Content>(site + "Contoa.xml");
                Vars.beltazo_fuelinfo_list = DataHandler.LoadList<CL_Content>(site + "Fuelinfo.xml");
                Vars.pc_info_list = DataHandler.LoadList<CL_Content>(site + "PC-Info.xml");
                Vars.beltazo_notas_list = DataHandler.LoadList<CL_Content>(site + "Notivity.xml");
            }
        }
    }
}
