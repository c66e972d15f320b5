/*
 * Reads the logging unit's CSV files for a time window and merges them into one LoggingData. Each
 * public reader works out which files cover the window, from one file per month under 1DAY to one
 * file per hour under 1SEC. It reads each through Read, cuts it to the window with Trim and merges
 * it with Add. The daily and hourly readers then fill missing time slots, while the two detailed
 * readers return only rows that exist. Missing files are skipped or read as empty, so an absent
 * folder gives an empty result rather than an error.
 */
using LoggingUnitUtility.Resource;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using LoggingCycleEnum = LoggingUnitUtility.Data.LoggingSettingData.LoggingCycleEnum;

namespace LoggingUnitUtility.Data
{
    // ロギングデータファイルへの I/O 操作のクラス
    public class LoggingDataFile
    {
        private const Char DELIMITER = ',';

        /// <summary>
        /// 1日データフォルダからロギングデータを取得する。
        /// </summary>
        /// <param name="logDirPath"></param>
        /// <param name="from_ymd"></param>
        /// <param name="months"></param>
        /// <returns></returns>
        public LoggingData Read_1DayData(String logDirPath, DateTime from_ymd, int months)
        {
            // The window ends the day before the same date months later. Starting on the 15th with
            // months 1 ends on the 14th of the next month, so a start after the 1st touches one
            // more calendar month and one more file is read.
            DateTime toTime = from_ymd.AddMonths(months).AddDays(-1);

            int monthCount = months;
            if (from_ymd.Day > 1)
            {
                monthCount++;
            }

            LoggingData allData = new LoggingData();
            const String _1DAY = "1DAY";
            String _1dayFolder = Path.Combine(logDirPath, _1DAY);

            for (int i = 0; i < monthCount; i++)
            {
                String logFileName = String.Format("D{0:yyMM}.csv", from_ymd.AddMonths(i));
                String logFilePath = Path.Combine(_1dayFolder, logFileName);

                LoggingData data = Read(logFilePath);
                data.Trim(from_ymd, toTime);
                if (data.TimeDataList.Count > 0)
                {
                    allData.Add(data);
                }
            }

            // Fills the window with one row per day from from_ymd; days without stored data get
            // empty values.
            allData.FixMonthlyData(from_ymd, toTime);
            return allData;
        }

        /// <summary>
        /// 1時間データフォルダからロギングデータを取得する。
        /// </summary>
        /// <param name="logDirPath"></param>
        /// <param name="from_ymdh"></param>
        /// <param name="days"></param>
        /// <returns></returns>
        public LoggingData Read_1HourData(String logDirPath, DateTime from_ymdh, int days)
        {
            // The window ends one hour before the same hour days later, so 05:00 with days 1 ends
            // at 04:00 the next day.
            DateTime toTime = from_ymdh.AddDays(days).AddHours(-1);

            DateTime from_ymd = new DateTime(from_ymdh.Year, from_ymdh.Month, from_ymdh.Day);
            // An hour-0 time is looked up in the previous day's H file, so a start at 00:00 makes
            // the day before the first file read.
            if(from_ymdh.Hour == 0)
            {
                from_ymd = from_ymd.AddDays(-1);
            }

            int dayCount = days;
            // Only a start at 01:00 fits into days files; any other hour spills into one more. For
            // example, 05:00 with days 1 reads that day's file and the next one, while 01:00 with
            // days 1 reads a single file.
            if (from_ymdh.Hour != 1)
            {
                dayCount++;
            }

            LoggingData allData = new LoggingData();
            const String _1HOUR = "1HOUR";
            String _1hourFolder = Path.Combine(logDirPath, _1HOUR);

            for (int i = 0; i < dayCount; i++)
            {
                String logFileName = String.Format("H{0:yyMMdd}.csv", from_ymd.AddDays(i));
                String logFilePath = Path.Combine(_1hourFolder, logFileName);

                LoggingData data = Read(logFilePath);
                data.Trim(from_ymdh, toTime);
                if (data.TimeDataList.Count > 0)
                {
                    allData.Add(data);
                }
            }

            // Fills the window with one row per hour, so hours without stored data appear with
            // empty values.
            allData.FixDailyData(from_ymdh, toTime);
            return allData;
        }

        /// <summary>
        /// 詳細 (1 分以上) データフォルダからロギングデータを取得する。
        /// </summary>
        /// <param name="logDirPath"></param>
        /// <param name="from_ymdh"></param>
        /// <param name="hours"></param>
        /// <returns></returns>
        public LoggingData Read_DetailData(String logDirPath, DateTime from_ymdh, int hours)
        {
            // Unlike the daily and hourly readers, the window ends at from_ymdh plus the full
            // hours, and gaps are not filled afterwards.
            DateTime toTime = from_ymdh.AddHours(hours);

            DateTime from_ymd = new DateTime(from_ymdh.Year, from_ymdh.Month, from_ymdh.Day);
            if (from_ymdh.Hour == 0)
            {
                from_ymd = from_ymd.AddDays(-1);
            }
            DateTime to_ymd = new DateTime(toTime.Year, toTime.Month, toTime.Day);
            if (toTime.Hour == 0)
            {
                to_ymd = to_ymd.AddDays(-1);
            }
            // Both ends take the same hour-0 shift to the previous day, and the count includes
            // both ends. So 22:00 with hours 4 ends at 02:00 the next day, and two dates are read.
            int dayCount = (to_ymd - from_ymd).Days + 1;

            LoggingData allData = new LoggingData();
            // Cycles are tried from 30 minutes down to 1 minute. For each date only the first
            // cycle whose file exists is read, even when that file has no rows in the window.
            List<LoggingCycleEnum> cycleList = new List<LoggingCycleEnum>();
            cycleList.Add(LoggingCycleEnum._30Min);
            cycleList.Add(LoggingCycleEnum._15Min);
            cycleList.Add(LoggingCycleEnum._10Min);
            cycleList.Add(LoggingCycleEnum._5Min);
            cycleList.Add(LoggingCycleEnum._1Min);

            for (int i = 0; i < dayCount; i++)
            {
                DateTime date = from_ymd.AddDays(i);
                String monthFolderName = date.ToString("yyMM");
                String cycleFolderName = String.Empty;
                String logFileName = String.Empty;
                foreach (LoggingCycleEnum cycle in cycleList)
                {
                    switch (cycle)
                    {
                        case LoggingCycleEnum._30Min:
                            cycleFolderName = "30MIN";
                            logFileName = String.Format("30M{0:dd}.csv", date);
                            break;
                        case LoggingCycleEnum._15Min:
                            cycleFolderName = "15MIN";
                            logFileName = String.Format("15M{0:dd}.csv", date);
                            break;
                        case LoggingCycleEnum._10Min:
                            cycleFolderName = "10MIN";
                            logFileName = String.Format("10M{0:dd}.csv", date);
                            break;
                        case LoggingCycleEnum._5Min:
                            cycleFolderName = "5MIN";
                            logFileName = String.Format("05M{0:dd}.csv", date);
                            break;
                        case LoggingCycleEnum._1Min:
                            cycleFolderName = "1MIN";
                            logFileName = String.Format("01M{0:dd}.csv", date);
                            break;
                    }

                    // The path is log folder, cycle folder, yyMM folder, then the file, for
                    // example 5MIN, yyMM, then 05M07.csv for the 7th.
                    String logFilePath = Path.Combine(logDirPath, cycleFolderName);
                    logFilePath = Path.Combine(logFilePath, monthFolderName);
                    logFilePath = Path.Combine(logFilePath, logFileName);
                    if (File.Exists(logFilePath))
                    {
                        LoggingData data = Read(logFilePath);
                        data.Trim(from_ymdh, toTime);
                        if (data.TimeDataList.Count == 0)
                        {
                            break;
                        }
                        allData.Add(data);
                        break;
                    }
                }
            }
            return allData;
        }

        /// <summary>
        /// 詳細 (1 秒) データフォルダからロギングデータを取得する。
        /// </summary>
        /// <param name="logDirPath"></param>
        /// <param name="from_ymdh"></param>
        /// <param name="hours"></param>
        /// <returns></returns>
        public LoggingData Read_1SecData(String logDirPath, DateTime from_ymdh, int hours)
        {
            DateTime toTime = from_ymdh.AddHours(hours);

            // The hour range is shifted one hour earlier than the hours of from_ymdh and toTime.
            // So 10:30 with hours 2 ends at 12:30, and the files for 09, 10 and 11 o'clock are
            // tried, three in all.
            DateTime from_ymd = new DateTime(from_ymdh.Year, from_ymdh.Month, 
                from_ymdh.Day, from_ymdh.Hour, 0, 0);
            from_ymd = from_ymd.AddHours(-1);

            DateTime to_ymd = new DateTime(toTime.Year, toTime.Month, toTime.Day, toTime.Hour, 0, 0);
            to_ymd = to_ymd.AddHours(-1);

            int hourCount = (int)(to_ymd - from_ymd).TotalHours + 1;

            LoggingData allData = new LoggingData();

            for (int i = 0; i < hourCount; i++)
            {
                DateTime date = from_ymd.AddHours(i);
                String monthFolderName = date.ToString("yyMM");
                String logFolder = "1SEC";
                // The name carries day and hour, so the 7th at 09 is S0709.csv under 1SEC and its
                // yyMM folder.
                String logFileName = String.Format("S{0:ddHH}.csv", date);

                String logFilePath = Path.Combine(logDirPath, logFolder);
                logFilePath = Path.Combine(logFilePath, monthFolderName);
                logFilePath = Path.Combine(logFilePath, logFileName);
                if (File.Exists(logFilePath))
                {
                    LoggingData data = Read(logFilePath);
                    data.Trim(from_ymdh, toTime);
                    if (data.TimeDataList.Count > 0)
                    {
                        allData.Add(data);
                    }
                }
            }

            return allData;
        }

        /// <summary>
        /// ロギングデータを読み込む。
        /// </summary>
        /// <param name="filePath">ロギングデータのファイルパス。</param>
        /// <returns>ロギングデータ。</returns>
        public LoggingData Read(String filePath)
        {
            // A missing file gives an empty LoggingData. A file that ends early returns whatever
            // header lists were read so far.
            LoggingData data = new LoggingData();
            if (File.Exists(filePath) == false)
            {
                return data;
            }

            String s;
            String[] items;
            using (StreamReader sr = new StreamReader(filePath, Encoding.GetEncoding(Config.CodePageNames.LoggingDataFile)))
            {
                // The first line is skipped. The second holds the column types and the third the
                // column names, each after two leading fields.
                if ((s = sr.ReadLine()) == null)
                {
                    return data;
                }
                if ((s = sr.ReadLine()) == null)
                {
                    return data;
                }
                items = s.Split(LoggingDataFile.DELIMITER);
                data.DataTypeList.AddRange(items.Skip(2).ToArray());

                if ((s = sr.ReadLine()) == null)
                {
                    return data;
                }
                items = s.Split(LoggingDataFile.DELIMITER);
                data.DataNameList.AddRange(items.Skip(2).ToArray());

                while ((s = sr.ReadLine()) != null)
                {
                    // Each data line gives its time text from the first field and its values from
                    // the third field on, ignoring the second. Lines are split on every comma,
                    // with no quote handling.
                    items = s.Split(LoggingDataFile.DELIMITER);
                    TimeData timeData = new TimeData();
                    timeData.LogTime = items[0];
                    timeData.DataList.AddRange(items.Skip(2).ToArray());
                    data.TimeDataList.Add(timeData);
                }
            }
            return data;
        }
    }
}
