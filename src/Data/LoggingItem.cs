/*
 * Holds one logging item definition: a group and channel code pair, a display name, a unit and an
 * export name. New instances start with the configured no-item group and channel, and IsBlank
 * tests for exactly that pair, so a blank item stands for an unused slot.
 */
namespace LoggingUnitUtility.Data
{
    /// <summary>
    /// 計測ログ項目情報
    /// </summary>
    public class LoggingItem
    {
        #region パブリック プロパティ
        /// <summary>
        /// グループ
        /// </summary>
        public string Group { get; set; }
        /// <summary>
        /// チャネル
        /// </summary>
        public string Channel { get; set; }
        /// <summary>
        /// データ名（表示・印刷時利用）
        /// </summary>
        public string DataName { get; set; }
        /// <summary>
        /// 単位（表示・印刷時利用）
        /// </summary>
        public string Unit { get; set; }
        /// <summary>
        /// 項目名（エクスポート時利用）
        /// </summary>
        public string ItemName { get; set; }
        #endregion
        #region パブリック メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingItem()
        {
            // Defaults come from Config, so a freshly built item is always blank until Group or
            // Channel is set.
            this.Group = Config.NonItem_Group;
            this.Channel = Config.NonItem_Channel;
            this.DataName = string.Empty;
            this.Unit = string.Empty;
            this.ItemName = string.Empty;
        }
        /// <summary>
        /// グループとチャネルが未設定のブランク項目かどうかを判定
        /// </summary>
        /// <returns>True：ブランク、False：ブランクではない</returns>
        public bool IsBlank()
        {
            // Both codes must equal the no-item values, compared without case; changing only one
            // of them makes the item non-blank.
            return
                string.Compare(this.Group, Config.NonItem_Group, true) == 0 &&
                string.Compare(this.Channel, Config.NonItem_Channel, true) == 0;
        }
        #endregion
    }
}
