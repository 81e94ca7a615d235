/*
 * Loads and saves one XMLSaveList as an XML file at folder\name.extension. Failures and version
 * changes are logged through CLog to log.txt in the same folder. The constructors set the path
 * parts, reset Data to an empty XMLSaveList, then create the CLog, which writes log.txt and its
 * folder if missing. FileInput replaces Data from disk. FileOutput first stamps Data.version
 * through different_version, then writes. Both return false instead of throwing; a missing file
 * makes FileInput return false without logging.
 */
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Collections.Generic;

using CLog;
using System.Reflection;

namespace CXML
{
    /// <summary>
    /// XMLファイル入出力クラス
    /// </summary>
    public class CXML
    {
        //バージョン
        private string software_version = "1.0.0";
        public string VersionStr
        {
            get { return software_version; }
        }

        private XMLSaveList default_data = new XMLSaveList();
        public XMLSaveList DefaultData
        {
            get { return default_data; }
        }

        /// <summary>
        /// FileOutput serializes whatever instance is here, including one a caller set from
        /// outside.
        /// </summary>
        private XMLSaveList data;
        public XMLSaveList Data
        {
            get { return data; }
            set { data = value; }
        }


        //セーブデータ保存先フォルダパスの指定
        private string savedata_folderpath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        public string SaveDataFolderPath
        {
            get { return savedata_folderpath; }
            set { savedata_folderpath = value; }
        }
        //セーブデータ名
        private string savedata_name = "savedata";  //ファイルパスに使う予定なので全小文字
        public string SaveDataName { get { return savedata_name; } set { savedata_name = value; } }
        //セーブデータの拡張子
        private string savedata_extension = "xml";
        public string SaveDataExtension { get { return savedata_extension; } set { savedata_extension = value; } }

        //ログ
        private CLog.CLog _log;
        public CLog.CLog Log {  get { return _log; } }

        //ログ用等で使うsb
        StringBuilder sb = new StringBuilder();

        /// <summary>
        /// セーブデータの保存フォルダを指定しないと、ソフトの位置に保存される。
        /// </summary>
        public CXML()
        {
            init(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),"savedata","xml");
        }

        //セーブデータ保存名を指定して生成するとき
        public CXML(string _SaveDataFolderPath,string _SaveDataName="savedata",string _SaveDataExtension="xml")
        {
            init(_SaveDataFolderPath, _SaveDataName,_SaveDataExtension);
        }

        //コンストラクタの共通するとこ
        private void init(string _SaveDataFolderPath, string _SaveDataName, string _SaveDataExtension)
        {
            SaveDataFolderPath = _SaveDataFolderPath;
            SaveDataName = _SaveDataName;
            SaveDataExtension = _SaveDataExtension;
            data_init();

            // The log goes in the save folder under a fixed name. CLog creates the folder when it
            // writes its first entry, so constructing CXML can create the save folder on disk.
            _log = new CLog.CLog(software_version, _SaveDataFolderPath, "log.txt");
        }

        //dataを空にリセット
        private void data_init()
        {
            data = new XMLSaveList();
        }

        public bool FileInput()
        {
            // The path is rebuilt on each call, so changing the folder or name properties after
            // construction moves loads and saves but not the log.
            string savedata_path = SaveDataFolderPath + @"\" + SaveDataName + "." + SaveDataExtension;

            try
            {
                if (File.Exists(savedata_path) == false)
                {
                    return false;
                }

                XmlSerializer serializer = new XmlSerializer(typeof(XMLSaveList));
                using (FileStream fs = new FileStream(savedata_path, FileMode.Open))
                {
                    // Data is assigned only after Deserialize returns, so a malformed file leaves
                    // the previous Data in place.
                    Data = (XMLSaveList)serializer.Deserialize(fs);
                    fs.Close();
                }
            }
            catch (System.Exception e)
            {
                sb.Clear();
                sb.AppendLine("XMLの読み込みに失敗しました。");
                sb.AppendLine(string.Format("読み込み先: {0}", savedata_path));
                sb.AppendLine(e.ToString());

                // The log gets the full exception text; the console gets only the short message
                // and path.
                _log.add_log(sb.ToString());

                System.Console.WriteLine("XMLの読み込みに失敗しました。");
                System.Console.WriteLine(string.Format("読み込み先: {0}", savedata_path));
                return false;
            }
            return true;
        }

        public bool FileOutput()
        {
            string savedata_path = SaveDataFolderPath + @"\" + SaveDataName + "." + SaveDataExtension;

            // Runs before the try and before the folder check, so Data.version changes in memory
            // even if the write then fails.
            different_version(savedata_path);

            try
            {
                if (Directory.Exists(SaveDataFolderPath) == false)
                {
                    Directory.CreateDirectory(SaveDataFolderPath);
                }
                XmlSerializer serializer = new XmlSerializer(typeof(XMLSaveList));
                // FileMode.Create replaces an existing save file completely.
                using (FileStream fs = new FileStream(savedata_path, FileMode.Create))
                {
                    serializer.Serialize(fs, Data);
                    fs.Close();
                }


            }
            catch (System.Exception e)
            {
                sb.Clear();
                sb.AppendLine("XMLの書き込みに失敗しました。");
                sb.AppendLine(string.Format("書き込み先: {0}", savedata_path));
                sb.AppendLine(e.ToString());

                _log.add_log(sb.ToString());

                System.Console.WriteLine("XMLの書き込みに失敗しました。");
                System.Console.WriteLine(string.Format("書き込み先: {0}", savedata_path));
                return false;
            }
            return true;

        }




        /// <summary>
        /// セーブデータをシリアライズするクラス
        /// </summary>
        public class XMLSaveList
        {
            /// <summary>
            /// different_version compares this with software_version. A new list keeps "0.0.0"
            /// until FileOutput stamps it.
            /// </summary>
            public string version = "0.0.0";

            public string title = "";           //コンテンツタイトル

            /// <summary>
            /// XmlSerializer writes each public field as an element under its own name, so renaming
            /// a field changes the file format.
            /// </summary>
            public List<CategoryClass> category_list = new List<CategoryClass>();      //採点表

            /// <summary>
            /// カテゴリを管理するクラス
            /// </summary>
            public class CategoryClass
            {
                public string category_name = "";

                public int decimal_places;
                public string unit = "";
                

                public int rank_1_add_score;
                public int rank_2_add_score;
                public int rank_3_add_score;


                //大会成績の数値
                public double team_1_num;
                public double team_2_num;
                public double team_3_num;
                //大会成績による加点
                public int team_1_add_score;
                public int team_2_add_score;
                public int team_3_add_score;
            }
        }
        /// <summary>
        /// Checks the in-memory Data.version, not the file on disk. If FileInput loaded "0.9.0",
        /// saving logs 0.9.0 -&gt; 1.0.0. If the file exists but was never loaded, Data still has
        /// "0.0.0" and the log shows 0.0.0 -&gt; 1.0.0.
        /// </summary>
        private void different_version(string savedata_fullpath)
        {
            if (File.Exists(savedata_fullpath) == true)
            {
                if (Data.version != software_version)
                {
                    sb.Clear();
                    sb.AppendLine("バージョン変更 " + Data.version + " -> " + software_version);
                    _log.add_log(sb.ToString());

                    Data.version = software_version;
                }
            }
            else
            {
                // With no file yet, the version is set without a log entry.
                Data.version = software_version;
            }
        }



    }
}
