/*
 * Keeps the launcher's state in line-based text files under AlveDor\LauncherData, plus config.txt
 * and devs.txt in the working directory and several files under SnakeData\Data. create makes the
 * folders and empty files. save writes each list or setting one value per line, and load reads
 * them back in the same order into the static lists and fields of Vars, so any change to one
 * layout must be made in both. TestForApps should run before load and save: it appends the
 * installed apps it finds to Vars.apps_list and counts them in Vars.detectedApps, and both methods
 * treat only the entries after that count as the user's quick-start list. The Snake methods
 * rewrite single files in place, clearing and restoring their read-only flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows;
using AlveDor;
using AlveDor.ControlBar;
using AlveDor.ListContent;

namespace AlveDor
{
    class DataHandler
    {
        /// <summary>
        /// A relative path, so everything lands under the process's working directory. Only the
        /// LauncherData folder in create is built from it; the other paths spell out AlveDor
        /// literally, so both must be changed together.
        /// </summary>
        public static string Path = "AlveDor";

        //<------------------>
        //Erstellen aller Save-Files
        //<------------------>
        public static void create()
        {
            // Creates only what is missing and leaves existing folders and files as they are, so
            // it can run on every start. Directory.CreateDirectory also creates the AlveDor
            // parent. Every file is created empty, so on a first run load either reads nothing or
            // fails to parse, and the Vars defaults stay.
            try
            {
                //--------------
                //Erstellung von Ordner
                //--------------
                string folderName1 = System.IO.Path.Combine(Path, "LauncherData");

                if (!Directory.Exists(folderName1))
                {
                    Directory.CreateDirectory(folderName1);
                    Console.WriteLine("Ordner (LauncherData) erstellt");
                }
                else
                {
                    Console.WriteLine("Ordner (LauncherData) existiert bereits");
                }


                //Icons Ordner
                string folder1Data = System.IO.Path.Combine("AlveDor/LauncherData", "AppIcons");
                
                if (!Directory.Exists(folder1Data))
                {
                    Directory.CreateDirectory(folder1Data);

                    Console.WriteLine("Ordner (AppIcons) erstellt");
                }
                else
                {
                    Console.WriteLine("Ordner (AppIcons) existiert bereits");
                }


                //Cache Ordner
                string folder2Data = System.IO.Path.Combine("AlveDor/LauncherData", "Cache");

                if (!Directory.Exists(folder2Data))
                {
                    Directory.CreateDirectory(folder2Data);

                    Console.WriteLine("Ordner (Cache) erstellt");
                }
                else
                {
                    Console.WriteLine("Ordner (Cache) existiert bereits");
                }



                //--------------
                //Erstellung von Daten

                //Benötigte Variablen für Dataloader
                //--------------
                //Datei mit variabeln erstellt
                string name1 = "Data.ld";
                string path1 = System.IO.Path.Combine(@"AlveDor\LauncherData", name1);
                if (!File.Exists(path1))
                {
                    // Close releases the handle File.Create opens; otherwise the StreamWriter in
                    // save could fail to open the same file in this run.
                    File.Create(path1).Close();

                    Console.WriteLine($"Data.ld erstellt");
                }
                else
                    Console.WriteLine($"Data.ld existiert bereits");

                //Apps erstellen
                string name2 = "Apps.ld";
                string path2 = System.IO.Path.Combine(@"AlveDor\LauncherData", name2);

                if (!File.Exists(path2))
                {
                    File.Create(path2).Close();

                    Console.WriteLine($"Apps.ld erstellt");
                }
                else
                {
                    Console.WriteLine($"Apps.ld existiert bereits!");
                }

                string name3 = "themes.theme";
                string path3 = System.IO.Path.Combine(@"AlveDor\LauncherData", name3);

                if (!File.Exists(path3))
                {
                    File.Create(path3).Close();

                    Console.WriteLine($"themes.theme erstellt");
                }
                else
                {
                    Console.WriteLine($"themes.theme existiert bereits");
                }

                string name4 = "colorlist.color";
                string path4 = System.IO.Path.Combine(@"AlveDor\LauncherData", name4);

                if (!File.Exists(path4))
                {
                    File.Create(path4).Close();

                    Console.WriteLine($"colorlist.color erstellt");
                }
                else
                {
                    Console.WriteLine($"colorlist.color existiert bereits");
                }



                // start.beltazo holds the quick-start entries the user added, three lines per
                // entry.
                string name5 = "start.beltazo";
                string path5 = System.IO.Path.Combine(@"AlveDor\LauncherData", name5);

                if (!File.Exists(path5))
                {
                    File.Create(path5).Close();

                    Console.WriteLine($"colorlist.color erstellt");
                }
                else
                {
                    Console.WriteLine($"colorlist.color existiert bereits");
                }


                //--------------
                //Config-File
                //--------------
                string file1 = "config.txt";
                // config.txt and devs.txt sit directly in the working directory, not under
                // AlveDor.
                if (!File.Exists(file1))
                {
                    // These two names have no folder, so they resolve against the working
                    // directory, where WriteConfig and Devs_LoadSave also look.
                    File.Create(file1).Close();

                    Console.WriteLine($"{file1} erstellt");
                }
                else
                {
                    Console.WriteLine($"{file1} existiert bereits");
                }

                //--------------
                //Devs
                //--------------
                string file2 = "devs.txt";
                if (!File.Exists(file2))
                {
                    File.Create(file2).Close();

                    Console.WriteLine($"{file2} erstellt");
                }
                else
                {
                    Console.WriteLine($"{file2} existiert bereits");
                }
            }
            catch (Exception ex)
            {
                // One try covers every step, so a failure, such as a denied folder, skips all the
                // files after it.
                Console.WriteLine("Fehler: " + ex.Message);
            }

        }

        /// <summary>
        /// When save is false, the four dev version strings are read back in the same order, one
        /// per line. ReadLine returns null past the end, so an empty devs.txt, as create leaves it,
        /// sets all four to null.
        /// </summary>
        public static void Devs_LoadSave(bool save)
        {
            try
            {
                //write
                if (save)
                {
                    StreamWriter file = new StreamWriter("devs.txt");

                    file.WriteLine(Vars.fiDevVersion);
                    file.WriteLine(Vars.faDevVersion);
                    file.WriteLine(Vars.pciDevVersion);
                    file.WriteLine(Vars.ntDevVersion);

                    file.Close();
                }
                //load
                else
                {
                    StreamReader file = new StreamReader("devs.txt");

                    Vars.fiDevVersion = file.ReadLine();
                    Vars.faDevVersion = file.ReadLine();
                    Vars.pciDevVersion = file.ReadLine();
                    Vars.ntDevVersion = file.ReadLine();

                    file.Close();
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            

        }

        // Reads a list written by XmlSerializer from a URL or a path; a failure gives an empty list.
        public static List<T> LoadList<T>(string url)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(List<T>));
                // Any failure, from the download to a document of the wrong shape, ends in the
                // catch and returns an empty list, so callers cannot tell a failure from an empty
                // source.
                XmlReader reader = XmlReader.Create(url);
                List<T> list = (List<T>)serializer.Deserialize(reader);
                reader.Close();
                return list;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Fehler beim laden (" + ex.Message + ")");
                return new List<T>();
            }
        }

        //Config-File

        public static void WriteConfig(Uri url, string name)
        {
            // Line one is the URL, followed by the name with no trailing newline. Nothing here
            // catches, so an IO failure or a null url reaches the caller.
            StreamWriter file = new StreamWriter("config.txt");

            file.WriteLine(url.ToString());
            file.Write(name);

            file.Close();
        }

        /// <summary>
        /// Looks for four known executables under the current user's AppData\Local\Programs,
        /// building each path from C:/Users and Environment.UserName. Each one found is appended to
        /// Vars.apps_list and counted in Vars.detectedApps, which is how save and load know where
        /// the auto-detected entries end. Calling it again appends the same entries again and
        /// raises the count again.
        /// </summary>
        public static void TestForApps()
        {
            //Contoa
            if (File.Exists("C:/Users/" + Environment.UserName + "/AppData/Local/Programs/Contoa/Contoa.exe"))
            {
                Vars.apps_list.Add(new app_content
                {
                    app_name = "Contoa",
                    path = "C:/Users/" + Environment.UserName + "/AppData/Local/Programs/Contoa/Contoa.exe",
                    ImgPath = "Images/Contoa.ico"

                });

                Console.WriteLine("BELTAZO-FINACE INSTALLIERT");
                Vars.detectedApps++;
            }

            //Fuelinfo

            if (File.Exists("C:/Users/" + Environment.UserName + "/AppData/Local/Programs/Fuelinfo/Fuelinfo.exe"))
            {
                Vars.apps_list.Add(new app_content
                {
                    app_name = "Fuelinfo",
                    path = "C:/Users/" + Environment.UserName + "/AppData/Local/Programs/Fuelinfo/Fuelinfo.exe",
                    ImgPath = "Images/Fuelinfo.ico"

                });

                Console.WriteLine("BELTAZO-FUELINFO INSTALLIERT");
                Vars.detectedApps++;
            }

            //PC-Info

            if (File.Exists("C:/Users/" + Environment.UserName + "/AppData/Local/Programs/PC-Info/PC-Info.exe"))
            {
                Vars.apps_list.Add(new app_content
                {
                    app_name = "PC_Component_Info",
                    path = "C:/Users/" + Environment.UserName + "/AppData/Local/Programs/PC-Info/PC-Info.exe",
                    ImgPath = "Images/PCInfo.ico"

                });

                Console.WriteLine("BELTAZO-PCInfo INSTALLIERT");
                Vars.detectedApps++;
            }

            //Notivity

            if (File.Exists("C:/Users/" + Environment.UserName + "/AppData/Local/Programs/Notivity/Notivity.exe"))
            {
                Vars.apps_list.Add(new app_content
                {
                    app_name = "Notivity",
                    path = "C:/Users/" + Environment.UserName + "/AppData/Local/Programs/Notivity/Notivity.exe",
                    ImgPath = "Images/BELTAZO-NoTas.ico"

                });

                Console.WriteLine("BELTAZO-NoTas INSTALLIERT");
                Vars.detectedApps++;
            }
        }

        /// <summary>
        /// Writes the settings, the user's own apps, the quick-start entries and the themes after the
        /// two built-in ones with their colours. The layout of each file must match load().
        /// </summary>
        public static void save()
        {
            try
            {
                //--------------
                //Save Daten
                //--------------
                StreamWriter sv = new StreamWriter(@"AlveDor\LauncherData\Data.ld");

                // Six lines in this order, which load reads back by position. Bools are written as
                // True or False, which Boolean.Parse accepts.
                sv.WriteLine(Vars.close);
                Console.WriteLine("Vars.close wurde gespeichert");

                sv.WriteLine(Vars.snake_music_mute);
                Console.WriteLine("Vars.snake_music_mute wurde gespeichert");

                sv.WriteLine(Vars.darkMode);
                Console.WriteLine("Vars.darkMode wurde gespeichert");

                sv.WriteLine(Vars.ImgPath);
                Console.WriteLine("Vars.ImgPath wurde gespeichert");

                sv.WriteLine(Vars.current_sel_theme);
                Console.WriteLine("Vars.current_sel_theme wurde gespeichert");

                sv.WriteLine(Vars.defaultstart);
                Console.WriteLine("Vars.defaultstart gespeichert");



                sv.Close();

                //--------------
                //Save Speicherplatz
                //--------------

                StreamWriter sp = new StreamWriter(@"AlveDor\LauncherData\Apps.ld");


                // Four lines per app. A null field writes an empty line, which keeps the four-line
                // stride load relies on.
                for (int i = 0; i < Vars.yourApps_List.Count; i++)
                {
                    sp.WriteLine(Vars.yourApps_List[i].Name);
                    sp.WriteLine(Vars.yourApps_List[i].Address);
                    sp.WriteLine(Vars.yourApps_List[i].Argument);
                    sp.WriteLine(Vars.yourApps_List[i].ImgPath);
                }

                Console.WriteLine("apps saved");
                sp.Close();

                //--------------
                //Schnellstart
                //--------------
                StreamWriter file1 = new StreamWriter(@"AlveDor\LauncherData\start.beltazo");
                //File mit variabeln geschrieben.
                for (int i = Vars.detectedApps; i < Vars.apps_list.Count; i++)
                {
                    // The loop starts at Vars.detectedApps, so apps found by TestForApps are not
                    // stored; they are detected again on the next start. Each entry takes three
                    // lines.
                    file1.WriteLine(Vars.apps_list[i].app_name);
                    file1.WriteLine(Vars.apps_list[i].path);
                    file1.WriteLine(Vars.apps_list[i].ImgPath);
                }

                file1.Close();

                //--------------
                //Themes & Colorlist
                //--------------
                StreamWriter tmlist = new StreamWriter(@"AlveDor\LauncherData\themes.theme");
                // Index 0 and 1 hold the two built-in themes and colour sets that load recreates,
                // so only later entries are stored. For example, with four themes, entries 2 and 3
                // give four lines. Both lists skip the same two entries, and load puts the same
                // two back.
                for (int i = 2; i < Vars.theme_List.Count; i++)
                {
                    tmlist.WriteLine(Vars.theme_List[i].theme_img);
                    tmlist.WriteLine(Vars.theme_List[i].theme_txt);
                }
                tmlist.Close();

                StreamWriter cllist = new StreamWriter(@"AlveDor\LauncherData\colorlist.color");
                // Twelve byte values per colour set, written as decimal text: bg, then sh, st and
                // pu, each as r, g, b. The colour loop in load parses them back in the same order.
                for (int i = 2; i < Vars.color_list.Count; i++)
                {
                    cllist.WriteLine(Vars.color_list[i].bg_r);
                    cllist.WriteLine(Vars.color_list[i].bg_g);
                    cllist.WriteLine(Vars.color_list[i].bg_b);

                    cllist.WriteLine(Vars.color_list[i].sh_r);
                    cllist.WriteLine(Vars.color_list[i].sh_g);
                    cllist.WriteLine(Vars.color_list[i].sh_b);

                    cllist.WriteLine(Vars.color_list[i].st_r);
                    cllist.WriteLine(Vars.color_list[i].st_g);
                    cllist.WriteLine(Vars.color_list[i].st_b);

                    cllist.WriteLine(Vars.color_list[i].pu_r);
                    cllist.WriteLine(Vars.color_list[i].pu_g);
                    cllist.WriteLine(Vars.color_list[i].pu_b);
                }
                cllist.Close();
            }
            catch (Exception ex)
            {
                // One try wraps all five writers, so an exception skips every file after the one
                // that failed.
                Console.WriteLine("Fehler beim speichern (" + ex.Message + ")");
            }
        }

        /// <summary>
        /// Each file has its own try, so a missing or malformed file only leaves its own values
        /// unchanged. The theme block must run before the colour block, because it clears both
        /// lists and puts the built-ins first. Apps.ld and start.beltazo entries are appended
        /// without clearing, so a second call adds them again.
        /// </summary>
        public static void load()
        {
            try
            {
                //--------------
                //Save Daten
                //--------------
                using (StreamReader sr = new StreamReader(@"AlveDor\LauncherData\Data.ld"))
                {
                    // Values are assigned as they are parsed, so a bad third line keeps the first
                    // two loaded and leaves the rest at their earlier values. An empty Data.ld
                    // fails on the first line because Boolean.Parse rejects null.
                    Vars.close = Boolean.Parse(sr.ReadLine());
                    Console.WriteLine("Vars.close wurde erfolgreich geladen");

                    Vars.snake_music_mute = Boolean.Parse(sr.ReadLine());
                    Console.WriteLine("Vars.snake_music_mute wurde erfolgreich geladen");

                    Vars.darkMode = Boolean.Parse(sr.ReadLine());
                    Console.WriteLine("Vars.darkMode wurde erfolgreich geladen");

                    Vars.ImgPath = sr.ReadLine();
                    Console.WriteLine("Vars.ImgPath wurde geladen");

                    Vars.current_sel_theme = int.Parse(sr.ReadLine());
                    Console.WriteLine("Vars.current_sel_theme wurde geladen");

                    Vars.defaultstart = sr.ReadLine();
                    Console.WriteLine("Vars.defaultstart geladen");

                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Fehler beim laden (" + ex.Message + ")");
            }

            try
            {
                //--------------
                //Save Speicherplatz
                //--------------

                StreamReader sp = new StreamReader(@"AlveDor\LauncherData\Apps.ld");

                // Four ReadLine calls per entry. If the line count is not a multiple of four, the
                // last entry gets null for the lines past the end rather than failing.
                while (!sp.EndOfStream)
                {
                    Vars.yourApps_List.Add(new YourApps_Content
                    {
                        Name = sp.ReadLine(),
                        Address = sp.ReadLine(),
                        Argument = sp.ReadLine(),
                        ImgPath = sp.ReadLine()

                    });
                }


                Console.WriteLine("Speicherplätz 3 geladen");

                sp.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Fehler beim laden (" + ex.Message + ")");
            }

            //--------------
            //Colorlist & customizing
            //--------------
            try
            {

                // The reader is opened before the lists are cleared, so a missing themes.theme
                // leaves both lists as they were. After clearing, the two built-in themes and
                // colour sets go to index 0 and 1, matching what save skips.
                StreamReader tmlist = new StreamReader(@"AlveDor\LauncherData\themes.theme");
                Vars.theme_List.Clear();
                Vars.color_list.Clear();

                Vars.theme_List.Add(new themeListCT
                {
                    theme_img = "/Images/SnakeV1.8.png",
                    theme_txt = "Standard Theme"
                }) ;

                Vars.theme_List.Add(new themeListCT
                {
                    theme_img = "/Images/SnakeKontrast.png",
                    theme_txt = "Kontrast"
                }) ;


                Vars.color_list.Add(new color_list_content
                {
                    bg_r = 192,
                    bg_g = 192,
                    bg_b = 192,

                    sh_r = 0,
                    sh_g = 153,
                    sh_b = 51,

                    st_r = 51,
                    st_g = 204,
                    st_b = 51,

                    pu_r = 204,
                    pu_g = 51,
                    pu_b = 0
                });

                Vars.color_list.Add(new color_list_content
                {
                    bg_r = 0,
                    bg_g = 0,
                    bg_b = 0,

                    sh_r = 0,
                    sh_g = 153,
                    sh_b = 51,

                    st_r = 51,
                    st_g = 204,
                    st_b = 51,

                    pu_r = 204,
                    pu_g = 51,
                    pu_b = 0
                });

                // Two lines per theme, image path then text; an odd line count leaves the last
                // text null.
                while (!tmlist.EndOfStream)
                {
                    Vars.theme_List.Add(new themeListCT
                    {
                        theme_img = tmlist.ReadLine(),
                        theme_txt = tmlist.ReadLine()
                    }) ;
                    Console.WriteLine(tmlist.EndOfStream);
                }
                tmlist.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Fehler beim laden (" + ex.Message + ")");
            }

            try
            {
                StreamReader cllist = new StreamReader(@"AlveDor\LauncherData\colorlist.color");

                // byte.Parse throws on a missing line or on a value outside 0 to 255, which ends
                // the loop and keeps the sets already added. The sets are appended after the two
                // built-ins placed by the theme block.
                while (!cllist.EndOfStream)
                {
                    Vars.color_list.Add(new color_list_content
                    {
                        //Hintergrund
                        bg_r = byte.Parse(cllist.ReadLine()),
                        bg_g = byte.Parse(cllist.ReadLine()),
                        bg_b = byte.Parse(cllist.ReadLine()),

                        //Spieler
                        sh_r = byte.Parse(cllist.ReadLine()),
                        sh_g = byte.Parse(cllist.ReadLine()),
                        sh_b = byte.Parse(cllist.ReadLine()),

                        //Beute
                        st_r = byte.Parse(cllist.ReadLine()),
                        st_g = byte.Parse(cllist.ReadLine()),
                        st_b = byte.Parse(cllist.ReadLine()),

                        //Rand
                        pu_r = byte.Parse(cllist.ReadLine()),
                        pu_g = byte.Parse(cllist.ReadLine()),
                        pu_b = byte.Parse(cllist.ReadLine()),
                    });

                    Console.WriteLine(cllist.EndOfStream);
                }

                cllist.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Fehler beim laden (" + ex.Message + ")");
            }


            //Schnellstart
            try
            {
                StreamReader file = new StreamReader(@"AlveDor/LauncherData/start.beltazo");

                // Quick-start entries follow the detected apps in Vars.apps_list, three lines
                // each, as save writes them.
                while (!file.EndOfStream)
                {
                    Vars.apps_list.Add(new app_content
                    {
                        app_name = file.ReadLine(),
                        path = file.ReadLine(),
                        ImgPath = file.ReadLine()
                    });
                }

                // Drops entries whose executable no longer exists. i is stepped back after
                // RemoveAt because the next entry has moved into index i. For example, with
                // detectedApps 2 and entries at 2 and 3 where 2 is missing, index 2 is removed and
                // i goes to 1, then to 2 again, which checks the former entry 3.
                for (int i = Vars.detectedApps; i < Vars.apps_list.Count; i++)
                {
                    if(File.Exists(Vars.apps_list[i].path))
                    {

                    }
                    else
                    {
                        Vars.apps_list.RemoveAt(i);
                        i--;
                    }
                }
                file.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }

        //--------------
        //SnakeSave Files
        //--------------

        public static void Snake_Music()
        {
            // Rewrites SnakeData.txt with only its tenth line replaced by Vars.snake_music_mute.
            // The other eleven values are parsed as ints and written back unchanged, so the file
            // must hold at least twelve lines, all but the tenth being integers.
            try
            {
                //Datei ist lesbar schreiben
                FileInfo myDoc = new FileInfo(@"SnakeData\Data\SnakeData.txt");
                // The read-only flag is cleared first because a StreamWriter cannot open a
                // read-only file. If reading then fails, the catch leaves the flag cleared.
                myDoc.IsReadOnly = false;

                //--------------
                //Block that leaves all variabels
                //--------------

                StreamReader spl = new StreamReader(@"SnakeData\Data\SnakeData.txt");

                //normal values that don't change
                int minus = int.Parse(spl.ReadLine());
                int die = int.Parse(spl.ReadLine());
                int oben = int.Parse(spl.ReadLine());

                int unten = int.Parse(spl.ReadLine());
                int links = int.Parse(spl.ReadLine());
                int rechts = int.Parse(spl.ReadLine());

                int modus = int.Parse(spl.ReadLine());

                int wWeite = int.Parse(spl.ReadLine());
                int wHeight = int.Parse(spl.ReadLine());

                //values that will change at the end
                spl.ReadLine();
                int bg_color = int.Parse(spl.ReadLine());
                int p_color = int.Parse(spl.ReadLine());

                spl.Close();



                //--------------
                //write enter 2 file
                //--------------

                StreamWriter sps = new StreamWriter(@"SnakeData\Data\SnakeData.txt");

                //write all base values
                sps.WriteLine(minus);
                sps.WriteLine(die);
                sps.WriteLine(oben);

                sps.WriteLine(unten);
                sps.WriteLine(links);
                sps.WriteLine(rechts);

                sps.WriteLine(modus);

                sps.WriteLine(wWeite);
                sps.WriteLine(wHeight);

                //value that changes
                sps.WriteLine(Vars.snake_music_mute);
                sps.WriteLine(bg_color);
                sps.WriteLine(p_color);

                //Lese Modus
                myDoc.IsReadOnly = true;

                sps.Close();
            }
            catch (Exception ex)
            {
                // Errors here go to a MessageBox_Win dialog, given the message and a title,
                // instead of the console.
                MessageBox_Win messageBoxWin = new MessageBox_Win(ex.Message, "Daten Fehler");
                messageBoxWin.ShowDialog();
            }
        }
        /// <summary>
        /// Returns the last line of Fortschritte.txt parsed as a bool. An empty file gives false,
        /// and so do a missing file and any line Boolean.Parse rejects.
        /// </summary>
        public static Boolean snake_custom_advancement()
        {
            try
            {
                using (StreamReader loadAd = new StreamReader(@"SnakeData\Data\Fortschritte.txt"))
                {
                    Boolean customize = false;
                    while (!loadAd.EndOfStream)
                    {
                        customize = Boolean.Parse(loadAd.ReadLine());
                    }
                    Console.WriteLine(customize);
                    return customize;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }
        public static void Snake_custom(byte bg_r, byte bg_g, byte bg_b, byte st_r, byte st_g, byte st_b, byte sh_r, byte sh_g, byte sh_b, byte pu_r, byte pu_g, byte pu_b)
        {
            try
            {

                // Nothing is written unless snake_custom_advancement returns true, so without that
                // flag the call has no effect.
                if (snake_custom_advancement())
                {
                    //Datei ist lesbar schreiben
                    FileInfo myDoc = new FileInfo(@"SnakeData\Data\Customization.txt");
                    // Cleared for the same reason as in Snake_Music; the twelve values then go out
                    // one per line in parameter order.
                    myDoc.IsReadOnly = false;
                    //--------------
                    //write enter 2 file
                    //--------------

                    StreamWriter sps = new StreamWriter(@"SnakeData\Data\Customization.txt");

                    //write all base values
                    sps.WriteLine(bg_r);
                    sps.WriteLine(bg_g);
                    sps.WriteLine(bg_b);

                    //Player
                    sps.WriteLine(st_r);
                    sps.WriteLine(st_g);
                    sps.WriteLine(st_b);

                    //Target
                    sps.WriteLine(sh_r);
                    sps.WriteLine(sh_g);
                    sps.WriteLine(sh_b);

                    //Border
                    sps.WriteLine(pu_r);
                    sps.WriteLine(pu_g);
                    sps.WriteLine(pu_b);

                    sps.Close();

                    //Lese Modus
                    myDoc.IsReadOnly = true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

    }
}
