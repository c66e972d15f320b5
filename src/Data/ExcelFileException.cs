using LoggingUnitUtility.Resource;
using System;

namespace LoggingUnitUtility.Data
{
    /// <summary>
    /// Excel ファイルの例外を表すクラス
    /// </summary>
    public class ExcelFileException : ApplicationException
    {
        /// <summary>
        /// エラー種別を表す。
        /// </summary>
        public enum ErrorKindEnum
        {
            Unknown = 0,
            ExcelNotInstalled,
        }

        /// <summary>
        /// エラー種別を取得／設定する。
        /// </summary>
        public ErrorKindEnum ErrorKind { get; set; }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="message">例外のメッセージ。</param>
        public ExcelFileException(String message)
            : base(message)
        {
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="errorKind">エラー種別。</param>
        public ExcelFileException(ErrorKindEnum errorKind)
            : this(String.Empty)
        {
            // The base message is empty. The Message override derives the text from ErrorKind.
            this.ErrorKind = errorKind;
        }

        /// <summary>
        /// オブジェクトのメッセージを取得する。
        /// </summary>
        public override string Message
        {
            // The text comes from ErrorKind. The message constructor leaves ErrorKind as Unknown,
            // which shows the given string when there is one.
            get
            {
                String msg = String.Empty;
                switch (this.ErrorKind)
                {
                    case ErrorKindEnum.Unknown:
                        msg = String.IsNullOrEmpty(base.Message) ? "Unknown error." : base.Message;
                        break;
                    case ErrorKindEnum.ExcelNotInstalled:
                        msg = AppException.ExcelNotInstalled;
                        break;
                }
                return msg;
            }
        }
    }

}
