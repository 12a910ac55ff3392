/*
 * xUnit tests for DataHandler's file handling. Each test makes a fresh temporary folder the
 * working directory, writes its input files and calls DataHandler methods. It then checks either
 * the resulting file contents or that the file can afterwards be opened for exclusive writing,
 * which shows no handle was left open.
 */
using System;
using System.IO;
using AlveDor;
using AlveDor.ListContent;
using Xunit;

// The tests change the process's working directory, so none may run beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlveDor.Tests
{
    /// <summary>
    /// Runs each test in an empty working directory, since DataHandler's paths are relative.
    /// </summary>
    public class DataHandlerTests : IDisposable
    {
        /// <summary>
        /// Captured before the constructor switches directories, so Dispose can restore it.
        /// </summary>
        private readonly string old_dir = Directory.GetCurrentDirectory();
        /// <summary>
        /// A new GUID per instance gives every test its own folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "alvedor-" + Guid.NewGuid());

        public DataHandlerTests()
        {
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(old_dir);
            // The directory is restored first because on Windows the current directory cannot be
            // deleted.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// FileShare.None makes the open fail while any other handle to the file is still open, so
        /// this throws if a method left the file open.
        /// </summary>
        private static void AssertClosed(string path)
        {
            File.Open(path, FileMode.Open, FileAccess.Write, FileShare.None).Close();
        }

        [Fact]
        public void LoadList_reads_the_feed_and_gives_an_empty_list_for_a_missing_file()
        {
            File.WriteAllText("news.xml", "<?xml version=\"1.0\"?><ArrayOfNews_content><news_content>"
                + "<Title>Release</Title><Category>Contoa</Category><Link>https://apps.example/a.md</Link>"
                + "</news_content></ArrayOfNews_content>");

            // The test passes an absolute local path, so LoadList reads a file here rather than
            // one of the URLs App uses.
            news_content news = DataHandler.LoadList<news_content>(Path.Combine(dir, "news.xml"))[0];

            Assert.Equal("Release Contoa https://apps.example/a.md", news.Title + " " + news.Category + " " + news.Link);
            // A missing file yields an empty list instead of an exception.
            Assert.Empty(DataHandler.LoadList<news_content>(Path.Combine(dir, "missing.xml")));
        }

        [Fact]
        public void WriteConfig_writes_the_url_then_the_name_without_a_newline()
        {
            DataHandler.WriteConfig(new Uri("https://apps.example/Setup.exe"), "Contoa");

            Assert.Equal("https://apps.example/Setup.exe" + Environment.NewLine + "Contoa", File.ReadAllText("config.txt"));
        }

        [Fact]
        public void Snake_custom_writes_the_colours_only_when_the_last_advancement_is_true()
        {
            string customization = @"SnakeData\Data\Customization.txt";
            File.WriteAllText(customization, "old");

            // Last line False: Customization.txt must still read "old".
            File.WriteAllText(@"SnakeData\Data\Fortschritte.txt", "True\nFalse\n");
            DataHandler.Snake_custom(1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12);
            Assert.Equal("old", File.ReadAllText(customization));

            // Last line True: the twelve values are written one per line in argument order.
            File.WriteAllText(@"SnakeData\Data\Fortschritte.txt", "False\nTrue\n");
            DataHandler.Snake_custom(1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12);
            Assert.Equal(new[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12" }, File.ReadAllLines(customization));
        }

        [Fact]
        public void snake_custom_advancement_reads_the_last_line_and_leaves_the_file_closed()
        {
            // Before any Fortschritte.txt is written, the method returns false.
            Assert.False(DataHandler.snake_custom_advancement());

            File.WriteAllText(@"SnakeData\Data\Fortschritte.txt", "False\nTrue\n");
            Assert.True(DataHandler.snake_custom_advancement());
            AssertClosed(@"SnakeData\Data\Fortschritte.txt");
        }

        [Fact]
        public void load_leaves_an_empty_Data_ld_closed_for_the_next_save()
        {
            // An empty Data.ld is the edge case: load must read it and still release the handle.
            File.WriteAllText(@"AlveDor\LauncherData\Data.ld", "");

            DataHandler.load();

            AssertClosed(@"AlveDor\LauncherData\Data.ld");
        }

        [Fact]
        public void create_makes_the_folders_and_leaves_every_file_closed_and_kept()
        {
            // Only the parent folder exists beforehand, so create itself must add AppIcons and
            // Cache.
            Directory.CreateDirectory(@"AlveDor\LauncherData");

            DataHandler.create();

            Assert.True(Directory.Exists("AlveDor/LauncherData/AppIcons") && Directory.Exists("AlveDor/LauncherData/Cache"));
            // Each listed file must exist after create, because AssertClosed uses FileMode.Open
            // and throws on a missing file.
            foreach (string name in new[] { "Data.ld", "Apps.ld", "themes.theme", "colorlist.color", "start.beltazo" })
            {
                AssertClosed(Path.Combine(@"AlveDor\LauncherData", name));
            }
            // config.txt and devs.txt lie in the working directory itself, not under AlveDor.
            AssertClosed("config.txt");
            AssertClosed("devs.txt");

            string data = Path.Combine(@"AlveDor\LauncherData", "Data.ld");
            // A second create call must keep existing content rather than overwrite it.
            File.WriteAllText(data, "True\n");
            DataHandler.create();
            Assert.Equal("True\n", File.ReadAllText(data));
        }
    }
}
