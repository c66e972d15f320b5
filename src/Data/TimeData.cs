/*
 * Holds one timestamped row: a time string and a list of data strings, both set non-null in the
 * constructor so callers can add to DataList at once.
 */
using System;
using System.Collections.Generic;

namespace LoggingUnitUtility.Data
{
    /// <summary>
    /// 日時データです。
    /// </summary>
    public class TimeData
    {
        /// <summary>計測時間(YYYY/MM/DD hh:mm:ss)</summary>
        public string LogTime { get; set; }

        /// <summary>データ(4桁)</summary>
        public List<string> DataList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TimeData()
        {
            this.LogTime = String.Empty;
            this.DataList = new List<string>();
        }
    }
}
