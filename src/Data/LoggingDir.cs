/*
 * Finds the newest data file for each logging interval under one logging directory and turns the
 * date held in its name and parent folder into a DateTime. The constructor runs
 * SearchLatestDataFiles at once. That scan covers the 1DAY, 1HOUR, minute-interval and 1SEC
 * subfolders and stores one path per interval in the private fields. The GetLatestFileDate_*
 * methods and IsDataFileExist read only those stored paths, so files written later are seen only
 * after SearchLatestDataFiles is called again. Each search sorts names in descending order and
 * keeps the first one whose digits form a real date through ConvertDate_yymm or
 * ConvertDate_yymmdd, which read two-digit years as 20yy.
 */
using System;
using System.IO;
using System.Globalization;
using System.Linq;

namespace LoggingUnitUtility.Data
{
    /// <summary>
    /// 計測ログデータのディレクトリ情報
    /// </summary>
    public class LoggingDir
    {
        /// <summary>
        /// Root folder given to the constructor; every search combines it with a fixed subfolder
        /// name.
        /// </summary>
        private string _dirPath;
        /// <summary>
        /// Cached result of the last search for each interval; an empty string means no valid file
        /// was found, and every getter returns null in that case.
        /// </summary>
        private string _latestFilePath_1Day;
        private string _latestFilePath_1Hour;
        private string _latestFilePath_30Min;
        private string _latestFilePath_15Min;
        private string _latestFilePath_10Min;
        private string _latestFilePath_5Min;
        private string _latestFilePath_1Min;
        private string _latestFilePath_1Sec;

        #region パブリック プロパティ
        /// <summary>
        /// ディレクトリパス
        /// </summary>
        public string DirPath { get { return _dirPath; } }

        /// <summary>
        /// ディレクトリ名
        /// </summary>
        public string DirName
        {
            get
            {
                // A null or empty root gives an empty name instead of calling Path.GetFileName.
                if (string.IsNullOrEmpty(_dirPath)) { return string.Empty; }
                return Path.GetFileName(_dirPath);
            }
        }
        #endregion
        #region パブリック メソッド
        /// <summary>
        /// 最新ファイルの日付(日次データ)を取得
        /// </summary>
        /// <returns>日付、取得できなかった場合はNULL</returns>
        public DateTime? GetLatestFileDate_1Day()
        {
            string filePath = _latestFilePath_1Day;
            if (string.IsNullOrEmpty(filePath)) { return null; }
            string fileName = Path.GetFileName(filePath);
            // Daily names are D followed by yymm, so characters 1 to 4 are taken; for example
            // D2403.csv gives 2403, which becomes 2024-03-01.
            string yymm = fileName.Substring(1, 4);
            return ConvertDate_yymm(yymm);
        }

        /// <summary>
        /// 最新ファイルの日付(時間データ)を取得
        /// </summary>
        /// <returns>日付、取得できなかった場合はNULL</returns>
        public DateTime? GetLatestFileDate_1Hour()
        {
            string filePath = _latestFilePath_1Hour;
            if (string.IsNullOrEmpty(filePath)) { return null; }
            string fileName = Path.GetFileName(filePath);
            // Hourly names are H followed by yymmdd; for example H240315.csv gives 240315, which
            // becomes 2024-03-15.
            string yymmdd = fileName.Substring(1, 6);
            return ConvertDate_yymmdd(yymmdd);
        }

        /// <summary>
        /// 最新ファイルの日付(詳細分データ)を取得
        /// </summary>
        /// <param name="cycle">周期</param>
        /// <returns>日付、取得できなかった場合はNULL</returns>
        public DateTime? GetLatestFileDate_Detail_Min(LoggingSettingData.LoggingCycleEnum cycle)
        {
            string filePath = string.Empty;
            // Any cycle not listed here, such as _1Sec, leaves the path empty, so the method
            // returns null.
            switch (cycle)
            {
                case LoggingSettingData.LoggingCycleEnum._30Min: filePath = this._latestFilePath_30Min; break;
                case LoggingSettingData.LoggingCycleEnum._15Min: filePath = this._latestFilePath_15Min; break;
                case LoggingSettingData.LoggingCycleEnum._10Min: filePath = this._latestFilePath_10Min; break;
                case LoggingSettingData.LoggingCycleEnum._5Min: filePath = this._latestFilePath_5Min; break;
                case LoggingSettingData.LoggingCycleEnum._1Min: filePath = this._latestFilePath_1Min; break;
            }
            if (string.IsNullOrEmpty(filePath)) { return null; }
            string fileName = Path.GetFileName(filePath);
            // Removing the file name and its separator leaves the parent folder path, and its last
            // segment is the yymm folder name.
            string dirName = Path.GetFileName(
                filePath.Substring(0, filePath.Length - fileName.Length - 1));
            // The folder supplies yymm and the two characters after the three-character prefix
            // supply the day; for example folder 2403 with file 30M15.csv gives 240315.
            string ymd = dirName + fileName.Substring(3, 2);
            return ConvertDate_yymmdd(ymd);
        }

        /// <summary>
        /// 最新ファイルの日付(詳細秒データ)を取得
        /// </summary>
        /// <returns>日付、取得できなかった場合はNULL</returns>
        public DateTime? GetLatestFileDate_Detail_Sec()
        {
            string filePath = _latestFilePath_1Sec;
            if (string.IsNullOrEmpty(filePath)) { return null; }
            string fileName = Path.GetFileName(filePath);
            // Second-interval files sit in a yymm folder like the minute files, so the year and
            // month come from the parent folder name.
            string dirName = Directory.GetParent(filePath).Name;
            // Characters 1 and 2 are the day; the hour in characters 3 and 4 is not part of the
            // returned date, so S1509.csv in folder 2403 gives 2024-03-15 at midnight.
            string ymd = dirName + fileName.Substring(1, 2);
            return ConvertDate_yymmdd(ymd);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dirPath">ディレクトリ名</param>
        public LoggingDir(
            string dirPath)
        {
            _dirPath = dirPath;
            // The constructor ignores the search result; callers can use IsDataFileExist to check
            // whether anything was found.
            SearchLatestDataFiles();
        }

        /// <summary>
        /// 計測ログデータが１つでも存在するかどうか
        /// </summary>
        /// <returns>True(あり)/False(なし)</returns>
        public bool IsDataFileExist()
        {
            // Checks only the cached paths and does not touch the disk, so it reflects the state
            // at the last search.
            return
                !string.IsNullOrEmpty(this._latestFilePath_1Day) ||
                !string.IsNullOrEmpty(this._latestFilePath_1Hour) ||
                !string.IsNullOrEmpty(this._latestFilePath_30Min) ||
                !string.IsNullOrEmpty(this._latestFilePath_15Min) ||
                !string.IsNullOrEmpty(this._latestFilePath_10Min) ||
                !string.IsNullOrEmpty(this._latestFilePath_5Min) ||
                !string.IsNullOrEmpty(this._latestFilePath_1Min) ||
                !string.IsNullOrEmpty(this._latestFilePath_1Sec);
        }

        /// <summary>
        /// 最新の計測ログデータファイルを検索（読み込み時に探すと時間がかかるため。）
        /// </summary>
        /// <returns>True(存在) / False(失敗)</returns>
        public bool SearchLatestDataFiles()
        {
            // All eight caches are overwritten on every call, so a file that has disappeared
            // clears its entry.
            _latestFilePath_1Day = GetLatestFilePath_1Day();
            _latestFilePath_1Hour = GetLatestFilePath_1Hour();
            _latestFilePath_30Min = GetLatestFilePath_Detail_Min(LoggingSettingData.LoggingCycleEnum._30Min);
            _latestFilePath_15Min = GetLatestFilePath_Detail_Min(LoggingSettingData.LoggingCycleEnum._15Min);
            _latestFilePath_10Min = GetLatestFilePath_Detail_Min(LoggingSettingData.LoggingCycleEnum._10Min);
            _latestFilePath_5Min = GetLatestFilePath_Detail_Min(LoggingSettingData.LoggingCycleEnum._5Min);
            _latestFilePath_1Min = GetLatestFilePath_Detail_Min(LoggingSettingData.LoggingCycleEnum._1Min);
            _latestFilePath_1Sec = GetLatestFilePath_Detail_Sec();
            // True when at least one interval found a valid file.
            return this.IsDataFileExist();
        }

        /// <summary>
        /// 最新の計測ログデータファイルのパスを取得(１日毎)
        /// </summary>
        /// <returns>ファイルパス、見つからなかった場合は空文字列</returns>
        /// <remarks>
        /// 最終更新日時ではなく、ファイル名でソートし最大値のファイルを探す。
        /// 形式に合わないファイルは、対象外とする。
        /// 例）H090801.CSV：時間ログファイルの例
        ///     DRS090801.CSV：詳細ログファイルの例
        ///     XX0000.CSV：無効なファイル名の例
        /// </remarks>
        public string GetLatestFilePath_1Day()
        {
            string filePath = string.Empty;
            string dirPath = Path.Combine(_dirPath, "1DAY");
            if (!Directory.Exists(dirPath)) { return filePath; }
            // The wildcard pattern alone does not prove the name holds digits, so each match is
            // still checked by parsing below.
            string[] filePaths =
                Directory.GetFiles(dirPath, "D????.csv", SearchOption.TopDirectoryOnly);
            // Sorting and then reversing puts the largest name first, and all entries share the
            // same folder prefix, so the loop stops at the newest valid name.
            Array.Sort(filePaths); Array.Reverse(filePaths);
            foreach (string _filePath in filePaths)
            {
                string fileName = Path.GetFileName(_filePath);
                string yymm = fileName.Substring(1, 4);
                // Names whose digits are not a real year and month, such as D2413.csv with month
                // 13, are skipped and the next older name is tried.
                if (this.ConvertDate_yymm(yymm) != null)
                {
                    filePath = _filePath;
                    break;
                }
            }
            return filePath;
        }

        /// <summary>
        /// 最新の計測ログデータファイルのパスを取得(１時間毎)
        /// </summary>
        /// <returns>ファイルパス、見つからなかった場合は空文字列</returns>
        /// <remarks>
        /// 最終更新日時ではなく、ファイル名でソートし最大値のファイルを探す。
        /// 形式に合わないファイルは、対象外とする。
        /// 例）H090801.CSV：時間ログファイルの例
        ///     DRS090801.CSV：詳細ログファイルの例
        ///     XX0000.CSV：無効なファイル名の例
        /// </remarks>
        public string GetLatestFilePath_1Hour()
        {
            string filePath = string.Empty;
            string dirPath = Path.Combine(_dirPath, "1HOUR");
            if (!Directory.Exists(dirPath)) { return filePath; }
            string[] filePaths =
                Directory.GetFiles(dirPath, "H??????.csv", SearchOption.TopDirectoryOnly);
            Array.Sort(filePaths); Array.Reverse(filePaths);
            foreach (string _filePath in filePaths)
            {
                string fileName = Path.GetFileName(_filePath);
                string yymmdd = fileName.Substring(1, 6);
                // The same check as the daily search, with a full year, month and day.
                if (this.ConvertDate_yymmdd(yymmdd) != null)
                {
                    filePath = _filePath;
                    break;
                }
            }
            return filePath;
        }

        /// <summary>
        /// 最新の計測ログデータファイルのパスを取得(詳細分データ)
        /// </summary>
        /// <param name="cycle">周期</param>
        /// <returns>ファイルパス、見つからなかった場合は空文字列</returns>
        /// <remarks>
        /// 最終更新日時ではなく、ファイル名でソートし最大値のファイルを探す。
        /// 形式に合わないファイルは、対象外とする。
        /// 例）H090801.CSV：時間ログファイルの例
        ///     DRS090801.CSV：詳細ログファイルの例
        ///     XX0000.CSV：無効なファイル名の例
        /// </remarks>
        public string GetLatestFilePath_Detail_Min(LoggingSettingData.LoggingCycleEnum cycle)
        {
            string filePath = string.Empty;
            string subDirName = string.Empty;
            string filePattern = string.Empty;
            switch (cycle)
            {
                case LoggingSettingData.LoggingCycleEnum._30Min:
                    subDirName = "30MIN"; filePattern = "30M??.csv"; break;
                case LoggingSettingData.LoggingCycleEnum._15Min:
                    subDirName = "15MIN"; filePattern = "15M??.csv"; break;
                case LoggingSettingData.LoggingCycleEnum._10Min:
                    subDirName = "10MIN"; filePattern = "10M??.csv"; break;
                case LoggingSettingData.LoggingCycleEnum._5Min:
                    subDirName = "5MIN"; filePattern = "05M??.csv"; break;
                case LoggingSettingData.LoggingCycleEnum._1Min:
                    subDirName = "1MIN"; filePattern = "01M??.csv"; break;
                // Any other cycle value returns an empty path without touching the disk.
                default: return filePath;
            }
            string dirPath = Path.Combine(_dirPath, subDirName);
            if (!Directory.Exists(dirPath)) { return filePath; }

            // Minute data is split into yymm month folders, and only four-character folder names
            // are taken as candidates.
            string[] folderPaths =
                Directory.GetDirectories(dirPath, "????", SearchOption.TopDirectoryOnly);
            // Newest month folder first; if it holds no valid file, the loop falls back to the
            // next older month.
            Array.Sort(folderPaths); Array.Reverse(folderPaths);

            foreach (string folderPath in folderPaths)
            {
                string yymm = Path.GetFileName(folderPath);
                // Folders whose names are not a valid yymm are skipped without listing their
                // files.
                if (ConvertDate_yymm(yymm) != null)
                {
                    string[] filePaths =
                        Directory.GetFiles(folderPath, filePattern, SearchOption.TopDirectoryOnly);
                    Array.Sort(filePaths); Array.Reverse(filePaths);

                    foreach (string _filePath in filePaths)
                    {
                        string fileName = Path.GetFileName(_filePath);
                        // The day comes from characters 3 and 4 of the file name, after the
                        // three-character cycle prefix such as 05M; for example 05M31.csv in
                        // folder 2404 gives 240431, which fails because April has 30 days.
                        string yymmdd = yymm + fileName.Substring(3, 2);
                        if (ConvertDate_yymmdd(yymmdd) != null)
                        {
                            filePath = _filePath;
                            // Returns at the first valid file, which is the newest day in the
                            // newest valid month.
                            return filePath;
                        }
                    }
                }
            }
            return filePath;
        }

        /// <summary>
        /// 最新の計測ログデータファイルのパスを取得(詳細秒データ)
        /// </summary>
        /// <returns>ファイルパス、見つからなかった場合は空文字列</returns>
        /// <remarks>
        /// 最終更新日時ではなく、ファイル名でソートし最大値のファイルを探す。
        /// 形式に合わないファイルは、対象外とする。
        /// 例）H090801.CSV：時間ログファイルの例
        ///     DRS090801.CSV：詳細ログファイルの例
        ///     XX0000.CSV：無効なファイル名の例
        /// </remarks>
        public string GetLatestFilePath_Detail_Sec()
        {
            string filePath = string.Empty;
            string subDirName = "1SEC";
            string filePattern = "S????.csv";
            string dirPath = Path.Combine(_dirPath, subDirName);
            if (!Directory.Exists(dirPath)) { return filePath; }

            string[] folderPaths =
                Directory.GetDirectories(dirPath, "????", SearchOption.TopDirectoryOnly);
            Array.Sort(folderPaths); Array.Reverse(folderPaths);

            foreach (string folderPath in folderPaths)
            {
                string yymm = Path.GetFileName(folderPath);
                if (ConvertDate_yymm(yymm) != null)
                {
                    string[] filePaths =
                        Directory.GetFiles(folderPath, filePattern, SearchOption.TopDirectoryOnly);
                    Array.Sort(filePaths); Array.Reverse(filePaths);

                    foreach (string _filePath in filePaths)
                    {
                        string fileName = Path.GetFileName(_filePath);
                        // Second-interval names are S, then a two-digit day, then a two-digit
                        // hour.
                        string dd = fileName.Substring(1, 2);
                        string fileHour = fileName.Substring(3, 2);
                        string yymmdd = yymm + dd;
                        int hour;
                        // Both the date and the hour must be valid; for example S1524.csv is
                        // rejected because 24 is outside 0 to 23.
                        if (ConvertDate_yymmdd(yymmdd) != null &&
                            int.TryParse(fileHour, out hour) && hour >= 0 && hour <= 23)
                        {
                            filePath = _filePath;
                            return filePath;
                        }
                    }
                }
            }
            return filePath;
        }
        #endregion
        #region プライベート メソッド
        /// <summary>
        /// 年月のファイル名フォーマットから日付に変換
        /// </summary>
        /// <param name="yymm">変換元フォーマット(yymm)</param>
        /// <returns>日付、変換できなかった場合はnull</returns>
        private DateTime? ConvertDate_yymm(string yymm)
        {
            DateTime? date = null;
            // Any text that is not exactly four characters returns null.
            if (yymm.Length != 4) { return date; }
            string yy = yymm.Substring(0, 2);
            string mm = yymm.Substring(2, 2);
            // The two-digit year is prefixed with 20 and the day is fixed at 01; for example 0902
            // becomes 2009/02/01.
            string yymmStr = string.Format("20{0}/{1}/01", yy, mm);
            // The exact parse with invariant culture rejects non-digits and impossible months, so
            // it acts as the validity check for the search methods.
            if (DateTime.TryParseExact(yymmStr, "yyyy/MM/dd",
                DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None, out DateTime result))
            {
                date = result;
            }
            return date;
        }

        /// <summary>
        /// 年月日のファイル名フォーマットから日付に変換
        /// </summary>
        /// <param name="yymmdd">変換元フォーマット(yymmdd)</param>
        /// <returns>日付、変換できなかった場合はnull</returns>
        private DateTime? ConvertDate_yymmdd(string yymmdd)
        {
            DateTime? date = null;
            // Any text that is not exactly six characters returns null.
            if (yymmdd.Length != 6) { return date; }
            string yy = yymmdd.Substring(0, 2);
            string mm = yymmdd.Substring(2, 2);
            string dd = yymmdd.Substring(4, 2);
            // For example 240230 becomes 2024/02/30, which the parse rejects, so the result is
            // null.
            string yymmStr = string.Format("20{0}/{1}/{2}", yy, mm, dd);
            if (DateTime.TryParseExact(yymmStr, "yyyy/MM/dd",
                DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None, out DateTime result))
            {
                date = result;
            }
            return date;
        }
        #endregion
    }
}
