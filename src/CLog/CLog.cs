/*
 * Appends timestamped, version-tagged entries to a UTF-8 text log. Both constructors go through
 * init, which sets the version, folder and file name, and writes a first entry if the file is
 * missing. After that, add_log appends entries. write_log does all the writing: it opens and
 * closes the file on every call and shows failures in a message box instead of throwing.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace CLog
{
    /// <summary>
    /// ログファイルの作成・出力 クラス
    /// </summary>
    public class CLog
    {
        private string software_version;

        //セーブデータ保存先ファイルパスの指定
        private string savedata_folderpath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        private string savedata_filename = "log.txt";   //ファイルパスに使う予定なので全小文字

        public string SaveDataFilePath
        {
            // Joined with a backslash, the Windows separator. In both constructors, init replaces
            // the field initializers' values.
            get { return savedata_folderpath + @"\" + savedata_filename; }
        }

        /// <summary>
        /// ソフトの場所にlog.txtを使う。なければ新規作成する。
        /// </summary>
        public CLog(string _software_version)
        {
            init(_software_version,Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),"log.txt");
        }

        public CLog(string _software_version,string _SaveDataFolderPath,string _SaveDataFileName)
        {
            init(_software_version, _SaveDataFolderPath, _SaveDataFileName);
        }

        public void init(string _software_version,string _SaveDataFolderPath, string _SaveDataName)
        {
            software_version = _software_version;
            savedata_folderpath = _SaveDataFolderPath;
            savedata_filename = _SaveDataName;

            if (File.Exists(SaveDataFilePath) == false)
            {
                create_logfile();
            }
        }

        /// <summary>
        /// ログファイルを新規作成する。
        /// </summary>
        public bool create_logfile()
        {
            // append false creates or truncates the file, so calling this on an existing log
            // leaves only this one entry.
            return write_log("logファイル作成", false);
        }

        /// <summary>
        /// ログを追記する
        /// </summary>
        public bool add_log(string content)
        {
            return write_log(content, true);
        }

        private bool write_log(string content, bool append)
        {
            try
            {
                // In a custom format, '/' becomes the current culture's date separator, so the
                // stamp can differ between locales.
                string date = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

                // The folder may not exist yet, e.g. a save folder that CXML makes only on save.
                if (Directory.Exists(savedata_folderpath) == false)
                {
                    Directory.CreateDirectory(savedata_folderpath);
                }

                //ログに日時とともに記入する
                using (StreamWriter sw = new StreamWriter(SaveDataFilePath, append, new UTF8Encoding(false)))
                {
                    // Each entry has a date line, a version line, then the content.
                    // UTF8Encoding(false) writes no byte-order mark.
                    sw.WriteLine("date: \t" + date);
                    sw.WriteLine("version: \t" + software_version);
                    // Only Environment.NewLine counts here. Content "a\nb" without that sequence
                    // still takes the tab form.
                    if (content.Contains(Environment.NewLine))
                    {
                        //contentに改行コードが含まれていたら改行
                        sw.Write("content: \r\n" + content);
                    }
                    else
                    {
                        sw.Write("content: \t" + content);
                    }
                    // Ends the content line and leaves an empty line before the next entry's date
                    // line.
                    sw.Write("\n\n");
                }
            }
            catch (Exception e)
            {
                // Any failure, such as creating the folder or opening the file, is shown to the
                // user and becomes false.
                MessageBox.Show(e.ToString());
                return false;
            }
            return true;
        }








    }
}
