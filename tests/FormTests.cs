/*
 * xUnit tests that drive Form1 only through its controls, found by Name, and check the files it
 * writes. Each test's constructor deletes savedata.xml, log.txt and settings.xml beside CXML.dll
 * and starts a fresh form; Dispose closes it and deletes the save and settings files again.
 * Parallel runs are disabled because all tests share these files and one changes the process's
 * current directory. Helpers page through the form, type into grid cells through the editing
 * control and fill in a standard title with two categories. The tests then compare the grid, save,
 * json and xml results with what was typed.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace fest_result_output_settings.Tests
{
    /// <summary>
    /// Form1 as Program.Main starts it: shown, controls found by Name, buttons clicked.
    /// Its save data lives beside CXML.dll, so each test starts without savedata.xml and log.txt.
    /// </summary>
    public class FormTests : IDisposable
    {
        /// <summary>
        /// Files are located next to the CXML assembly; the xml test expects textBox_xml_path to
        /// equal settings_xml built from this folder.
        /// </summary>
        static readonly string folder = Path.GetDirectoryName(typeof(CXML.CXML).Assembly.Location);
        static readonly string savedata = Path.Combine(folder, "savedata.xml");
        static readonly string settings_xml = Path.Combine(folder, "settings.xml");
        Form1 form;

        public FormTests()
        {
            // File.Delete does not throw when the file is absent, so this also works on a clean
            // folder.
            File.Delete(savedata);
            File.Delete(Path.Combine(folder, "log.txt"));
            File.Delete(settings_xml);
            form = start();
        }

        public void Dispose()
        {
            // form holds the latest instance, including one restarted inside a test, so that is
            // the one closed here before the files are deleted.
            form.Close();
            File.Delete(savedata);
            File.Delete(settings_xml);
        }

        static Form1 start()
        {
            // Show makes the form and its controls visible, which the Visible assertions and grid
            // editing rely on; DoEvents then handles pending window messages before the test goes
            // on.
            Form1 started = new Form1();
            started.Show();
            Application.DoEvents();
            return started;
        }

        static T find<T>(Form form, string name) where T : Control
        {
            // The search is recursive, so controls inside tab pages are found; [0] throws when no
            // control has that name.
            return (T)form.Controls.Find(name, true)[0];
        }

        string status { get { return find<Label>(form, "label_status").Text; } }

        void click(string name)
        {
            find<Button>(form, "button_" + name).PerformClick();
        }

        void open_page(string name)
        {
            // Clicks next until the page label starts with the name and a space; pages wrap, so
            // any existing page is reached within two clicks, but a name that no page has never
            // ends the loop.
            while (find<Label>(form, "label_page").Text.StartsWith(name + " ") == false)
            {
                click("next");
            }
        }

        DataGridView grid { get { return find<DataGridView>(form, "dataGridView_category"); } }

        /// <summary>
        /// Types text into a cell as a user would and leaves it; false when the cell refused it.
        /// </summary>
        bool type_cell(int row, string column, string text)
        {
            // Making the cell current and calling BeginEdit creates EditingControl; EndEdit parses
            // the text through the column's ValueType and returns false when DataError cancels the
            // commit, leaving the cell in edit mode.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(false);
            grid.EditingControl.Text = text;
            return grid.EndEdit();
        }

        /// <summary>
        /// A title and two categories typed into the form.
        /// </summary>
        void fill_form()
        {
            find<TextBox>(form, "textBox_title").Text = "文化祭";
            // The grid lives on the category page, so that page is opened before rows are added.
            open_page("category");
            click("add");
            click("add");
            // Row 0 gets a name, decimal_places 1, team_1_num 12.5 and team_1_add_score 3; row 1
            // gets a name and team_3_num 7.25; every other cell keeps the default that add_row put
            // there.
            type_cell(0, "category_name", "合唱");
            type_cell(0, "decimal_places", "1");
            type_cell(0, "team_1_num", "12.5");
            type_cell(0, "team_1_add_score", "3");
            type_cell(1, "category_name", "劇");
            type_cell(1, "team_3_num", "7.25");
        }

        [Fact]
        public void Start_without_save_is_empty_and_creates_log()
        {
            // With no savedata.xml the title stays empty and no rows are added, yet log.txt is
            // expected to exist after start.
            Assert.Equal("", find<TextBox>(form, "textBox_title").Text);
            Assert.Equal(0, grid.Rows.Count);
            Assert.True(File.Exists(Path.Combine(folder, "log.txt")));
        }

        [Fact]
        public void Pages_wrap_both_ways()
        {
            Label page = find<Label>(form, "label_page");
            // Labels use the page's name, not its tab text, followed by two spaces and the count.
            Assert.Equal("title  1 / 3", page.Text);
            Assert.True(find<TextBox>(form, "textBox_title").Visible);
            // Back from page 1 wraps to page 3, and next twice from page 3 goes through page 1 to
            // page 2; only the shown page's controls are visible.
            click("back");
            Assert.Equal("output  3 / 3", page.Text);
            Assert.True(find<Button>(form, "button_save").Visible);
            Assert.False(find<TextBox>(form, "textBox_title").Visible);
            click("next");
            click("next");
            Assert.Equal("category  2 / 3", page.Text);
            Assert.True(grid.Visible);
        }

        [Fact]
        public void Grid_has_a_column_for_each_field_and_refuses_non_numbers()
        {
            FieldInfo[] fields = typeof(CXML.CXML.XMLSaveList.CategoryClass).GetFields();
            // Column order comes from GetFields, so this pins the order that the grid and every
            // copy loop depend on.
            Assert.Equal(Array.ConvertAll(fields, field => field.Name), new[] {
                "category_name", "decimal_places", "unit", "rank_1_add_score", "rank_2_add_score", "rank_3_add_score",
                "team_1_num", "team_2_num", "team_3_num", "team_1_add_score", "team_2_add_score", "team_3_add_score" });
            for (int i = 0; i < fields.Length; i++)
            {
                Assert.Equal(fields[i].Name, grid.Columns[i].Name);
            }

            open_page("category");
            click("add");
            click("add");
            // Two adds and then a delete of the current row leave one row.
            click("delete");
            Assert.Equal(1, grid.Rows.Count);

            // 1.5 fails for an int column and abc for a double one; each refusal leaves the cell
            // in edit mode, so CancelEdit is needed before the next cell is typed into.
            Assert.False(type_cell(0, "decimal_places", "1.5"));
            Assert.Contains("整数", status);
            grid.CancelEdit();
            Assert.False(type_cell(0, "team_1_num", "abc"));
            Assert.Contains("数値", status);
            grid.CancelEdit();
            Assert.True(type_cell(0, "team_1_num", "2.5"));
            Assert.Equal(2.5, grid.Rows[0].Cells["team_1_num"].Value);
            // decimal_places was never typed but holds 0, the int default from add_row; the form
            // is still open after both refusals.
            Assert.Equal(0, grid.Rows[0].Cells["decimal_places"].Value);
            Assert.True(form.Visible);
        }

        [Fact]
        public void Saved_title_and_categories_come_back_at_next_start()
        {
            fill_form();
            open_page("output");
            click("save");
            Assert.Equal("保存しました。", status);
            // Starting a new form makes it load savedata.xml, and the cells come back typed, as
            // int 1 and double 12.5.
            form.Close();

            form = start();
            Assert.Equal("文化祭", find<TextBox>(form, "textBox_title").Text);
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal("合唱", grid.Rows[0].Cells["category_name"].Value);
            Assert.Equal(1, grid.Rows[0].Cells["decimal_places"].Value);
            Assert.Equal(12.5, grid.Rows[0].Cells["team_1_num"].Value);
            Assert.Equal(3, grid.Rows[0].Cells["team_1_add_score"].Value);
            Assert.Equal(7.25, grid.Rows[1].Cells["team_3_num"].Value);
        }

        [Fact]
        public void Settings_json_in_the_current_folder_has_the_categories_typed()
        {
            string previous = Environment.CurrentDirectory;
            // settings.json goes to the current directory, so the test moves that to the temp
            // folder and restores it in finally.
            Environment.CurrentDirectory = Path.GetTempPath();
            try
            {
                fill_form();
                open_page("output");
                click("json");
                // Two clicks and then exactly two category_name keys show that the list is cleared
                // before each export rather than appended to.
                click("json");
                Assert.Equal(Path.Combine(Path.GetTempPath(), "settings.json") + " を出力しました。", status);
                string json = File.ReadAllText(Path.Combine(Path.GetTempPath(), "settings.json"));
                Assert.Equal(2, json.Split(new[] { "\"category_name\"" }, StringSplitOptions.None).Length - 1);
                // The json is indented, with the first category's name on its own line six spaces
                // in.
                Assert.Contains("\n      \"category_name\": \"合唱\",", json);
                Assert.Contains("\"team_1_num\": 12.5,", json);
                Assert.Contains("\"team_1_add_score\": 3,", json);
                Assert.Contains("\"category_name\": \"劇\",", json);
                Assert.Contains("\"team_3_num\": 7.25,", json);
            }
            finally
            {
                // Deleted by relative name before the directory is restored, so the file removed
                // is the one in the temp folder.
                File.Delete("settings.json");
                Environment.CurrentDirectory = previous;
            }
        }

        static XML.Settings.settings read_settings_xml(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open))
            {
                // XmlSerializer reads the file back into the settings model, so its fields can be
                // compared directly.
                return (XML.Settings.settings)new XmlSerializer(typeof(XML.Settings.settings)).Deserialize(fs);
            }
        }

        [Fact]
        public void Settings_xml_has_the_title_and_categories_and_only_overwrite_needs_a_file()
        {
            fill_form();
            open_page("output");
            Assert.Equal(settings_xml, find<TextBox>(form, "textBox_xml_path").Text);
            CheckBox only_overwrite = find<CheckBox>(form, "checkBox_only_overwrite");

            // With overwrite-only ticked and no file, nothing is written; unticked, the file is
            // created, and ticked again it is overwritten because it now exists.
            only_overwrite.Checked = true;
            click("xml");
            Assert.Equal("上書きのみ: ファイルが存在しないため出力しませんでした。", status);
            Assert.False(File.Exists(settings_xml));

            only_overwrite.Checked = false;
            click("xml");
            only_overwrite.Checked = true;
            click("xml");
            Assert.Equal(settings_xml + " を出力しました。", status);
            XML.Settings.settings written = read_settings_xml(settings_xml);
            Assert.Equal("文化祭", written.title);
            Assert.Equal(2, written.category_list.Count);
            Assert.Equal("合唱", written.category_list[0].category_name);
            Assert.Equal(1, written.category_list[0].decimal_places);
            // team_1_num typed in the grid arrives as team_1_data_num in the xml.
            Assert.Equal(12.5, written.category_list[0].team_1_data_num);
            Assert.Equal(3, written.category_list[0].team_1_add_score);
            Assert.Equal(7.25, written.category_list[1].team_3_data_num);
        }

        [Fact]
        public void Default_settings_xml_needs_its_folder()
        {
            open_page("output");
            TextBox path = find<TextBox>(form, "textBox_xml_path");
            // A path inside a folder that does not exist makes the default export refuse.
            path.Text = Path.Combine(folder, "no_such_folder", "settings.xml");
            click("xml_default");
            Assert.Equal("フォルダが存在しないため出力しませんでした。", status);

            // The title typed here does not reach the default file, which is expected to have an
            // empty title and no categories.
            find<TextBox>(form, "textBox_title").Text = "文化祭";
            path.Text = settings_xml;
            click("xml_default");
            Assert.Equal("初期設定の " + settings_xml + " を出力しました。", status);
            XML.Settings.settings written = read_settings_xml(settings_xml);
            Assert.Equal("", written.title);
            Assert.Empty(written.category_list);
        }
    }
}
