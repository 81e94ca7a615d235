/*
 * xUnit tests for a log writer, an XML save-data store and a tab controller, checked through the
 * files they write and the values they return. The logging and XML tests derive from a base that
 * makes a random folder under the temp path in its constructor and deletes it in Dispose. xUnit
 * builds a new instance for each test, so each of those tests starts with an empty folder. Text
 * checks count literal occurrences instead of comparing whole files.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace fest_result_output_settings.Tests
{
    /// <summary>
    /// Each test works in a new temporary folder.
    /// </summary>
    public abstract class TempFolderTest : IDisposable
    {
        /// <summary>
        /// The name is random, but the folder does not exist until the constructor creates it.
        /// </summary>
        protected readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected TempFolderTest()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // The recursive delete also removes the files the tests wrote there, such as log.txt
            // and savedata.xml.
            Directory.Delete(folder, true);
        }

        protected int count(string text, string part)
        {
            // Escaping makes the part match literally, and the count is of non-overlapping
            // matches, so count("aaa", "aa") is 1.
            return Regex.Matches(text, Regex.Escape(part)).Count;
        }
    }

    public class CLogTests : TempFolderTest
    {
        [Fact]
        public void New_log_has_one_creation_entry_and_add_log_appends()
        {
            CLog.CLog log = new CLog.CLog("2.0.0", folder, "log.txt");
            string path = Path.Combine(folder, "log.txt");
            Assert.Equal(1, count(File.ReadAllText(path), "content: \tlogファイル作成"));

            Assert.True(log.add_log("一行"));
            Assert.True(log.add_log("一行目" + Environment.NewLine + "二行目"));
            string text = File.ReadAllText(path);
            // Three entries in all: the creation entry plus one for each add_log, and each entry
            // carries a date and a version line.
            Assert.Equal(3, count(text, "date: \t"));
            Assert.Equal(3, count(text, "version: \t2.0.0"));
            // A one-line content follows the tab on the same line, and the entry ends in two line
            // feeds.
            Assert.Contains("content: \t一行\n\n", text);
            // A content with line breaks starts on the line after its label instead of after a
            // tab.
            Assert.Contains("content: \r\n一行目" + Environment.NewLine + "二行目", text);

            // An existing log is kept by a new CLog, and erased by create_logfile.
            new CLog.CLog("2.0.0", folder, "log.txt");
            // Still three entries, so constructing over an existing file added no creation entry.
            Assert.Equal(3, count(File.ReadAllText(path), "date: \t"));
            Assert.True(log.create_logfile());
            Assert.Equal(1, count(File.ReadAllText(path), "date: \t"));
        }
    }

    public class CXMLTests : TempFolderTest
    {
        string savedata { get { return Path.Combine(folder, "savedata.xml"); } }
        /// <summary>
        /// Reads the log that CXML writes into the same folder.
        /// </summary>
        string log { get { return File.ReadAllText(Path.Combine(folder, "log.txt")); } }

        [Fact]
        public void FileInput_is_false_for_a_missing_or_broken_file()
        {
            CXML.CXML xml = new CXML.CXML(folder);
            Assert.False(xml.FileInput());
            // A missing save file fails quietly, but unreadable XML is logged.
            Assert.DoesNotContain("XMLの読み込みに失敗しました。", log);

            File.WriteAllText(savedata, "<XMLSaveList><title>");
            Assert.False(xml.FileInput());
            Assert.Contains("XMLの読み込みに失敗しました。", log);
        }

        [Fact]
        public void FileOutput_stamps_the_version_and_logs_a_change_over_an_older_save()
        {
            File.WriteAllText(savedata, "<?xml version=\"1.0\"?><XMLSaveList><title>古い</title></XMLSaveList>");
            CXML.CXML xml = new CXML.CXML(folder);
            Assert.True(xml.FileInput());
            // A save without a version element reads back as "0.0.0".
            Assert.Equal("0.0.0", xml.Data.version);

            Assert.True(xml.FileOutput());
            // Saving writes the current version, and the log records the change from the version
            // that was read.
            Assert.Contains("バージョン変更 0.0.0 -> 1.0.0", log);
            CXML.CXML again = new CXML.CXML(folder);
            Assert.True(again.FileInput());
            Assert.Equal("1.0.0", again.Data.version);
            Assert.Equal("古い", again.Data.title);

            // Saving again at the same version logs nothing more.
            Assert.True(again.FileOutput());
            Assert.Equal(1, count(log, "バージョン変更"));
        }

        [Fact]
        public void FileOutput_makes_a_missing_save_folder()
        {
            string inner = Path.Combine(folder, "save");
            CXML.CXML xml = new CXML.CXML(folder);
            // Redirects only the save file, while the log stays in the folder given to the
            // constructor.
            xml.SaveDataFolderPath = inner;
            Assert.True(xml.FileOutput());
            Assert.True(File.Exists(Path.Combine(inner, "savedata.xml")));

            // Made for a save folder that does not exist yet, it starts its log there; a failed
            // log write would stop this thread at an error dialog.
            string later = Path.Combine(folder, "later");
            // IsBackground keeps a thread blocked at a dialog from holding the process open, and
            // the timed Join fails the test instead of hanging it.
            Thread made = new Thread(() => new CXML.CXML(later)) { IsBackground = true };
            made.Start();
            Assert.True(made.Join(10000));
            Assert.Equal(1, count(File.ReadAllText(Path.Combine(later, "log.txt")), "date: \t"));
        }
    }

    public class CInvisibleTabControlTests
    {
        static CInvisibleTabControl.CInvisibleTabControl make()
        {
            Form form = new Form();
            TabControl tabcontrol = new TabControl() { Parent = form };
            // The mixed case lets the tests check name lookups that ignore case.
            foreach (string name in new[] { "first", "Second", "third" })
            {
                tabcontrol.TabPages.Add(new TabPage() { Name = name });
            }
            return new CInvisibleTabControl.CInvisibleTabControl(tabcontrol);
        }

        [Fact]
        public void PageSelect_by_number_and_by_name()
        {
            CInvisibleTabControl.CInvisibleTabControl tab = make();
            Assert.Equal(3, tab.Return_PageCount());
            Assert.True(tab.PageSelect(2));
            Assert.False(tab.PageSelect(3));
            Assert.False(tab.PageSelect(-1));
            // The rejected indexes left the selection on page 2.
            Assert.Equal(2, tab.Return_PageNum());

            Assert.True(tab.PageSelect("SECOND"));
            Assert.Equal("Second", tab.Return_PageName());
            Assert.False(tab.PageSelect("fourth"));
            // The failed lookup left the selection on "Second".
            Assert.Equal(1, tab.Return_PageNum());
        }

        [Fact]
        public void PageNext_and_PageBack_without_wrap_stop_at_the_ends()
        {
            CInvisibleTabControl.CInvisibleTabControl tab = make();
            // Without wrap, going back from the first page fails and stays on page 0.
            Assert.False(tab.PageBack(false));
            Assert.Equal(0, tab.Return_PageNum());
            Assert.True(tab.PageNext(false));
            Assert.True(tab.PageNext(false));
            Assert.False(tab.PageNext(false));
            Assert.Equal(2, tab.Return_PageNum());
        }

        [Fact]
        public void Lookups_of_what_is_not_there()
        {
            CInvisibleTabControl.CInvisibleTabControl tab = make();
            Assert.Equal(2, tab.Return_PageNameToPageNum("THIRD"));
            Assert.Equal(-1, tab.Return_PageNameToPageNum("fourth"));
            Assert.Equal("first", tab.Return_PageNumToPageName(0));
            // An unknown number gives an empty name, while an unknown name gives -1.
            Assert.Equal("", tab.Return_PageNumToPageName(3));
        }
    }
}
