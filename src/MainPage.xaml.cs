/*
 * Runs the main navigation page: a side menu whose buttons swap the page shown in the f_apps host
 * and mark which entry is active. The constructor first reveals the menu buttons of optional tools
 * whose names appear in the shared apps_list, then reads the shared defaultstart value to choose
 * the first page. The start switch and every click handler except the snake one write the same
 * full state. The active button gets size 16 bold and its bdr_ indicator 20 high, every other
 * button gets 14 medium with its indicator at 0, the active page's cnt_ elements get the system
 * window glass brush and all others white, and the WindowTitle resource is set. Because each path
 * sets every element rather than only undoing the previous selection, the result depends only on
 * which path ran last. A separate handler toggles the menu column between a narrow and a wide
 * width.
 */
using System;
using static AlveDor.Vars;
using AlveDor.ControlBar;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Windows.Media;

namespace AlveDor
{
    /// <summary>
    /// Interaction logic for MainPage.xaml
    /// </summary>
    public partial class MainPage : System.Windows.Controls.Page
    {
        /// <summary>
        /// Reveals the optional menu buttons, then loads the start page and applies its highlight.
        /// InitializeComponent must run first, because every control field used below stays null
        /// until the markup has been loaded.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();
            // Each entry in apps_list is compared against the first four supported_apps names. A
            // match only ever sets a button to Visible and nothing here hides one, so duplicate
            // entries are harmless and names matching no slot change nothing. supported_apps needs
            // at least four entries, or the indexing below throws.
            for (int i = 0; i < apps_list.Count; i++)
            {
                // Fixed slot mapping: supported_apps[0] shows the finance button, [1] the fuel
                // info button, [2] the PC info button and [3] the notes button. Reordering
                // supported_apps changes which button each name unlocks.
                if (apps_list[i].app_name == supported_apps[0])
                {
                    beltazo_finance_btn.Visibility = System.Windows.Visibility.Visible;
                }
                if (apps_list[i].app_name == supported_apps[1])
                {
                    beltazo_fuelinfo_btn.Visibility = System.Windows.Visibility.Visible;
                }
                if (apps_list[i].app_name == supported_apps[2])
                {
                    beltazo_pcinfo_btn.Visibility = System.Windows.Visibility.Visible;
                }
                if (apps_list[i].app_name == supported_apps[3])
                {
                    beltazo_notas_btn.Visibility = System.Windows.Visibility.Visible;
                }
            }

            // Selects the first page from defaultstart by exact, case-sensitive string match. The
            // switch does not consult apps_list, so a start value such as "Notivity" loads its
            // page even if the loop above left that tool's button untouched. Each case sets the
            // same full set of properties as the matching click handler below, so a change to one
            // page's look must be made in both places.
            switch (defaultstart)
            {
                // "News" and the default branch produce identical state, so news is the page shown
                // when defaultstart holds no recognised name.
                case "News":
                    beltazo_notas_btn.FontSize = 14;
                    beltazo_notas_btn.FontWeight = System.Windows.FontWeights.Medium;
                    // A bdr_ height of 0 collapses that button's indicator; only the active
                    // entry's indicator gets height 20.
                    bdr_nt.Height = 0;
                    beltazo_finance_btn.FontSize = 14;
                    beltazo_finance_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_fa.Height = 0;
                    beltazo_fuelinfo_btn.FontSize = 14;
                    beltazo_fuelinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_fi.Height = 0;
                    beltazo_pcinfo_btn.FontSize = 14;
                    beltazo_pcinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_pc.Height = 0;
                    yourapps_btn.FontSize = 14;
                    yourapps_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_y.Height = 0;
                    settings_btn.FontSize = 14;
                    settings_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_s.Height = 0;

                    // Each navigation creates a new page instance and assigns it as the host's
                    // content, which replaces whatever page was shown before.
                    f_apps.Content = new news();
                    news_btn.FontSize = 16;
                    news_btn.FontWeight = System.Windows.FontWeights.Bold;
                    bdr_n.Height = 20;
                    // SystemParameters.WindowGlassBrush is read once and assigned as a value. A
                    // later change to the system colour does not update these elements until
                    // another navigation assigns the brush again.
                    cnt_ni.Foreground = SystemParameters.WindowGlassBrush;
                    cnt_nn.Foreground = SystemParameters.WindowGlassBrush;
                    cnt_pcn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pfn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pfun.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pnn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_si.Foreground = System.Windows.Media.Brushes.White;
                    cnt_sn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_yi.Foreground = System.Windows.Media.Brushes.White;
                    cnt_yn.Foreground = System.Windows.Media.Brushes.White;
                    // WindowTitle is an application-level resource, so anything bound to it with
                    // DynamicResource picks up the new title at once.
                    System.Windows.Application.Current.Resources["WindowTitle"] = "News";

                    break;
                // Notes page: only cnt_pnn is tinted here, while the news, settings and your-apps
                // entries tint two cnt_ elements each.
                case "Notivity":
                    f_apps.Content = new beltazo_notas();
                    beltazo_notas_btn.FontSize = 16;
                    beltazo_notas_btn.FontWeight = System.Windows.FontWeights.Bold;
                    bdr_nt.Height = 20;
                    news_btn.FontSize = 14;
                    news_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_n.Height = 0;
                    beltazo_finance_btn.FontSize = 14;
                    beltazo_finance_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_fa.Height = 0;
                    beltazo_fuelinfo_btn.FontSize = 14;
                    beltazo_fuelinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_fi.Height = 0;
                    beltazo_pcinfo_btn.FontSize = 14;
                    beltazo_pcinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_pc.Height = 0;
                    yourapps_btn.FontSize = 14;
                    yourapps_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_y.Height = 0;
                    settings_btn.FontSize = 14;
                    settings_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_s.Height = 0;

                    cnt_ni.Foreground = System.Windows.Media.Brushes.White;
                    cnt_nn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pcn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pfn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pfun.Foreground = System.Windows.Media.Brushes.White;
                    // The single tinted element for the notes entry; the other nine cnt_ elements
                    // are reset to white so that no earlier tint remains.
                    cnt_pnn.Foreground = SystemParameters.WindowGlassBrush;
                    cnt_si.Foreground = System.Windows.Media.Brushes.White;
                    cnt_sn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_yi.Foreground = System.Windows.Media.Brushes.White;
                    cnt_yn.Foreground = System.Windows.Media.Brushes.White;
                    System.Windows.Application.Current.Resources["WindowTitle"] = "Notivity";

                    break;
                // The "Contoa" key loads the BELTAZO_Finance page, and its styling matches
                // beltazo_finance_btn_Click.
                case "Contoa":
                    beltazo_notas_btn.FontSize = 14;
                    beltazo_notas_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_nt.Height = 0;
                    f_apps.Content = new BELTAZO_Finance();
                    news_btn.FontSize = 14;
                    news_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_n.Height = 0;
                    beltazo_finance_btn.FontSize = 16;
                    beltazo_finance_btn.FontWeight = System.Windows.FontWeights.Bold;
                    bdr_fa.Height = 20;
                    beltazo_fuelinfo_btn.FontSize = 14;
                    beltazo_fuelinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_fi.Height = 0;
                    beltazo_pcinfo_btn.FontSize = 14;
                    beltazo_pcinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_pc.Height = 0;
                    yourapps_btn.FontSize = 14;
                    yourapps_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_y.Height = 0;
                    settings_btn.FontSize = 14;
                    settings_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_s.Height = 0;

                    cnt_ni.Foreground = System.Windows.Media.Brushes.White;
                    cnt_nn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pcn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pfn.Foreground = SystemParameters.WindowGlassBrush;
                    cnt_pfun.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pnn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_si.Foreground = System.Windows.Media.Brushes.White;
                    cnt_sn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_yi.Foreground = System.Windows.Media.Brushes.White;
                    cnt_yn.Foreground = System.Windows.Media.Brushes.White;
                    // The finance tool's title is its menu label "Contoa", matching cnt_pfn.
                    System.Windows.Application.Current.Resources["WindowTitle"] = "Contoa";

                    break;
                // Fuel info page: cnt_pfun is the one tinted element, matching
                // beltazo_fuelinfo_btn_Click.
                case "Fuelinfo":
                    beltazo_notas_btn.FontSize = 14;
                    beltazo_notas_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_nt.Height = 0;
                    f_apps.Content = new beltazo_fuelinfo();
                    news_btn.FontSize = 14;
                    news_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_n.Height = 0;
                    beltazo_finance_btn.FontSize = 14;
                    beltazo_finance_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_fa.Height = 0;
                    beltazo_fuelinfo_btn.FontSize = 16;
                    beltazo_fuelinfo_btn.FontWeight = System.Windows.FontWeights.Bold;
                    bdr_fi.Height = 20;
                    beltazo_pcinfo_btn.FontSize = 14;
                    beltazo_pcinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_pc.Height = 0;
                    yourapps_btn.FontSize = 14;
                    yourapps_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_y.Height = 0;
                    settings_btn.FontSize = 14;
                    settings_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_s.Height = 0;

                    cnt_ni.Foreground = System.Windows.Media.Brushes.White;
                    cnt_nn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pcn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pfn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pfun.Foreground = SystemParameters.WindowGlassBrush;
                    cnt_pnn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_si.Foreground = System.Windows.Media.Brushes.White;
                    cnt_sn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_yi.Foreground = System.Windows.Media.Brushes.White;
                    cnt_yn.Foreground = System.Windows.Media.Brushes.White;
                    System.Windows.Application.Current.Resources["WindowTitle"] = "Fuelinfo";

                    break;
                // The switch key "PC_Component_Info" differs from the title it sets, "PC-Info".
                // Settings must store the key, and the title text is only used for display.
                case "PC_Component_Info":
                    beltazo_notas_btn.FontSize = 14;
                    beltazo_notas_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_nt.Height = 0;
                    f_apps.Content = new pc_info();
                    news_btn.FontSize = 14;
                    news_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_n.Height = 0;
                    beltazo_finance_btn.FontSize = 14;
                    beltazo_finance_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_fa.Height = 0;
                    beltazo_fuelinfo_btn.FontSize = 14;
                    beltazo_fuelinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_fi.Height = 0;
                    beltazo_pcinfo_btn.FontSize = 16;
                    beltazo_pcinfo_btn.FontWeight = System.Windows.FontWeights.Bold;
                    bdr_pc.Height = 20;
                    yourapps_btn.FontSize = 14;
                    yourapps_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_y.Height = 0;
                    settings_btn.FontSize = 14;
                    settings_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_s.Height = 0;

                    cnt_ni.Foreground = System.Windows.Media.Brushes.White;
                    cnt_nn.Foreground = System.Windows.Media.Brushes.White;
                    // cnt_pcn is the tinted element for the PC info entry.
                    cnt_pcn.Foreground = SystemParameters.WindowGlassBrush;
                    cnt_pfn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pfun.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pnn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_si.Foreground = System.Windows.Media.Brushes.White;
                    cnt_sn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_yi.Foreground = System.Windows.Media.Brushes.White;
                    cnt_yn.Foreground = System.Windows.Media.Brushes.White;
                    System.Windows.Application.Current.Resources["WindowTitle"] = "PC-Info";

                    break;
                // The key contains a space, so defaultstart must hold exactly "Your Apps" for this
                // branch to run.
                case "Your Apps":
                    beltazo_notas_btn.FontSize = 14;
                    beltazo_notas_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_nt.Height = 0;
                    f_apps.Content = new your_apps();
                    news_btn.FontSize = 14;
                    news_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_n.Height = 0;
                    beltazo_finance_btn.FontSize = 14;
                    beltazo_finance_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_fa.Height = 0;
                    beltazo_fuelinfo_btn.FontSize = 14;
                    beltazo_fuelinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_fi.Height = 0;
                    beltazo_pcinfo_btn.FontSize = 14;
                    beltazo_pcinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_pc.Height = 0;
                    yourapps_btn.FontSize = 16;
                    yourapps_btn.FontWeight = System.Windows.FontWeights.Bold;
                    bdr_y.Height = 20;
                    settings_btn.FontSize = 14;
                    settings_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_s.Height = 0;

                    cnt_ni.Foreground = System.Windows.Media.Brushes.White;
                    cnt_nn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pcn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pfn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pfun.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pnn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_si.Foreground = System.Windows.Media.Brushes.White;
                    cnt_sn.Foreground = System.Windows.Media.Brushes.White;
                    // Your-apps tints both cnt_yi and cnt_yn, the same two-element pattern used by
                    // news and settings.
                    cnt_yi.Foreground = SystemParameters.WindowGlassBrush;
                    cnt_yn.Foreground = SystemParameters.WindowGlassBrush;
                    System.Windows.Application.Current.Resources["WindowTitle"] = "Your Apps";

                    break;
                // Settings page. The settings page is also loaded fresh here, so any state it
                // shows must come from shared storage rather than from an earlier instance.
                case "Settings":
                    beltazo_notas_btn.FontSize = 14;
                    beltazo_notas_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_nt.Height = 0;
                    f_apps.Content = new settings();
                    news_btn.FontSize = 14;
                    news_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_n.Height = 0;
                    beltazo_finance_btn.FontSize = 14;
                    beltazo_finance_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_fa.Height = 0;
                    beltazo_fuelinfo_btn.FontSize = 14;
                    beltazo_fuelinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_fi.Height = 0;
                    beltazo_pcinfo_btn.FontSize = 14;
                    beltazo_pcinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_pc.Height = 0;
                    yourapps_btn.FontSize = 14;
                    yourapps_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_y.Height = 0;
                    settings_btn.FontSize = 16;
                    settings_btn.FontWeight = System.Windows.FontWeights.Bold;
                    bdr_s.Height = 20;

                    cnt_ni.Foreground = System.Windows.Media.Brushes.White;
                    cnt_nn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pcn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pfn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pfun.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pnn.Foreground = System.Windows.Media.Brushes.White;
                    // cnt_si and cnt_sn are the tinted pair for the settings entry.
                    cnt_si.Foreground = SystemParameters.WindowGlassBrush;
                    cnt_sn.Foreground = SystemParameters.WindowGlassBrush;
                    cnt_yi.Foreground = System.Windows.Media.Brushes.White;
                    cnt_yn.Foreground = System.Windows.Media.Brushes.White;
                    System.Windows.Application.Current.Resources["WindowTitle"] = "Settings";

                    break;
                // Reached for any value not listed above, including null, an empty string or a
                // name with different casing such as "news". The result is the same as the "News"
                // case.
                default:
                    beltazo_notas_btn.FontSize = 14;
                    beltazo_notas_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_nt.Height = 0;
                    beltazo_finance_btn.FontSize = 14;
                    beltazo_finance_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_fa.Height = 0;
                    beltazo_fuelinfo_btn.FontSize = 14;
                    beltazo_fuelinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_fi.Height = 0;
                    beltazo_pcinfo_btn.FontSize = 14;
                    beltazo_pcinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_pc.Height = 0;
                    yourapps_btn.FontSize = 14;
                    yourapps_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_y.Height = 0;
                    settings_btn.FontSize = 14;
                    settings_btn.FontWeight = System.Windows.FontWeights.Medium;
                    bdr_s.Height = 0;

                    f_apps.Content = new news();
                    news_btn.FontSize = 16;
                    news_btn.FontWeight = System.Windows.FontWeights.Bold;
                    bdr_n.Height = 20;
                    cnt_ni.Foreground = SystemParameters.WindowGlassBrush;
                    cnt_nn.Foreground = SystemParameters.WindowGlassBrush;
                    cnt_pcn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pfn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pfun.Foreground = System.Windows.Media.Brushes.White;
                    cnt_pnn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_si.Foreground = System.Windows.Media.Brushes.White;
                    cnt_sn.Foreground = System.Windows.Media.Brushes.White;
                    cnt_yi.Foreground = System.Windows.Media.Brushes.White;
                    cnt_yn.Foreground = System.Windows.Media.Brushes.White;
                    System.Windows.Application.Current.Resources["WindowTitle"] = "News";

                    break;
            }

            // Writes the start value to standard output. In a windowed app with no console
            // attached, the output is not visible to the user.
            Console.WriteLine(defaultstart);
        }

        /// <summary>
        /// Navigates to news and rewrites every button, indicator and cnt_ colour, so it gives the
        /// same result whichever page was active before. Clicking it while news is already showing
        /// still replaces the page with a fresh instance.
        /// </summary>
        private void news_btn_Click(object sender, RoutedEventArgs e)
        {
            f_apps.Content = new news();
            news_btn.FontSize = 16;
            news_btn.FontWeight = System.Windows.FontWeights.Bold;
            bdr_n.Height = 20;
            beltazo_finance_btn.FontSize = 14;
            beltazo_finance_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_fa.Height = 0;
            beltazo_fuelinfo_btn.FontSize = 14;
            beltazo_fuelinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_fi.Height = 0;
            beltazo_pcinfo_btn.FontSize = 14;
            beltazo_pcinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_pc.Height = 0;
            yourapps_btn.FontSize = 14;
            yourapps_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_y.Height = 0;
            settings_btn.FontSize = 14;
            settings_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_s.Height = 0;
            // The notes button is reset last in the handlers, but order within the block does not
            // matter because each property is set exactly once.
            beltazo_notas_btn.FontSize = 14;
            beltazo_notas_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_nt.Height = 0;

            // cnt_ni and cnt_nn are the tinted pair for the news entry; the other eight are set to
            // white.
            cnt_ni.Foreground = SystemParameters.WindowGlassBrush;
            cnt_nn.Foreground = SystemParameters.WindowGlassBrush;
            cnt_pcn.Foreground = System.Windows.Media.Brushes.White;
            cnt_pfn.Foreground = System.Windows.Media.Brushes.White;
            cnt_pfun.Foreground = System.Windows.Media.Brushes.White;
            cnt_pnn.Foreground = System.Windows.Media.Brushes.White;
            cnt_si.Foreground = System.Windows.Media.Brushes.White;
            cnt_sn.Foreground = System.Windows.Media.Brushes.White;
            cnt_yi.Foreground = System.Windows.Media.Brushes.White;
            cnt_yn.Foreground = System.Windows.Media.Brushes.White;
            // Setting the application resource retitles anything that reads WindowTitle as a
            // dynamic resource, as the constructor's comment explains.
            System.Windows.Application.Current.Resources["WindowTitle"] = "News";
        }

        /// <summary>
        /// Only swaps the content. No button, indicator, colour or title is changed, so the menu
        /// keeps highlighting the previously active entry and the window keeps that entry's title
        /// while the snake page is shown.
        /// </summary>
        private void snake_btn_Click(object sender, RoutedEventArgs e)
        {
            f_apps.Content = new snake();
        }


        /// <summary>
        /// Shows the finance page and marks its entry active. The title "Contoa" matches the
        /// constructor's "Contoa" case, so starting there and clicking here give the same state.
        /// </summary>
        private void beltazo_finance_btn_Click(object sender, RoutedEventArgs e)
        {
            f_apps.Content = new BELTAZO_Finance();
            news_btn.FontSize = 14;
            news_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_n.Height = 0;
            beltazo_finance_btn.FontSize = 16;
            beltazo_finance_btn.FontWeight = System.Windows.FontWeights.Bold;
            bdr_fa.Height = 20;
            beltazo_fuelinfo_btn.FontSize = 14;
            beltazo_fuelinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_fi.Height = 0;
            beltazo_pcinfo_btn.FontSize = 14;
            beltazo_pcinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_pc.Height = 0;
            yourapps_btn.FontSize = 14;
            yourapps_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_y.Height = 0;
            settings_btn.FontSize = 14;
            settings_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_s.Height = 0;
            beltazo_notas_btn.FontSize = 14;
            beltazo_notas_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_nt.Height = 0;

            cnt_ni.Foreground = System.Windows.Media.Brushes.White;
            cnt_nn.Foreground = System.Windows.Media.Brushes.White;
            cnt_pcn.Foreground = System.Windows.Media.Brushes.White;
            // Only cnt_pfn is tinted for finance; the rest are reset to white.
            cnt_pfn.Foreground = SystemParameters.WindowGlassBrush;
            cnt_pfun.Foreground = System.Windows.Media.Brushes.White;
            cnt_pnn.Foreground = System.Windows.Media.Brushes.White;
            cnt_si.Foreground = System.Windows.Media.Brushes.White;
            cnt_sn.Foreground = System.Windows.Media.Brushes.White;
            cnt_yi.Foreground = System.Windows.Media.Brushes.White;
            cnt_yn.Foreground = System.Windows.Media.Brushes.White;
            System.Windows.Application.Current.Resources["WindowTitle"] = "Contoa";
        }

        /// <summary>
        /// Shows the fuel info page with the same full reset. The result matches the "Fuelinfo"
        /// start case.
        /// </summary>
        private void beltazo_fuelinfo_btn_Click(object sender, RoutedEventArgs e)
        {
            f_apps.Content = new beltazo_fuelinfo();
            news_btn.FontSize = 14;
            news_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_n.Height = 0;
            beltazo_finance_btn.FontSize = 14;
            beltazo_finance_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_fa.Height = 0;
            beltazo_fuelinfo_btn.FontSize = 16;
            beltazo_fuelinfo_btn.FontWeight = System.Windows.FontWeights.Bold;
            bdr_fi.Height = 20;
            beltazo_pcinfo_btn.FontSize = 14;
            beltazo_pcinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_pc.Height = 0;
            yourapps_btn.FontSize = 14;
            yourapps_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_y.Height = 0;
            settings_btn.FontSize = 14;
            settings_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_s.Height = 0;
            beltazo_notas_btn.FontSize = 14;
            beltazo_notas_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_nt.Height = 0;

            cnt_ni.Foreground = System.Windows.Media.Brushes.White;
            cnt_nn.Foreground = System.Windows.Media.Brushes.White;
            cnt_pcn.Foreground = System.Windows.Media.Brushes.White;
            cnt_pfn.Foreground = System.Windows.Media.Brushes.White;
            // cnt_pfun is the only tinted element for this entry.
            cnt_pfun.Foreground = SystemParameters.WindowGlassBrush;
            cnt_pnn.Foreground = System.Windows.Media.Brushes.White;
            cnt_si.Foreground = System.Windows.Media.Brushes.White;
            cnt_sn.Foreground = System.Windows.Media.Brushes.White;
            cnt_yi.Foreground = System.Windows.Media.Brushes.White;
            cnt_yn.Foreground = System.Windows.Media.Brushes.White;
            System.Windows.Application.Current.Resources["WindowTitle"] = "Fuelinfo";
        }

        /// <summary>
        /// Shows the PC info page. The title "PC-Info" matches what the "PC_Component_Info" start
        /// case sets.
        /// </summary>
        private void beltazo_pcinfo_btn_Click(object sender, RoutedEventArgs e)
        {
            f_apps.Content = new pc_info();
            news_btn.FontSize = 14;
            news_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_n.Height = 0;
            beltazo_finance_btn.FontSize = 14;
            beltazo_finance_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_fa.Height = 0;
            beltazo_fuelinfo_btn.FontSize = 14;
            beltazo_fuelinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_fi.Height = 0;
            beltazo_pcinfo_btn.FontSize = 16;
            beltazo_pcinfo_btn.FontWeight = System.Windows.FontWeights.Bold;
            bdr_pc.Height = 20;
            yourapps_btn.FontSize = 14;
            yourapps_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_y.Height = 0;
            settings_btn.FontSize = 14;
            settings_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_s.Height = 0;
            beltazo_notas_btn.FontSize = 14;
            beltazo_notas_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_nt.Height = 0;

            cnt_ni.Foreground = System.Windows.Media.Brushes.White;
            cnt_nn.Foreground = System.Windows.Media.Brushes.White;
            // cnt_pcn is tinted for the PC info entry; all other cnt_ elements are white.
            cnt_pcn.Foreground = SystemParameters.WindowGlassBrush;
            cnt_pfn.Foreground = System.Windows.Media.Brushes.White;
            cnt_pfun.Foreground = System.Windows.Media.Brushes.White;
            cnt_pnn.Foreground = System.Windows.Media.Brushes.White;
            cnt_si.Foreground = System.Windows.Media.Brushes.White;
            cnt_sn.Foreground = System.Windows.Media.Brushes.White;
            cnt_yi.Foreground = System.Windows.Media.Brushes.White;
            cnt_yn.Foreground = System.Windows.Media.Brushes.White;

            System.Windows.Application.Current.Resources["WindowTitle"] = "PC-Info";
        }

        /// <summary>
        /// Shows the notes page and highlights its button. The title "Notivity" equals the start
        /// key for this page, so the key and the title agree here.
        /// </summary>
        private void beltazo_notas_btn_Click(object sender, RoutedEventArgs e)
        {
            f_apps.Content = new beltazo_notas();
            beltazo_notas_btn.FontSize = 16;
            beltazo_notas_btn.FontWeight = System.Windows.FontWeights.Bold;
            bdr_nt.Height = 20;
            news_btn.FontSize = 14;
            news_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_n.Height = 0;
            beltazo_finance_btn.FontSize = 14;
            beltazo_finance_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_fa.Height = 0;
            beltazo_fuelinfo_btn.FontSize = 14;
            beltazo_fuelinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_fi.Height = 0;
            beltazo_pcinfo_btn.FontSize = 14;
            beltazo_pcinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_pc.Height = 0;
            yourapps_btn.FontSize = 14;
            yourapps_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_y.Height = 0;
            settings_btn.FontSize = 14;
            settings_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_s.Height = 0;

            cnt_ni.Foreground = System.Windows.Media.Brushes.White;
            cnt_nn.Foreground = System.Windows.Media.Brushes.White;
            cnt_pcn.Foreground = System.Windows.Media.Brushes.White;
            cnt_pfn.Foreground = System.Windows.Media.Brushes.White;
            cnt_pfun.Foreground = System.Windows.Media.Brushes.White;
            // cnt_pnn is the one tinted element for notes.
            cnt_pnn.Foreground = SystemParameters.WindowGlassBrush;
            cnt_si.Foreground = System.Windows.Media.Brushes.White;
            cnt_sn.Foreground = System.Windows.Media.Brushes.White;
            cnt_yi.Foreground = System.Windows.Media.Brushes.White;
            cnt_yn.Foreground = System.Windows.Media.Brushes.White;
            System.Windows.Application.Current.Resources["WindowTitle"] = "Notivity";
        }

        /// <summary>
        /// Shows a fresh settings page and highlights the settings entry. Unlike the optional
        /// tools, the settings, news and your-apps buttons are not toggled by the apps_list loop.
        /// </summary>
        private void settings_btn_Click(object sender, RoutedEventArgs e)
        {
            f_apps.Content = new settings();
            news_btn.FontSize = 14;
            news_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_n.Height = 0;
            beltazo_finance_btn.FontSize = 14;
            beltazo_finance_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_fa.Height = 0;
            beltazo_fuelinfo_btn.FontSize = 14;
            beltazo_fuelinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_fi.Height = 0;
            beltazo_pcinfo_btn.FontSize = 14;
            beltazo_pcinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_pc.Height = 0;
            yourapps_btn.FontSize = 14;
            yourapps_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_y.Height = 0;
            settings_btn.FontSize = 16;
            settings_btn.FontWeight = System.Windows.FontWeights.Bold;
            bdr_s.Height = 20;
            beltazo_notas_btn.FontSize = 14;
            beltazo_notas_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_nt.Height = 0;

            cnt_ni.Foreground = System.Windows.Media.Brushes.White;
            cnt_nn.Foreground = System.Windows.Media.Brushes.White;
            cnt_pcn.Foreground = System.Windows.Media.Brushes.White;
            cnt_pfn.Foreground = System.Windows.Media.Brushes.White;
            cnt_pfun.Foreground = System.Windows.Media.Brushes.White;
            cnt_pnn.Foreground = System.Windows.Media.Brushes.White;
            // Settings tints two elements, cnt_si and cnt_sn.
            cnt_si.Foreground = SystemParameters.WindowGlassBrush;
            cnt_sn.Foreground = SystemParameters.WindowGlassBrush;
            cnt_yi.Foreground = System.Windows.Media.Brushes.White;
            cnt_yn.Foreground = System.Windows.Media.Brushes.White;
            System.Windows.Application.Current.Resources["WindowTitle"] = "Settings";
        }

        /// <summary>
        /// Shows the your-apps page and marks its entry, matching the "Your Apps" start case
        /// property for property.
        /// </summary>
        private void yourapps_btn_Click(object sender, RoutedEventArgs e)
        {
            f_apps.Content = new your_apps();
            news_btn.FontSize = 14;
            news_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_n.Height = 0;
            beltazo_finance_btn.FontSize = 14;
            beltazo_finance_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_fa.Height = 0;
            beltazo_fuelinfo_btn.FontSize = 14;
            beltazo_fuelinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_fi.Height = 0;
            beltazo_pcinfo_btn.FontSize = 14;
            beltazo_pcinfo_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_pc.Height = 0;
            yourapps_btn.FontSize = 16;
            yourapps_btn.FontWeight = System.Windows.FontWeights.Bold;
            bdr_y.Height = 20;
            settings_btn.FontSize = 14;
            settings_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_s.Height = 0;
            beltazo_notas_btn.FontSize = 14;
            beltazo_notas_btn.FontWeight = System.Windows.FontWeights.Medium;
            bdr_nt.Height = 0;

            cnt_ni.Foreground = System.Windows.Media.Brushes.White;
            cnt_nn.Foreground = System.Windows.Media.Brushes.White;
            cnt_pcn.Foreground = System.Windows.Media.Brushes.White;
            cnt_pfn.Foreground = System.Windows.Media.Brushes.White;
            cnt_pfun.Foreground = System.Windows.Media.Brushes.White;
            cnt_pnn.Foreground = System.Windows.Media.Brushes.White;
            cnt_si.Foreground = System.Windows.Media.Brushes.White;
            cnt_sn.Foreground = System.Windows.Media.Brushes.White;
            // The your-apps pair cnt_yi and cnt_yn is tinted and the remaining eight are white.
            cnt_yi.Foreground = SystemParameters.WindowGlassBrush;
            cnt_yn.Foreground = SystemParameters.WindowGlassBrush;
            System.Windows.Application.Current.Resources["WindowTitle"] = "Your Apps";
        }

        /// <summary>
        /// Toggles the menu column between 82 and 200 pixels. The decision uses the rendered
        /// ActualWidth, not the requested Width, so it reflects the width actually laid out.
        /// </summary>
        private void expand_btn_Click(object sender, RoutedEventArgs e)
        {
            // The threshold of 100 lies between the two target widths. A column at 200 collapses
            // to 82, and one at 82 expands to 200. A starting width of 150, for example, counts as
            // wide and collapses on the first click, while one of 90 expands. Before the first
            // layout pass ActualWidth is 0, so a click then always expands.
            if (grid_menu.ActualWidth >= 100)
            {
                // Fixed pixel width for the narrow menu. It replaces any star or auto sizing the
                // column had before, and later clicks keep it in pixels.
                grid_menu.Width = new System.Windows.GridLength(82, System.Windows.GridUnitType.Pixel);
            }
            else
            {
                // Fixed pixel width for the wide menu; a value at or above 100 keeps the next
                // click collapsing it.
                grid_menu.Width = new System.Windows.GridLength(200, System.Windows.GridUnitType.Pixel);
            }
        }
    }
}
