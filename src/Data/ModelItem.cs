/*
 * Holds one row of the item settings file: a group and channel string plus one flag for each
 * wiring type. The constructor starts with empty strings and every flag false, which is what
 * ModelItemFile leaves in place for columns missing from a short line.
 */
namespace LoggingUnitUtility.Data
{
    /// <summary>
    /// Loggingアイテムの機種データです。
    /// </summary>
    public class ModelItem
    {
        /// <summary>Loggingアイテムグループ</summary>
        public string Group { get; set; }

        /// <summary>チャンネル</summary>
        public string Channel { get; set; }

        /// <summary>単相２線</summary>
        public bool _1P2W { get; set; }

        /// <summary>単相３線</summary>
        public bool _1P3W { get; set; }

        /// <summary>三相３線</summary>
        public bool _3P3W { get; set; }

        /// <summary>三相４線</summary>
        public bool _3P4W { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ModelItem()
        {
            this.Group = string.Empty;
            this.Channel = string.Empty;
            this._1P2W = false;
            this._1P3W = false;
            this._3P3W = false;
            this._3P4W = false;
        }
    }
}
