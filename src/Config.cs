/*
 * Keeps the application's fixed names and limits as static fields and builds folder paths from
 * them. Each path property nests inside the one before it: the program folder, then a folder named
 * after the current language, then the model and master folders. Language, data folder, start time
 * and sheet limit are read from and written to the user settings. Changing Language therefore
 * moves every derived path, and setting changes persist only after SaveDefaultSettings runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace LoggingUnitUtility
{
    public class Config
    {
        public static String AppTitle = "Logging Unit Utility";

        // 機種列挙配置ディレクトリ名
        public static String ModelDirName = "Models";

        //機種ファイル名
        public static String ModelFileName = "Model.dat";

        // ロギングアイテムファイル名
        public static String LoggingItemFileName = "LoggingItem.dat";

        // マスタディレクトリ名
        public static String MasterDirName = "Master";
        public static String MasterDirName_Monthly = "Monthly";
        public static String MasterDirName_Weekly = "Weekly";
        public static String MasterDirName_Daily = "Daily";
        public static String MasterDirName_Detailed_Min = "Detailed_Min";
        public static String MasterDirName_Detailed_Sec = "Detailed_Sec";

        // 設定ファイル名
        public static String SettingFileName = "set.csv";

        // 最大チャンネル数
        public static int MaxChannelCount = 7;

        // ロギングアイテム数の最大
        public static int MaxItemCount = 10;

        // 詳細 (1 秒) のロギングアイテムの最大数
        public static int MaxDetailItemCount_1Sec = 4;

        public static DateTime StartTime_MinDate = new DateTime(2013, 1, 1);
        public static DateTime StartTime_MaxDate = new DateTime(2099, 12, 31);

        // 項目なし時のグループ番号
        public static String NonItem_Group = "00";

        // 項目なし時のチャンネル番号
        public static String NonItem_Channel = "00";

        /// <summary>
        /// These are encoding names passed to Encoding.GetEncoding; LoggingDataFile.Read opens data
        /// files with the LoggingDataFile entry.
        /// </summary>
        public static class CodePageNames
        {
            // ロギングアイテムファイルのコードページ名
            public static String LoggingItemFile = "UTF-8";

            // 機種ファイルのコードページ名
            public static String ModelFile = "UTF-8";

            // 機種アイテムファイルのコードページ名
            public static String ModelItemFile = "UTF-8";

            // ロギングデータファイルのコードページ名
            public static String LoggingDataFile = "ASCII";

            // ロギングユニットの設定ファイルのコードページ名
            public static String LoggingSettingFile = "ASCII";
        }

        public static String ReportDefaultExt = ".xls";

        /// <summary>
        /// GetLoggingIdFromDirPath clamps parsed IDs into the range 1 to this value.
        /// </summary>
        public static int MaxLoggingID = 255;

        private Config()
        {
        }

        public static String AppDirPath
        {
            get { return Application.StartupPath; }
        }

        /// <summary>
        /// Each language gets its own tree of model and master files under the program folder; the
        /// tree is chosen by the Language setting read at the moment of the call.
        /// </summary>
        public static String LangDirPath
        {
            get { return Path.Combine(Config.AppDirPath, Config.Language); }
        }

        public static String ModelDirPath
        {
            get { return Path.Combine(Config.LangDirPath, Config.ModelDirName); }
        }
        public static String ModelFilePath
        {
            get { return Path.Combine(Config.ModelDirPath, Config.ModelFileName); }
        }

        public static String LoggingItemFilePath
        {
            get { return Path.Combine(Config.ModelDirPath, Config.LoggingItemFileName); }
        }

        public static String MasterDirPath
        {
            get { return Path.Combine(Config.LangDirPath, Config.MasterDirName); }
        }

        /// <summary>
        /// For example, Weekly resolves to LangDirPath\Master\Weekly, with the last part taken from
        /// GetReportDirName.
        /// </summary>
        public static String GetMasterDirPathByReportType(ReportTypeEnum type)
        {
            return Path.Combine(Config.MasterDirPath, Config.GetReportDirName(type));
        }

        public static String GetReportDirName(ReportTypeEnum type)
        {
            String reportDirName = String.Empty;
            switch (type)
            {
                case ReportTypeEnum.Monthly:
                    reportDirName = Config.MasterDirName_Monthly;
                    break;
                case ReportTypeEnum.Weekly:
                    reportDirName = Config.MasterDirName_Weekly;
                    break;
                case ReportTypeEnum.Daily:
                    reportDirName = Config.MasterDirName_Daily;
                    break;
                case ReportTypeEnum.Detailed_Min:
                    reportDirName = Config.MasterDirName_Detailed_Min;
                    break;
                case ReportTypeEnum.Detailed_Sec:
                    reportDirName = Config.MasterDirName_Detailed_Sec;
                    break;
            }
            return reportDirName;
        }

        /// <summary>
        /// The ID is padded to three digits, so 7 gives LOG007 and 123 gives LOG123;
        /// GetLoggingIdFromDirPath reads such names back.
        /// </summary>
        public static String GetLoggingIdDirName(int loggingId)
        {
            return String.Format("LOG{0:000}", loggingId);
        }

        // ロギング ID を含む名前の入ったパスから、ロギング ID を取得する。
        public static int GetLoggingIdFromDirPath(String loggingIdDirPath)
        {
            // Takes the last path segment, upper-cases it and removes every LOG before parsing, so
            // a folder named log012 yields 12. A name that does not parse gives 1. The result is
            // clamped to 1..MaxLoggingID, so LOG300 gives 255 and LOG000 gives 1.
            int loggingId;
            String fileName = Path.GetFileName(loggingIdDirPath);
            String loggingIdName = fileName.ToUpper().Replace("LOG", String.Empty);
            if(Int32.TryParse(loggingIdName, out loggingId) == false)
            {
                loggingId = 1;
            }
            if(loggingId > Config.MaxLoggingID)
            {
                loggingId = Config.MaxLoggingID;
            }
            else if(loggingId < 1)
            {
                loggingId = 1;
            }
            return loggingId;
        }

        // シートの最大数
        public static int MaxSheets
        {
            get
            {
                // A saved value outside 1 to 255 is replaced by 31, so callers always get a value
                // inside that range.
                int maxSheets = Properties.Settings.Default.MaxSheets;
                if (maxSheets < 1 || maxSheets > 255)
                {
                    maxSheets = 31;
                }
                return maxSheets;
            }
        }

        // 言語一覧
        public static List<String> LanguageList
        {
            get
            {
                String languageList = Properties.Settings.Default.LanguageList;
                // Splitting on single spaces leaves empty pieces where spaces repeat; those are
                // dropped, so "a  b" yields two entries.
                String[] splitLanguageList = languageList.Split(new char[] { ' ' });
                List<String> langList = new List<string>();
                foreach(var lang in splitLanguageList)
                {
                    if(!String.IsNullOrEmpty(lang))
                    {
                        langList.Add(lang);
                    }
                }
                return langList;
            }
        }

        // 言語
        public static String Language
        {
            get
            {
                return Properties.Settings.Default.Language;
            }
            set
            {
                Properties.Settings.Default.Language = value;
            }
        }

        public static String Default_DataDirPath
        {
            get
            {
                return Properties.Settings.Default.DataDirPath;
            }
            set
            {
                Properties.Settings.Default.DataDirPath = value;
            }
        }

        public static DateTime Default_StartTime
        {
            get
            {
                // Any exception while reading the setting is turned into DateTime.MinValue, which
                // callers receive instead of a failure.
                try
                {
                    return Properties.Settings.Default.StartTime;
                }
                catch
                {
                    return DateTime.MinValue;
                }
            }
            set
            {
                Properties.Settings.Default.StartTime = value;
            }
        }

        public static void SaveDefaultSettings()
        {
            // Changes made through the Language, DataDirPath and StartTime setters stay in memory
            // until this Save writes them to the user settings store.
            Properties.Settings.Default.Save();
        }

        // アプリケーション設定データをアップグレードする。
        public static void UpgradeSettings()
        {
            // Upgrade runs only while Language is still empty; once a language is stored, later
            // calls leave the settings untouched.
            if(String.IsNullOrEmpty(Config.Language))
            {
                Properties.Settings.Default.Upgrade();
            }
        }
    }
}
