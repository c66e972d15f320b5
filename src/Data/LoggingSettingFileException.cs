/*
 * Carries the kind of problem found while reading the download settings file and the 1-based line
 * where it was found. Message is built from ErrorKind through the AppException resource strings,
 * with the line number appended, so the empty message passed to the base constructor is never
 * shown.
 */
using System;
using LoggingUnitUtility.Resource;

namespace LoggingUnitUtility.Data
{
    /// <summary>
    /// ダウンロード条件設定ファイルの例外
    /// </summary>
    public class LoggingSettingFileException : ApplicationException
    {
        #region 内部列挙
        /// <summary>
        /// エラー種別
        /// </summary>
        public enum ErrorKindEnum
        {
            /// <summary>
            /// 不明
            /// </summary>
            Unknown,
            /// <summary>
            /// 行数が不正
            /// </summary>
            LineCount_Invalid,
            /// <summary>
            /// カラム数が不正
            /// </summary>
            ColumnCount_Invalid,
            /// <summary>
            /// 計測モードが不正
            /// </summary>
            LoggingMode_OutOfRange,
            /// <summary>
            /// 計測開始時刻が不正
            /// </summary>
            StartTime_OutOfRange,
            /// <summary>
            /// 計測周期が不正
            /// </summary>
            LoggingCycle_OutOfRange,
            /// <summary>
            /// 計測項目が不正
            /// </summary>
            LoggingItem_Invalid
        }
        #endregion
        #region パブリック プロパティ
        /// <summary>
        /// 行番号(1スタート)
        /// </summary>
        public int LineNo { get; set; }
        /// <summary>
        /// エラー種別
        /// </summary>
        public ErrorKindEnum ErrorKind { get; set; }
        #endregion
        #region パブリック メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">例外メッセージ</param>
        public LoggingSettingFileException(string message)
            : base(message) { }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorKind">エラー種別</param>
        public LoggingSettingFileException(ErrorKindEnum errorKind)
            : this(string.Empty)
        {
            // LineNo stays 0 here, so Message gets no line suffix.
            this.ErrorKind = errorKind;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="errorKind">エラー種別</param>
        /// <param name="lineNo">発生行（1スタート）</param>
        public LoggingSettingFileException(ErrorKindEnum errorKind, int lineNo)
            : this(string.Empty)
        {
            this.ErrorKind = errorKind;
            this.LineNo = lineNo;
        }
        #endregion
        #region オーバーライド プロパティ
        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public override string Message
        {
            get
            {
                string msg = string.Empty;
                // Each kind maps to its resource text; Unknown uses a fixed English text.
                switch (this.ErrorKind)
                {
                    case ErrorKindEnum.Unknown:
                        msg = "Unknown error."; break;
                    case ErrorKindEnum.LineCount_Invalid:
                        msg = AppException.LineCount_Invalid; break;
                    case ErrorKindEnum.ColumnCount_Invalid:
                        msg = AppException.ColumnCount_Invalid; break;
                    case ErrorKindEnum.LoggingMode_OutOfRange:
                        msg = AppException.LoggingMode_OutOfRange; break;
                    case ErrorKindEnum.StartTime_OutOfRange:
                        msg = AppException.StartTime_OutOfRange; break;
                    case ErrorKindEnum.LoggingCycle_OutOfRange:
                        msg = AppException.LoggingCycle_OutOfRange; break;
                    case ErrorKindEnum.LoggingItem_Invalid:
                        msg = AppException.LoggingItem_Invalid; break;
                }
                // For example ColumnCount_Invalid with LineNo 3 gives the resource text followed
                // by a newline and Line:3.
                if (this.LineNo > 0)
                {
                    msg += string.Format("\nLine:{0}", this.LineNo);
                }
                return msg;
            }
        }
        #endregion
    }
}
