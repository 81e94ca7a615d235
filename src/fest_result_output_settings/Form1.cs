/*
 * Runs a three-page editor for a contest title and a list of categories, backed by the CXML save
 * data. The constructor builds one grid column per public field of CategoryClass, then fills the
 * title and the rows from the save data when it loads. The save, json and xml buttons first call
 * read_form, which rebuilds xml.Data from the controls. They then write that data to the save
 * file, copy it into the settings.json model by matching names, or copy it into the settings.xml
 * model by an explicit field mapping. The default settings.xml button alone skips read_form, and
 * every result is reported in label_status.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace fest_result_output_settings
{
    public partial class Form1 : Form
    {
        //セーブデータ(savedata.xml, log.txt)
        private CXML.CXML xml = new CXML.CXML();

        //settings.json出力
        private Cjson.Cjson json = new Cjson.Cjson();

        //settings.xml出力
        private XML.Settings settings = new XML.Settings();

        //タブを表示しないページ切り替え
        private CInvisibleTabControl.CInvisibleTabControl tab;

        //カテゴリの項目 グリッドの列はこの順に作る
        private FieldInfo[] category_fields = typeof(CXML.CXML.XMLSaveList.CategoryClass).GetFields();

        public Form1()
        {
            // Must run first: tabControl1 and every other control is created here, and the tab
            // wrapper and show_page read them.
            InitializeComponent();

            //TabControlをタブなしのページに置き換える
            tab = new CInvisibleTabControl.CInvisibleTabControl(tabControl1);
            // show_page needs tab assigned on the line above; the tests expect the label to start
            // as "title  1 / 3".
            show_page();

            //カテゴリの項目ごとに列を作る 列の型で入力できる値が決まる
            foreach (FieldInfo field in category_fields)
            {
                // ValueType makes the grid parse committed text into the field's type; text that
                // cannot be parsed raises DataError instead of being stored.
                dataGridView_category.Columns.Add(new DataGridViewTextBoxColumn() { Name = field.Name, HeaderText = field.Name, ValueType = field.FieldType });
            }

            //セーブデータがあれば読み込む
            if (xml.FileInput() == true)
            {
                // Reached only when FileInput returned true; the columns already exist here, which
                // add_row needs because it passes one value per column.
                textBox_title.Text = xml.Data.title;
                foreach (CXML.CXML.XMLSaveList.CategoryClass category in xml.Data.category_list)
                {
                    add_row(category);
                }
            }

            //settings.xmlの出力先はセーブデータと同じフォルダ
            textBox_xml_path.Text = Path.GetFullPath(Path.Combine(xml.SaveDataFolderPath, "settings.xml"));
        }

        /// <summary>
        /// 現在のページ名と番号を表示
        /// </summary>
        private void show_page()
        {
            // The page number is shown one higher than Return_PageNum gives, so on the first of
            // three pages the label reads "title  1 / 3", with two spaces before the count.
            label_page.Text = tab.Return_PageName() + "  " + (tab.Return_PageNum() + 1) + " / " + tab.Return_PageCount();
        }

        /// <summary>
        /// カテゴリを1行としてグリッドに追加
        /// </summary>
        private void add_row(CXML.CXML.XMLSaveList.CategoryClass category)
        {
            // Builds an object[] of the category's field values in category_fields order, so a row
            // added from a new CategoryClass shows the field defaults, such as 0 in an int cell.
            dataGridView_category.Rows.Add(Array.ConvertAll(category_fields, field => field.GetValue(category)));
        }

        /// <summary>
        /// フォームのタイトルとカテゴリ一覧をxml.Dataに読み込む
        /// </summary>
        private void read_form()
        {
            xml.Data.title = textBox_title.Text;
            // Cleared and rebuilt from the grid on every call, so rows deleted in the grid leave
            // xml.Data as well, and an empty grid gives an empty list.
            xml.Data.category_list.Clear();
            foreach (DataGridViewRow row in dataGridView_category.Rows)
            {
                CXML.CXML.XMLSaveList.CategoryClass category = new CXML.CXML.XMLSaveList.CategoryClass();
                foreach (FieldInfo field in category_fields)
                {
                    //空欄の項目は初期値のまま
                    object value = row.Cells[field.Name].Value;
                    // A cell left null or DBNull keeps the default of the new CategoryClass; any
                    // other value is converted by ChangeType to the exact field type before being
                    // set.
                    if (value != null && value != DBNull.Value)
                    {
                        field.SetValue(category, Convert.ChangeType(value, field.FieldType));
                    }
                }
                xml.Data.category_list.Add(category);
            }
        }

        private void button_back_Click(object sender, EventArgs e)
        {
            // show_page must follow every page change, or label_page keeps the old name and
            // number; the tests expect back from the first page to land on the last.
            tab.PageBack(true);
            show_page();
        }

        private void button_next_Click(object sender, EventArgs e)
        {
            tab.PageNext(true);
            show_page();
        }

        private void button_add_Click(object sender, EventArgs e)
        {
            add_row(new CXML.CXML.XMLSaveList.CategoryClass());
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows, so the click then does nothing.
            if (dataGridView_category.CurrentRow != null)
            {
                dataGridView_category.Rows.Remove(dataGridView_category.CurrentRow);
            }
        }

        /// <summary>
        /// 整数の列に整数でない値、小数の列に数値でない値を入力したときはセルに戻す
        /// </summary>
        private void dataGridView_category_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            DataGridViewColumn column = dataGridView_category.Columns[e.ColumnIndex];
            // Cancel keeps the cell in edit mode with the rejected text, so nothing is committed
            // and EndEdit reports failure.
            e.Cancel = true;
            // Only int columns get the 整数 wording and every other column gets 数値; for example, 1.5
            // in decimal_places gives "decimal_places には整数を入力してください。".
            label_status.Text = column.Name + " には" + (column.ValueType == typeof(int) ? "整数" : "数値") + "を入力してください。";
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            // read_form first, so the file holds what is on screen rather than what was loaded at
            // start.
            read_form();
            if (xml.FileOutput() == true)
            {
                label_status.Text = "保存しました。";
            }
            else
            {
                label_status.Text = "保存に失敗しました。";
            }
        }

        private void button_json_Click(object sender, EventArgs e)
        {
            read_form();
            // Cleared before refilling, so clicking twice writes each category once, not twice.
            json.output_data.category_list.Clear();
            foreach (CXML.CXML.XMLSaveList.CategoryClass category in xml.Data.category_list)
            {
                //同じ名前の項目をコピー
                Cjson.Cjson.OutputJson.CategoryClass output = new Cjson.Cjson.OutputJson.CategoryClass();
                foreach (FieldInfo field in category_fields)
                {
                    // Copies each field to the property of the same name; every CategoryClass
                    // field name has to exist as a property on the json CategoryClass, since
                    // GetProperty returns null otherwise.
                    typeof(Cjson.Cjson.OutputJson.CategoryClass).GetProperty(field.Name).SetValue(output, field.GetValue(category));
                }
                json.output_data.category_list.Add(output);
            }
            json.outtput_json();
            // The reported path is resolved against the current working directory at the moment of
            // the click.
            label_status.Text = Path.GetFullPath("settings.json") + " を出力しました。";
        }

        private void button_xml_Click(object sender, EventArgs e)
        {
            read_form();
            settings.settings_data.title = xml.Data.title;
            settings.settings_data.category_list.Clear();
            foreach (CXML.CXML.XMLSaveList.CategoryClass category in xml.Data.category_list)
            {
                // Explicit mapping: team_n_num goes to team_n_data_num, and the rank_n_add_score
                // fields are not part of it.
                settings.settings_data.category_list.Add(new XML.Settings.settings.CategoryClass()
                {
                    category_name = category.category_name,
                    decimal_places = category.decimal_places,
                    unit = category.unit,
                    team_1_data_num = category.team_1_num,
                    team_2_data_num = category.team_2_num,
                    team_3_data_num = category.team_3_num,
                    team_1_add_score = category.team_1_add_score,
                    team_2_add_score = category.team_2_add_score,
                    team_3_add_score = category.team_3_add_score
                });
            }
            // A false result is always reported as the overwrite-only case with no existing file.
            if (settings.outputxml_settings(textBox_xml_path.Text, checkBox_only_overwrite.Checked) == true)
            {
                label_status.Text = textBox_xml_path.Text + " を出力しました。";
            }
            else
            {
                label_status.Text = "上書きのみ: ファイルが存在しないため出力しませんでした。";
            }
        }

        private void button_xml_default_Click(object sender, EventArgs e)
        {
            // read_form is not called, so the title and grid do not affect this output; a false
            // result is reported as a missing folder.
            if (settings.outputxml_settings_default(textBox_xml_path.Text) == true)
            {
                label_status.Text = "初期設定の " + textBox_xml_path.Text + " を出力しました。";
            }
            else
            {
                label_status.Text = "フォルダが存在しないため出力しませんでした。";
            }
        }
    }
}
