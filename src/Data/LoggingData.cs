/*
 * Holds one table of logged values: the column types and names, and a list of rows, each a time
 * string with one text value per column. LoggingDataFile builds it with Add, which merges rows
 * from several files. Trim then cuts the rows to a time window, and FixData rebuilds them as a
 * fixed grid of times. GetLogDataArray turns the table into a two-dimensional array with three
 * header rows. Row times are parsed and written in the yyyy/MM/dd HH:mm:ss form.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace LoggingUnitUtility.Data
{
    /// <summary>
    /// ロギングデータを表現するクラス
    /// </summary>
    public class LoggingData
    {
        /// <summary>
        /// 種別名のリストを取得する。
        /// </summary>
        private List<String> _dataTypeList;
        public List<String> DataTypeList
        {
            get { return _dataTypeList; }
        }

        /// <summary>
        /// 列名のリストを取得する。
        /// </summary>
        private List<String> _dataNameList;
        public List<String> DataNameList
        {
            get { return _dataNameList; }
        }

        /// <summary>
        /// 日時、ロギングデータのリストを取得する。
        /// </summary>
        private List<TimeData> _timeDataList;
        public List<TimeData> TimeDataList
        {
            get { return _timeDataList; }
        }
        /// <summary>
        /// 空かどうかを判定する。
        /// </summary>
        /// <returns>空の場合は true、それ以外は false。</returns>
        public bool IsEmpty()
        {
            // The table counts as empty when it has no column names, even if it holds rows.
            return (_dataNameList == null) || (_dataNameList.Count == 0);
        }

        public LoggingData()
        {
            _dataTypeList = new List<string>();
            _dataNameList = new List<string>();
            _timeDataList = new List<TimeData>();
        }

        /// <summary>
        /// ロギングデータを追加する。
        /// </summary>
        /// <param name="data"></param>
        public void Add(LoggingData data)
        {
            // Column types and names come only from the first source added. Later sources
            // contribute only their rows, appended in call order, so they must share the same
            // column layout.
            if (_dataTypeList.Count == 0)
            {
                _dataTypeList.AddRange(data.DataTypeList);
            }
            if (_dataNameList.Count == 0)
            {
                _dataNameList.AddRange(data.DataNameList);
            }
            this.TimeDataList.AddRange(data.TimeDataList);
        }

        public void FixMonthlyData(DateTime fromTime, DateTime toTime)
        {
            FixData(fromTime, toTime, 1440);
        }

        public void FixDailyData(DateTime fromTime, DateTime toTime)
        {
            FixData(fromTime, toTime, 60);
        }

        /// <summary>
        /// データのないタイムデータを作成する。
        /// </summary>
        public void FixData(DateTime fromTime, DateTime toTime, int intervalMinutes)
        {
            if (IsEmpty())
            {
                return;
            }

            List<TimeData> newTimeDataList = new List<TimeData>();
            DateTime logDateTime = fromTime;

            // The do-while always makes at least one row, at fromTime, even when fromTime is after
            // toTime. With fromTime 00:00, toTime 02:00 and interval 60 it makes rows at 00:00,
            // 01:00 and 02:00. A slot with no stored row gets a new one holding an empty string
            // per column. Stored rows whose times are off this grid are dropped when the list is
            // replaced.
            do
            {
                TimeData td = this.GetTimeData(logDateTime);
                if (td == null)
                {
                    td = new TimeData();
                    td.LogTime = logDateTime.ToString("yyyy/MM/dd HH:mm:ss");

                    // 各アイテムの値を空文字とする。
                    for (int i = 0; i < _dataNameList.Count; i++)
                    {
                        td.DataList.Add(String.Empty);
                    }
                }
                newTimeDataList.Add(td);
                logDateTime = logDateTime.AddMinutes(intervalMinutes);
            }
            while (logDateTime <= toTime);

            _timeDataList = newTimeDataList;
        }

        /// <summary>
        /// 対象の日時に適合するタイムデータを取得する。
        /// </summary>
        /// <param name="targetTime">日時。</param>
        /// <returns>対象の日時のタイムデータ。見つからない場合は null。</returns>
        public TimeData GetTimeData(DateTime targetTime)
        {
            TimeData td = null;
            // A linear search that parses each row's time; a time that fails to parse becomes
            // DateTime.MinValue.
            foreach (var time in _timeDataList)
            {
                DateTime dt = ToDateTime(time.LogTime);
                if (targetTime == dt)
                {
                    td = time;
                    break;
                }
            }
            return td;
        }

        /// <summary>
        /// 指定の時間外を削除する。
        /// </summary>
        /// <param name="fromTime">開始時間。</param>
        /// <param name="toTime">終了時間。</param>
        public void Trim(DateTime fromTime, DateTime toTime)
        {
            // Runs backward so removing a row does not skip the one after it. A time that fails to
            // parse becomes DateTime.MinValue and is removed whenever fromTime is later than that.
            for (int i = _timeDataList.Count - 1; i >= 0; --i)
            {
                String timeStr = _timeDataList[i].LogTime;
                DateTime dt;
                DateTime.TryParseExact(timeStr, "yyyy/MM/dd HH:mm:ss",
                    DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None, out dt);
                if (dt < fromTime || dt > toTime)
                {
                    _timeDataList.Remove(_timeDataList[i]);
                }
            }
        }

        /// <summary>
        /// データを表す二次元配列を取得する。
        /// </summary>
        /// <param name="itemManager">ロギングアイテム管理クラス。</param>
        /// <returns></returns>
        public Object[,] GetLogDataArray(LoggingItemManager itemManager)
        {
            if (this.IsEmpty())
            {
                return null;
            }

            // Rows 0 to 2 hold each column's group/channel text, item name and unit, and each
            // later row holds one time. Column 0 holds the times, so its three header cells stay
            // null.
            int rows = 3 + _timeDataList.Count;
            int cols = 1 + _dataNameList.Count;
            object[,] values = new object[rows, cols];

            for (int i = 0; i < _dataNameList.Count; i++)
            {
                String name = _dataNameList[i];
                String groupCh = String.Empty;
                String itemName = String.Empty;
                String unit = String.Empty;

                // A column name is split at spaces, so "A B[C]" gives group part A, item name B
                // and unit [C], with the brackets kept. A name without a space leaves item name
                // and unit empty.
                String[] itemsName = name.Split(new char[] { ' ' });
                groupCh = itemsName[0];
                if (itemsName.Length > 1)
                {
                    String s = itemsName[1];
                    int bpos = s.IndexOf('[');
                    if (bpos >= 0)
                    {
                        itemName = s.Substring(0, bpos);
                        unit = s.Substring(bpos);
                    }
                    else
                    {
                        itemName = s;
                    }
                }

                // ロギングアイテムを取得する。
                LoggingItem li = itemManager.GetLoggingItemByDataName(itemName, unit);
                // When the item manager finds the item, its name and unit replace the text parsed
                // from the column name.
                if (li != null)
                {
                    itemName = li.ItemName;
                    unit = li.Unit;
                }

                values[0, i + 1] = groupCh;
                values[1, i + 1] = itemName;
                values[2, i + 1] = unit;
            }

            for (int i = 0; i < _timeDataList.Count; i++)
            {
                TimeData td = _timeDataList[i];
                values[i + 3, 0] = td.LogTime;
                // Values beyond the column count are dropped, and a row with fewer values leaves
                // its trailing cells null.
                for (int j = 0; j < td.DataList.Count && j + 1 < cols; j++)
                {
                    values[i + 3, j + 1] = td.DataList[j];
                }
            }

            return values;
        }

        private DateTime ToDateTime(String logTimeString)
        {
            DateTime dt;
            DateTime.TryParseExact(logTimeString, "yyyy/MM/dd HH:mm:ss",
                DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None, out dt);
            return dt;
        }
    }
}
