/*
 * Writes the category settings in output_data to settings.json as indented JSON. OutputJson and
 * its CategoryClass carry the same category fields as the XML save data, but as properties, which
 * System.Text.Json serializes by default. The keys are the property names unchanged.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Unicode;

using CLog;

namespace Cjson
{
    /// <summary>
    /// settings.jsonを出力するクラス
    /// </summary>
    public class Cjson
    {
        /// <summary>
        /// settings.jsonに記入する内容
        /// </summary>
        public OutputJson output_data = new OutputJson();




        public class OutputJson
        {
            //一般設定
            public List<CategoryClass> category_list { get; set; } = new List<CategoryClass>();

            public class CategoryClass
            {
                public string category_name { get; set; } = "";

                public int decimal_places { get; set; }
                public string unit { get; set; } = "";

                public int rank_1_add_score { get; set; }
                public int rank_2_add_score { get; set; }
                public int rank_3_add_score { get; set; }

                //大会成績の数値
                public double team_1_num { get; set; }
                public double team_2_num { get; set; }
                public double team_3_num { get; set; }
                //大会成績による加点
                public int team_1_add_score { get; set; }
                public int team_2_add_score { get; set; }
                public int team_3_add_score { get; set; }
            }
           
        }

        






        public bool outtput_json()
        {

            JsonSerializerOptions option = new JsonSerializerOptions()
            {
                Encoder = JavaScriptEncoder.Create(UnicodeRanges.All),
                // インデントして出力する
                WriteIndented = true
            };

            string outputdata = System.Text.Json.JsonSerializer.Serialize(output_data, option);

            // The name is relative, so the file goes to the current working directory and replaces
            // any existing one. Encoding.UTF8 makes the writer emit a byte-order mark.
            using (var fs = System.IO.File.Create("settings.json"))
            using (var sw = new System.IO.StreamWriter(fs, Encoding.UTF8))
            {
                sw.WriteLine(outputdata);
            }

            // Any return value is true; serialization and I/O errors propagate as exceptions.
            return true;
        }








    }
}
