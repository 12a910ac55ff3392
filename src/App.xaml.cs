using System.Windows;
using AlveDor.ListContent;

namespace AlveDor
{
    /// <summary>
    /// Interaktionslogik für App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Runs before MainWindow opens: the save files first, then the detected apps (before
        /// load() adds anything to apps_list), the settings, the development versions and, when
        /// online, the site's lists.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            DataHandler.create();
            DataHandler.TestForApps();
            DataHandler.load();
            DataHandler.Devs_LoadSave(false);

            if (Vars.IsConnected)
            {
                Vars.news_list = DataHandler.LoadList<news_content>("https://apps.example/Launcher/news.xml");
                Vars.versions_list = DataHandler.LoadList<appinfo_content>("https://apps.example/Launcher/versions.xml");
                Vars.beltazo_finance_list = DataHandler.LoadList<CL_Content>("https://apps.example/Launcher/Contoa.xml");
                Vars.beltazo_fuelinfo_list = DataHandler.LoadList<CL_Content>("https://apps.example/Launcher/Fuelinfo.xml");
                Vars.pc_info_list = DataHandler.LoadList<CL_Content>("https://apps.example/Launcher/PC-Info.xml");
                Vars.beltazo_notas_list = DataHandler.LoadList<CL_Content>("https://apps.example/Launcher/Notivity.xml");
            }
        }
    }
}
