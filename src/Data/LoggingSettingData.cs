using System;
using System.Collections.Generic;

namespace LoggingUnitUtility.Data
{
    /// <summary>
    /// ダウンロード条件設定データ
    /// </summary>
    public class LoggingSettingData
    {
        #region パブリック Enum宣言

        /// <summary>
        /// 計測モード
        /// </summary>
        public enum LoggingModeEnum
        {
            /// <summary>
            /// 全部
            /// </summary>
            Auto,
            /// <summary>
            /// 指定時刻から
            /// </summary>
            DateTime
        }
        /// <summary>
        /// 計測周期
        /// </summary>
        public enum LoggingCycleEnum
        {
            /// <summary>
            /// 1秒
            /// </summary>
            _1Sec,
            /// <summary>
            /// 1分
            /// </summary>
            _1Min,
            /// <summary>
            /// 5分
            /// </summary>
            _5Min,
            /// <summary>
            /// 10分
            /// </summary>
            _10Min,
            /// <summary>
            /// 15分
            /// </summary>
            _15Min,
            /// <summary>
            /// 30分
            /// </summary>
            _30Min,
        }

        #endregion

        #region パブリック プロパティ

        /// <summary>
        /// 計測開始方式
        /// </summary>
        public LoggingModeEnum LoggingMode { get; set; }
        /// <summary>
        /// 計測開始時刻
        /// </summary>
        public DateTime LoggingStartTime { get; set; }
        /// <summary>
        /// 計測周期
        /// </summary>
        public LoggingCycleEnum LoggingCycle { get; set; }
        /// <summary>
        /// チャンネル毎の項目リスト
        /// </summary>
        public List<ChannelData> ChannelDataList { get; set; }

        #endregion

        #region パブリック メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingSettingData()
        {
            // The settings file stores LoggingMode and LoggingCycle as their integer values (for
            // example, _1Min is 1). Reordering either enum changes what existing files mean.
            this.LoggingMode = LoggingModeEnum.Auto;
            this.LoggingStartTime = Config.StartTime_MinDate;
            this.LoggingCycle = LoggingCycleEnum._1Min;
            // Starts empty. LoggingSettingFile.Read adds one ChannelData per channel.
            this.ChannelDataList = new List<ChannelData>();
        }

        #endregion
    }
}
