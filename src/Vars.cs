/*
 * Holds static state that the pages share: version strings, UI brushes, flags, and the lists
 * behind apps, news, themes and colours. Any caller can read or replace these fields directly.
 * theme_List and color_list are used as parallel lists, so the same index describes one theme.
 * IsConnected is filled by pinging a fixed host while Vars is being initialised, so the first use
 * of this class can wait up to about three seconds.
 */
using AlveDor.ListContent;
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Windows.Media;

namespace AlveDor
{
    class Vars
    {
        public static string ntDevVersion;
        public static string fiDevVersion;
        public static string faDevVersion;
        public static string pciDevVersion;    
        public static string Version { get; set; } = "v2.2.1";
        public static bool close = true; // Launcher nach dem Starten einer App schließen
        public static bool snake_music_mute = false; // Mute Toggle
        public static Brush bgc { get; set; } = Brushes.White; //Hintergrund der Oberfläche
        public static Brush fgc { get; set; } = Brushes.Black; //Foregroundfarbe

        public static List<ListContent.CL_Content> beltazo_finance_list = new List<ListContent.CL_Content>();
        public static List<ListContent.CL_Content> beltazo_fuelinfo_list = new List<CL_Content>();
        public static List<ListContent.CL_Content> pc_info_list = new List<CL_Content>();
        public static List<ListContent.CL_Content> beltazo_notas_list = new List<CL_Content>();
        public static string[] supported_apps = new string[] { "Contoa", "Fuelinfo", "PC_Component_Info", "Notivity" };
        public static List<appinfo_content> versions_list = new List<appinfo_content>();
        public static List<news_content> news_list = new List<news_content>();
        public static List<news_content> sort_news_list = new List<news_content>();
        public static List<news_content> app_news_list = new List<news_content>();
        /// <summary>
        /// Index into theme_List of the applied Snake theme. The snake page restores it as the list
        /// selection and falls back to 0 if setting it throws.
        /// </summary>
        public static int current_sel_theme;
        /// <summary>
        /// Read by index together with color_list, so both lists must always grow and shrink
        /// together.
        /// </summary>
        public static List<themeListCT> theme_List = new List<themeListCT>(); // Liste aller Themes
        public static List<color_list_content> color_list = new List<color_list_content>();
        public static List<YourApps_Content> yourApps_List = new List<YourApps_Content>();
        public static List<app_content> apps_list = new List<app_content>();
        public static int detectedApps; //static int für die Anzahl -Apps
        public static string ImgPath { get; set; }
        public static bool darkMode = false;
        public static bool isDebug = false; //Falls debugging benötigt wird
        public static bool snake_or_menu; 
        public static string defaultstart = "News"; // Festlegung der Standardapp
        /// <summary>
        /// Returns true only if a ping reply arrives with Success within the timeout. Any
        /// exception, such as an unresolvable host or no network, is swallowed and gives false.
        /// </summary>
        public static bool IsConnectedToInternet()// boollsche Aussage ob man mit dem Netzwerk verbunden ist
        {
            string pingurl = "status-check.example";

            using (Ping p = new Ping())
            {
                try
                {
                    // Timeout in milliseconds: three seconds.
                    PingReply reply = p.Send(pingurl, 3000);
                    if (reply.Status == IPStatus.Success)
                        return true;
                }
                catch { }
            }

            return false;
            
        }
        /// <summary>
        /// Evaluated once as a static initialiser. Assign it again to get a fresh result.
        /// </summary>
        public static bool IsConnected = IsConnectedToInternet(); 
    }
}
