/*
 * Shows a searchable, category-filtered list of news items and renders the selected one as HTML in
 * a WebView2 control. The full set lives in Vars.news_list and the visible subset in
 * Vars.sort_news_list. The checkbox handlers rebuild that subset by category, and the title search
 * either rebuilds it or narrows it into a separate list. Selecting an item downloads the Markdown
 * text at its Link, converts it with Markdig and shows it with the stylesheet from
 * MarkdownStyle.CSS; closing hides the view and clears the selection.
 */
using Markdig;
using Microsoft.Web.WebView2.Core;
using AlveDor.ListContent;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;

namespace AlveDor.ControlBar
{
    /// <summary>
    /// Interaktionslogik für news.xaml
    /// </summary>
    public partial class news : Page
    {
        public news()
        {
            InitializeComponent();

            //Alle sind standardmäßig checked, somit unsichbar ändern
            CHB_beltazo_fi.IsChecked = true;
            CHB_beltazo_fa.IsChecked = true;
            CHB_pcinfo.IsChecked = true;
            CHB_beltazo_nts.IsChecked = true;

            // Vars.IsConnected is read only here, at construction, so the no-network overlay
            // reflects the state when the page was created.
            if (!Vars.IsConnected)
            {
                grid_noNet.Visibility = Visibility.Visible;
            }

        }

        /// <summary>
        /// Runs on every selection change. EnsureCoreWebView2Async must finish before
        /// CoreWebView2.Settings is touched, and the settings are applied again each time.
        /// </summary>
        private async void LB_News_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //Web init
            await web.EnsureCoreWebView2Async();
            web.CoreWebView2.Settings.AreDefaultContextMenusEnabled = false;
            web.CoreWebView2.Settings.AreBrowserAcceleratorKeysEnabled = false;
            web.CoreWebView2.Settings.AreDefaultScriptDialogsEnabled = false;
            web.CoreWebView2.Settings.IsPasswordAutosaveEnabled = false;
            web.CoreWebView2.Settings.IsWebMessageEnabled = true;

            // A fetch failure or a missing selection is only logged and the article view stays
            // hidden. UnselectAll also raises this event with no selected item, which lands here.
            try
            {
                //Load news
                string text;
                using (HttpClient client = new HttpClient())
                {
                    text = await client.GetStringAsync(((news_content)LB_News.SelectedItem).Link);
                }

                
                // The title is set only after the download succeeds, so a failed fetch leaves the
                // previous title in place.
                NewsTitleTB.Text = ((news_content)LB_News.SelectedItem).Title;

                // Markdig turns the downloaded Markdown into an HTML fragment, which is wrapped in
                // a full document with the CSS inlined, so NavigateToString needs no external
                // stylesheet.
                var html = @"<!DOCTYPE html><html><head><style>" + MarkdownStyle.CSS() + "</style></head><body>" + Markdown.ToHtml(text) + "</body></html>";

                web.NavigateToString(html);

                webGrid.Visibility = Visibility.Visible; //grid visible

            }
            catch (Exception er)
            {
                Console.WriteLine(er.Message);
            }
        }

        /// <summary>
        /// The match uses String.Contains, which is case-sensitive and ordinal; an empty search box
        /// matches every title. With all four boxes checked, the search rebuilds
        /// Vars.sort_news_list from the full list. Otherwise it filters the current category subset
        /// into a local list and leaves Vars.sort_news_list untouched, so clearing the box shows
        /// the whole subset again.
        /// </summary>
        private void Newstitle_TextChanged(object sender, TextChangedEventArgs e)
        {
            
            if (CHB_pcinfo.IsChecked == true && CHB_beltazo_fa.IsChecked == true && CHB_beltazo_fi.IsChecked == true && CHB_beltazo_nts.IsChecked == true)
            {
                Vars.sort_news_list.Clear();
                //suche news
                foreach (news_content news in Vars.news_list)
                {
                    //wen er worte enthaellt, dann...
                    if (news.Title.Contains(Newstitle.Text))
                    {
                        //füge news in liste ein.
                        Vars.sort_news_list.Add(news);
                    }

                }
                // ItemsSource is cleared first because a List has no change notification, and
                // assigning the same instance again would not refresh the ListBox.
                LB_News.ItemsSource = null;
                LB_News.ItemsSource = Vars.sort_news_list;
            }
            else
            {
                List<news_content> results = new List<news_content>();
                //suche news
                foreach (news_content news in Vars.sort_news_list)
                {
                    //wen er worte enthaellt, dann...
                    if (news.Title.Contains(Newstitle.Text))
                    {
                        //füge news in liste ein.
                        results.Add(news);
                    }

                }
                LB_News.ItemsSource = null;
                LB_News.ItemsSource = results;
            }
        }

        /// <summary>
        /// Rebuilds the subset from the full list. "News" items are always kept, and each of the
        /// four other categories is kept only while its checkbox is checked. For example, with only
        /// CHB_beltazo_fa checked, a list of News, Contoa and Fuelinfo items shows the News and
        /// Contoa items. The search text is not applied again here.
        /// </summary>
        private void CHB_beltazo_fa_Checked(object sender, RoutedEventArgs e)
        {
            Vars.sort_news_list.Clear();


            foreach (news_content news in Vars.news_list)
            {
                if (news.Category == "News")
                {
                    Vars.sort_news_list.Add(news);
                }

                if (CHB_beltazo_fi.IsChecked == true && news.Category == "Fuelinfo")
                {
                    Vars.sort_news_list.Add(news);
                }

                if (CHB_beltazo_fa.IsChecked == true && news.Category == "Contoa")
                {
                    Vars.sort_news_list.Add(news);
                }

                if (CHB_pcinfo.IsChecked == true && news.Category == "PC-Info")
                {
                    Vars.sort_news_list.Add(news);
                }

                if (CHB_beltazo_nts.IsChecked == true && news.Category == "Notivity")
                {
                    Vars.sort_news_list.Add(news);
                }
            }

            LB_News.ItemsSource = null;
            LB_News.ItemsSource = Vars.sort_news_list;

            // With all four boxes checked, the category filter is dropped and every item of
            // Vars.news_list is shown, including categories none of the checks name.
            if (CHB_pcinfo.IsChecked == true && CHB_beltazo_fa.IsChecked == true && CHB_beltazo_fi.IsChecked == true && CHB_beltazo_nts.IsChecked == true)
            {
                Vars.sort_news_list.Clear();
                foreach (news_content news in Vars.news_list)
                {
                    Vars.sort_news_list.Add(news);
                }

                LB_News.ItemsSource = null;
                LB_News.ItemsSource = Vars.sort_news_list;
            }
        }

        /// <summary>
        /// Same category rebuild as the Checked handler, but without the step that shows every item
        /// when all four boxes are checked.
        /// </summary>
        private void CHB_beltazo_fa_Unchecked(object sender, RoutedEventArgs e)
        {
            Vars.sort_news_list.Clear();


            foreach (news_content news in Vars.news_list)
            {
                if (news.Category == "News")
                {
                    Vars.sort_news_list.Add(news);
                }

                if (CHB_beltazo_fi.IsChecked == true && news.Category == "Fuelinfo")
                {
                    Vars.sort_news_list.Add(news);
                }

                if (CHB_beltazo_fa.IsChecked == true && news.Category == "Contoa")
                {
                    Vars.sort_news_list.Add(news);
                }

                if (CHB_pcinfo.IsChecked == true && news.Category == "PC-Info")
                {
                    Vars.sort_news_list.Add(news);
                }

                if (CHB_beltazo_nts.IsChecked == true && news.Category == "Notivity")
                {
                    Vars.sort_news_list.Add(news);
                }
            }

            LB_News.ItemsSource = null;
            LB_News.ItemsSource = Vars.sort_news_list;
        }

        private void close_btn_Click(object sender, RoutedEventArgs e)
        {
            webGrid.Visibility = Visibility.Hidden;

            // Clearing the selection lets the same item be opened again, since selecting it then
            // counts as a change.
            LB_News.UnselectAll();
        }
    }
}
