/*
 * Drives the launcher settings page: it fills info text and system details, mirrors stored flags
 * into checkboxes, and manages themes, registered apps, the default start page and downloadable
 * apps. All shared state lives in Vars, and several handlers persist changes through
 * DataHandler.save. Theme names in Vars.theme_List and colour sets in Vars.color_list are read,
 * edited and deleted at the same index, and each change rebinds LB_Themes. An app can only be
 * registered when the chosen executable's name equals a supported name, and the download list
 * offers supported apps not yet found in Vars.apps_list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using System.Xml.Serialization;
using AlveDor.ListContent;
using System.Security.Cryptography.X509Certificates;

namespace AlveDor
{
    /// <summary>
    /// Interaction logic for settings.xaml
    /// </summary>
    public partial class settings : Page
    {
        /// <summary>
        /// Filled by getOperatingSystemInfo and getProcessorInfo in the constructor; OSN, OSA and
        /// cpuCores are read only after both calls.
        /// </summary>
        SystemInfo sysinfo = new SystemInfo();
        /*Variables for Infotab*/
        public string about = "Launch is an official, licensed, modern designed and easy to use application from Gallavo, with which you will have many advantages for your apps.\nMore information can be found on the website.";
        public string lizenz = "This product was provided by Gallavo. Use only for private purposes, no rental or resale or similar! \nSee license information. \n© Gallavo, All rights reserved!\n";
        /// <summary>
        /// features, tweaks and bugs are copied into their text blocks once in the constructor, so
        /// changing them later does not update the page.
        /// </summary>
        public string features = "- ...";
        public string tweaks = "- name changes";
        public string bugs = "- ...";

        //initialize settings
        public settings()
        {
            InitializeComponent();

            TB_features.Text = features;
            TB_tweaks.Text = tweaks;
            TB_bugs.Text = bugs;

            //get system info
            sysinfo.getOperatingSystemInfo();
            // Both lookups must run before the labels below read sysinfo; otherwise they would
            // show whatever the fields held at construction.
            sysinfo.getProcessorInfo();

            //complete page
            LBL_About_Text.Text = about;
            LBL_Lizenz_Text.Text = lizenz;
            LBL_Version.Content = "Version: " + Vars.Version;
            LBL_OS_Name.Content = "Operating System: " + sysinfo.OSN + " (" + sysinfo.OSA + ")";
            LBL_CPU_Name.Content = sysinfo.cpuCores;

            //set close launcher checkbox
            if (Vars.close)
            {
                CHB_closeLauncher.IsChecked = true;
            }
            else
            {
                CHB_closeLauncher.IsChecked = false;
            }

            //list of themes to choose from (1.Standard Gallavo (bright), 2.Standard Gallavo(dark))
            LB_Themes.ItemsSource = null;
            // Clearing ItemsSource first forces the ListBox to rebuild its items; assigning the
            // same list object again on its own leaves the property unchanged and does not
            // refresh.
            LB_Themes.ItemsSource = Vars.theme_List;

            //check for snake music
            if (Vars.snake_music_mute)
            {
                CHB_snakeMusic.IsChecked = true;
            }
            else
            {
                CHB_snakeMusic.IsChecked = false;
            }

            //cheak if customisation is allowed in the snake game
            if (DataHandler.snake_custom_advancement())
            {
                LB_Themes.IsEnabled = true;
            }
            else
            {
                // Nothing in this page clears this message later; it stays as long as the page
                // exists.
                error_lbl.Content = "Schalten Sie erst die Personalisierung in Snake frei um diese benutzen zu können!";
                LB_Themes.IsEnabled = false;
            }

            //set the current theme in list
            try
            {
                // Restores the saved theme position; if assigning it throws, the first built-in
                // theme is selected instead.
                LB_Themes.SelectedIndex = Vars.current_sel_theme;
            }
            catch (Exception)
            {
                LB_Themes.SelectedIndex = 0;
            }

            //connect list of the installed programs
            LB_ia.ItemsSource = Vars.apps_list;
            //connect the cb_combobox
            CB_select.Items.Add("News");
            for (int i = 0; i < Vars.apps_list.Count; i++)
            {
                // CB_select items are, in order, News, one entry per registered app, Your Apps and
                // Settings; with two apps that makes five items, so positions shift whenever apps
                // are added.
                CB_select.Items.Add(Vars.apps_list[i].app_name);
            }
            CB_select.Items.Add("Your Apps");
            CB_select.Items.Add("Settings");
            //Set the standard item of combobox
            CB_select.Text = Vars.defaultstart;
            //download section
            for (int i = 0; i < Vars.supported_apps.Length; i++)
            {
                // The download list starts with every supported name and then drops those already
                // registered.
                LB_adi.Items.Add(Vars.supported_apps[i]);
            }

            foreach (var item in Vars.apps_list)
            {
                // Contains is used, so a registered name that merely includes a supported name
                // also hides it; only the first four supported names are checked here.
                if (item.app_name.Contains(Vars.supported_apps[0])) //Contoa
                {
                    LB_adi.Items.Remove(Vars.supported_apps[0]);
                }
                if (item.app_name.Contains(Vars.supported_apps[1])) //Fuelinfo
                {
                    LB_adi.Items.Remove(Vars.supported_apps[1]);
                }
                if (item.app_name.Contains(Vars.supported_apps[2])) //Pc-Component-info
                {
                    LB_adi.Items.Remove(Vars.supported_apps[2]);
                }
                if (item.app_name.Contains(Vars.supported_apps[3])) //Notivity
                {
                    LB_adi.Items.Remove(Vars.supported_apps[3]);
                }
            }
            // When nothing is left to download, grid_noelements is shown and the download button
            // is disabled.
            if (LB_adi.Items.Count == 0)
            {
                grid_noelements.Visibility = Visibility.Visible;
                download_btn.IsEnabled = false;
            }
        }
        //all events of the buttons for link redirecting
        private void H_Ud_BTN_Click(object sender, RoutedEventArgs e)
        {
            //all links the menus are accessible over homepage of launcher!
            Process.Start("https://apps.example/licens_privacy_info.html");
        }
        private void H_DS_BTN_Click(object sender, RoutedEventArgs e)
        {
            Process.Start("https://apps.example");
        }
        private void H_HO_RM_BTN_Click(object sender, RoutedEventArgs e)
        {
            //report errors and submit suggestions
            Process.Start("https://forms.office.com/r/FEEDBACK_FORM_ID");
        }
        private void Imprint(object sender, RoutedEventArgs e)
        {
            //get the imprint
            Process.Start("https://apps.example/imprint.html");
        }
        /*---------------------*/
        //automatically close the launcher after starting an application -> subject to approval!
        private void CHB_closeLauncher_Checked(object sender, RoutedEventArgs e)
        {
            // The flag is saved at once; start_btn_Click on the notes page reads it to shut the
            // launcher down after starting an app.
            Vars.close = true;
            Console.WriteLine("Vars.close auf true gesetzt");
            DataHandler.save();
        }

        private void CHB_closeLauncher_Unchecked(object sender, RoutedEventArgs e)
        {
            Vars.close = false;
            Console.WriteLine("Vars.close auf false gesetzt");
            DataHandler.save();
        }
        //theme add
        private void theme_add_btn_Click(object sender, RoutedEventArgs e)
        {
            // At most ten themes are allowed, and the two built-in themes count toward that limit.
            if(Vars.theme_List.Count < 10)
            {
                add_Theme_win at_win = new add_Theme_win("Hinzufügen eines Themes");
                // Subscribing to Closed lets at_win_close rebind LB_Themes when the dialog closes,
                // so any theme it added becomes visible.
                at_win.Closed += at_win_close;
                at_win.Show();
            }
            else
            {
                MessageBox_Win messageBox = new MessageBox_Win("Sie haben die maximale Anzahl an verfügbaren Themes erreicht", "Maximale Themes Kapazität erreicht");
                messageBox.Show();
            }
        }
        //set and save theme changes
        private void SuA_btn_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Passes the twelve colour components of the selected color_list entry in
                // background, st, sh, pu order. With nothing selected, the index is -1, the access
                // throws, the catch logs it, and current_sel_theme keeps its old value.
                DataHandler.Snake_custom(Vars.color_list[LB_Themes.SelectedIndex].bg_r, Vars.color_list[LB_Themes.SelectedIndex].bg_g, Vars.color_list[LB_Themes.SelectedIndex].bg_b, Vars.color_list[LB_Themes.SelectedIndex].st_r, Vars.color_list[LB_Themes.SelectedIndex].st_g, Vars.color_list[LB_Themes.SelectedIndex].st_b, Vars.color_list[LB_Themes.SelectedIndex].sh_r, Vars.color_list[LB_Themes.SelectedIndex].sh_g, Vars.color_list[LB_Themes.SelectedIndex].sh_b, Vars.color_list[LB_Themes.SelectedIndex].pu_r, Vars.color_list[LB_Themes.SelectedIndex].pu_g, Vars.color_list[LB_Themes.SelectedIndex].pu_b);
                Vars.current_sel_theme = LB_Themes.SelectedIndex;
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
            }
            // These run after the try, so music state and settings are handled even when applying
            // the theme failed.
            DataHandler.Snake_Music();
            DataHandler.save();
        }
        //button to edit the selected item
        private void edit_mi_Click(object sender, RoutedEventArgs e)
        {
            // Indices 0 and 1 are the two built-in themes; the check also covers -1, so editing
            // with no selection shows the same message instead of throwing.
            if (LB_Themes.SelectedIndex <= 1)
            {
                MessageBox_Win messageBox = new MessageBox_Win("Das Bearbeiten der Standard Themes ist nicht möglich", "Aktion kann nicht ausgeführt werden");
                messageBox.Show();
            }
            else
            {
                // Hands the editor the selected index, the theme's text and image, and its twelve
                // colour values in background, sh, st, pu order, which differs from the order
                // SuA_btn_Click passes to DataHandler.Snake_custom.
                add_Theme_win at_win = new add_Theme_win(LB_Themes.SelectedIndex,true, "Bearbeiten von " + Vars.theme_List[LB_Themes.SelectedIndex].theme_txt, Vars.theme_List[LB_Themes.SelectedIndex].theme_txt, Vars.theme_List[LB_Themes.SelectedIndex].theme_img
                    , Vars.color_list[LB_Themes.SelectedIndex].bg_r, Vars.color_list[LB_Themes.SelectedIndex].bg_g, Vars.color_list[LB_Themes.SelectedIndex].bg_b
                    , Vars.color_list[LB_Themes.SelectedIndex].sh_r, Vars.color_list[LB_Themes.SelectedIndex].sh_g, Vars.color_list[LB_Themes.SelectedIndex].sh_b
                    , Vars.color_list[LB_Themes.SelectedIndex].st_r, Vars.color_list[LB_Themes.SelectedIndex].st_g, Vars.color_list[LB_Themes.SelectedIndex].st_b
                    , Vars.color_list[LB_Themes.SelectedIndex].pu_r, Vars.color_list[LB_Themes.SelectedIndex].pu_g, Vars.color_list[LB_Themes.SelectedIndex].pu_b);
                at_win.Closed += at_win_close;
                at_win.Show();
            
            }
        }
        //button to delete thr selected item
        private void delete_mi_Click(object sender, RoutedEventArgs e)
        {
            if (LB_Themes.SelectedIndex <= 1)
            {
                MessageBox_Win messageBox = new MessageBox_Win("Das Löschen der Standard Themes ist nicht möglich", "Aktion kann nicht ausgeführt werden");
                messageBox.Show();
            }
            else
            {
                //remove selected item
                Vars.theme_List.Remove(Vars.theme_List[LB_Themes.SelectedIndex]);
                Vars.color_list.Remove(Vars.color_list[LB_Themes.SelectedIndex]);
            }
            // Rebinding runs in both branches, so the list is also refreshed after a refused
            // delete.
            LB_Themes.ItemsSource = null;
            LB_Themes.ItemsSource = Vars.theme_List;
        }
        //clear the listbox and fill it again with the same items so you can see the change in the select window
        private void at_win_close(object sender, EventArgs e)
        {
            // Runs whenever an add_Theme_win opened from this page closes, however it was closed.
            LB_Themes.ItemsSource = null;
            LB_Themes.ItemsSource = Vars.theme_List;
        }

        private void CHB_snakeMusic_Checked(object sender, RoutedEventArgs e)
        {
            // Only the in-memory flag changes here; unlike the launcher checkbox, this handler
            // calls no DataHandler method.
            Vars.snake_music_mute = true;
            Console.WriteLine("Mute auf true gesetzt");
        }

        private void CHB_snakeMusic_Unchecked(object sender, RoutedEventArgs e)
        {
            Vars.snake_music_mute = false;
            Console.WriteLine("Mute auf true gesetzt");
        }
        //add app which isn't added at first
        private void app_add_btn_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.Filter = "*.exe | *.exe";
            dialog.Title = "choose your file";
            dialog.Multiselect = false;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                bool found = false;
                // The chosen file's name without extension must equal a supported name exactly,
                // including case; only a matching i enters the duplicate check below.
                for (int i = 0; i < Vars.supported_apps.Length; i++)
                {
                    if (Vars.supported_apps[i] == Path.GetFileNameWithoutExtension(dialog.FileName))
                    {
                        // The loop runs one step past the end. Indices below Count compare against
                        // registered names, and the extra step with j equal to Count means no
                        // duplicate was found, so the app is added. With two registered apps, j =
                        // 0 and 1 compare and j = 2 adds.
                        for (int j = 0; j <= Vars.apps_list.Count; j++)
                        {
                            if (j < Vars.apps_list.Count && Vars.apps_list[j].app_name == Path.GetFileNameWithoutExtension(dialog.FileName))
                            {
                                MessageBox_Win messageBox = new MessageBox_Win("The app is already added to the launcher!", "Error by executing");
                                messageBox.ShowDialog();
                                found = true;
                                break;
                            }
                            else if (j == Vars.apps_list.Count)
                            {
                                //add app
                                string imgPath = "";
                                // The icon depends on which supported index the name matches; any
                                // other name would leave an empty image path.
                                if (Path.GetFileNameWithoutExtension(dialog.FileName) == Vars.supported_apps[0])
                                {
                                    imgPath = "Images/BELTAZO_Logo.ico";
                                }
                                else if (Path.GetFileNameWithoutExtension(dialog.FileName) == Vars.supported_apps[1])
                                {
                                    imgPath = "Images/BELTAZO_Logo.ico";
                                }
                                else if (Path.GetFileNameWithoutExtension(dialog.FileName) == Vars.supported_apps[2])
                                {
                                    imgPath = "Images/PCInfo.ico";
                                }
                                else if (Path.GetFileNameWithoutExtension(dialog.FileName) == Vars.supported_apps[3])
                                {
                                    imgPath = "Images/BELTAZO_Logo.ico";
                                }
                                Vars.apps_list.Add(new app_content()
                                {
                                    app_name = Path.GetFileNameWithoutExtension(dialog.FileName),
                                    path = dialog.FileName,
                                    ImgPath = imgPath
                                });
                                // The new entry is saved before the success message appears.
                                DataHandler.save();
                                MessageBox_Win messageBox = new MessageBox_Win("The app was added succesfully to the launcher!", "success by executing");
                                messageBox.ShowDialog();
                                found = true;
                                break;
                            }
                        }
                        if (!found)
                        {
                            continue;
                        }
                        // Rebinding LB_ia shows the new entry; it also runs after the duplicate
                        // message, and the break stops checking further supported names.
                        LB_ia.ItemsSource = null;
                        LB_ia.ItemsSource = Vars.apps_list;
                        break;
                    }
                    else
                    {
                        // Resets found for supported names that do not match, so when none
                        // matches, the unsupported message below appears.
                        found = false;
                    }
                }
                if (!found)
                {
                    MessageBox_Win messageBox = new MessageBox_Win("This app isn't supported in this launcher!", "Error by executing");
                    messageBox.ShowDialog();
                }
            }
            
        }
        //change the select combobox
        private void CB_select_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared; that case leaves defaultstart
            // unchanged and saves nothing.
            if (CB_select.SelectedIndex >= 0)
            {
                // Stores the display text rather than the index, so the constructor can restore
                // the choice by text even after added apps shift item positions.
                Vars.defaultstart = CB_select.Items[CB_select.SelectedIndex].ToString();
                DataHandler.save();
            }
            Console.WriteLine(Vars.defaultstart);
        }
        //install process of the apps
        private async void download_btn_Click(object sender, RoutedEventArgs e)
        {
            // Names are collected here and removed after the loop, because removing from LB_adi
            // while enumerating its SelectedItems would change that collection mid-loop.
            List<string> installed = new List<string>();
            foreach (var item in LB_adi.SelectedItems)
            {
                if (item is string)
                {
                    try
                    {
                        // Each case opens a downloader window for one supported app and then
                        // awaits a hit-counter request. The awaits run one after another, so the
                        // next selected app's window opens only after the previous request
                        // finishes or fails.
                        switch ((string)item)
                        {
                            case "PC_Component_Info":
                                Console.WriteLine("Install PC_Component_Info");
                                downloader pc_info_downloader = new downloader("https://apps.example/Downloads/PC-InfoSetup.exe", Vars.supported_apps[2]);
                                pc_info_downloader.Show();
                                using (HttpClient pclient = new HttpClient())
                                {
                                    string Presponse = await pclient.GetStringAsync("https://api.countapi.xyz/hit/apps.example/PC_INFO_COUNTER_KEY");
                                    Console.WriteLine(Presponse);
                                }
                                break;
                            case "Contoa":
                                Console.WriteLine("Install BELTAZO-Finance");
                                downloader contoa_downloader = new downloader("https://apps.example/Downloads/ContoaSetup.exe", Vars.supported_apps[0]);
                                contoa_downloader.Show();
                                using (HttpClient client = new HttpClient())
                                {
                                    string response = await client.GetStringAsync("https://api.countapi.xyz/hit/apps.example/CONTOA_COUNTER_KEY");
                                    Console.WriteLine(response);
                                }
                                break;
                            case "Fuelinfo":
                                Console.WriteLine("Install BELTAZO-Fuelinfo");
                                downloader fuelinfo_downloader = new downloader("https://apps.example/Downloads/FuelinfoSetup.exe", Vars.supported_apps[1]);
                                fuelinfo_downloader.Show();
                                using (HttpClient fclient = new HttpClient())
                                {
                                    string Fresponse = await fclient.GetStringAsync("https://api.countapi.xyz/hit/apps.example/FUELINFO_COUNTER_KEY");
                                    Console.WriteLine(Fresponse);
                                }
                                break;
                            case "Notivity":
                                // This case has its own catch, so a failure here shows a message
                                // box, while the other cases only log through the outer catch.
                                try
                                {
                                    Console.WriteLine("Install BELTAZO-Notas");
                                    downloader notivity_downloader = new downloader("https://apps.example/Downloads/NotivitySetup.exe", Vars.supported_apps[3]);
                                    notivity_downloader.Show();
                                    using (HttpClient Nclient = new HttpClient())
                                    {
                                        string Nresponse = await Nclient.GetStringAsync("https://api.countapi.xyz/hit/apps.example/FUELINFO_COUNTER_KEY");
                                        Console.WriteLine(Nresponse);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    new MessageBox_Win("No release version of Notivity can be found!\n" + ex.Message,"Error").ShowDialog();
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
                // Every selected item is removed from the list afterwards, whether or not its
                // request succeeded and even if no case matched it.
                installed.Add(item.ToString());
            }
            for (int i = 0; i < installed.Count; i++)
            {
                LB_adi.Items.Remove(installed[i]);
            }
        }

        private void LB_adi_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The download button is enabled only while at least one item is selected.
            if (LB_adi.SelectedItems.Count >= 1)
            {
                download_btn.IsEnabled = true;
            }
            else
            {
                download_btn.IsEnabled = false;
            }
        }
    }
}
