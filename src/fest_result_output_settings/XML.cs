/*
 * Writes settings objects to XML files. The outer class keeps a static counter whose getcount
 * returns "1", "2" and so on across successive calls from any caller. Its nested Settings holds
 * two instances: settings_data, which callers fill and write with outputxml_settings, and a
 * private default_settings_data that nothing here changes, so outputxml_settings_default writes an
 * empty title and an empty category list.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace fest_result_output_settings
{
    public class XML
    {
        static int count = 0;

        static string getcount()
        {
            // The counter is incremented before it is read, so the first call returns "1".
            count++;
            return count.ToString();
        }

        /// <summary>
        /// settings.xmlの設定内容を保持
        /// </summary>
        public class Settings
        {
            /// <summary>
            /// XML出力
            /// </summary>
            /// <param name="filepath">出力先ファイルパス(拡張子含む)</param>
            /// <param name="is_only_overwrite">上書きのみ可能(trueで出力先のファイルが存在しない場合は出力しない)</param>
            public bool outputxml_settings(string filepath, bool is_only_overwrite)
            {
                // In overwrite-only mode nothing is written when the target is missing. Otherwise
                // FileMode.Create creates or truncates the file, and a missing folder throws
                // instead of returning false.
                if (is_only_overwrite == true && File.Exists(filepath) == false)
                {
                    return false;
                }

                // The root element is named after the settings type. Fields serialize under their
                // own names, which differ from CXML's save format (team_1_data_num, double add
                // scores, no rank scores).
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(settings));
                using (FileStream fs = new FileStream(filepath, FileMode.Create))
                {
                    //シリアル化し、XMLファイルに保存する
                    serializer.Serialize(fs, settings_data);
                    //ファイルを閉じる
                    fs.Close();
                }

                return true;
            }

            
            public bool outputxml_settings_default(string filepath)
            {
                // Only the folder is checked, not the file (a plain file name means the current
                // folder); a missing folder returns false instead of throwing, and an existing file
                // is overwritten.
                if (Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(filepath))) == false)
                {
                    return false;
                }

                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(settings));
                using (FileStream fs = new FileStream(filepath, FileMode.Create))
                {
                    //シリアル化し、XMLファイルに保存する
                    serializer.Serialize(fs, default_settings_data);
                    //ファイルを閉じる
                    fs.Close();
                }

                // Gets here only after writing; serialization or access errors propagate.
                return true;
            }







            //==============================================================================================================
            //以下出力するxmlのクラス

            public settings settings_data = new settings();
            private settings default_settings_data = new settings();

            /// <summary>
            /// settings.xmlのクラス
            /// </summary>
            public class settings
            {
                public string title = "";           //コンテンツタイトル

                public List<CategoryClass> category_list = new List<CategoryClass>();   //カテゴリ一覧



                /// <summary>
                /// カテゴリを管理するクラス
                /// </summary>
                public class CategoryClass
                {
                    //カテゴリ名
                    public string category_name = "";

                    //小数点以下何桁まで表示するか
                    public int decimal_places = 0;

                    //単位
                    public string unit = "";

                    //大会成績の数値
                    public double team_1_data_num = 0;
                    //大会成績の数値
                    public double team_2_data_num = 0;
                    //大会成績の数値
                    public double team_3_data_num = 0;
                    //大会成績による加点
                    public double team_1_add_score = 0;
                    //大会成績による加点
                    public double team_2_add_score = 0;
                    //大会成績による加点
                    public double team_3_add_score = 0;
                }
            }
        }
    }

















}
