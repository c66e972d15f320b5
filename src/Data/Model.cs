/*
 * Describes one device model: its name, unit type, channel count, the file that lists its items,
 * the default item list for new settings and the model's item list. The constructor fills every
 * property so no list is null. Two helper checks test the unit type and one fixed model name.
 */
using System;
using System.Collections.Generic;

namespace LoggingUnitUtility.Data
{
    /// <summary>
    /// 機種情報
    /// </summary>
    public class Model
    {
        #region 公開 Enum 宣言
        /// <summary>
        /// ユニット種別
        /// </summary>
        public enum UnitTypeEnum
        {
            /// <summary>０：通常、Rep-FD</summary>
            Single,
            /// <summary>１：多回線システム親機(D-Line)</summary>
            Multi_Bs,
            /// <summary>２：多回線システム子機(PM-Ex)</summary>
            Multi_Ex,
        }
        #endregion
        #region パブリック プロパティ
        /// <summary>
        /// モデル名
        /// </summary>
        public string ModelName { get; set; }
        /// <summary>
        /// ユニット種別
        /// </summary>
        public UnitTypeEnum UnitType { get; set; }
        /// <summary>
        /// チャネル数
        /// </summary>
        public int Channels { get; set; }
        /// <summary>
        /// ファイル名
        /// </summary>
        public string ItemFileName { get; set; }
        /// <summary>
        /// 新規ファイル作成時の項目リスト
        /// </summary>
        public List<LoggingItem> DefaultItemList { get; set; }
        /// <summary>
        /// モデルからみた項目リスト
        /// </summary>
        public List<ModelItem> ItemList { get; set; }
        #endregion
        #region パブリック メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Model()
        {
            this.ModelName = string.Empty;
            this.UnitType = UnitTypeEnum.Single;
            // A new model defaults to one channel until the model file sets another count.
            this.Channels = 1;
            this.ItemFileName = string.Empty;
            this.DefaultItemList = new List<LoggingItem>();
            // An empty ItemList stays in place for models whose ItemFileName is empty, because
            // ReadModelItemFile skips them.
            this.ItemList = new List<ModelItem>();
        }
        /// <summary>
        /// ユニット種別がSingleかどうか
        /// </summary>
        /// <returns>True：Single、False：Single以外</returns>
        public bool IsSingleUnit()
        {
            return this.UnitType == UnitTypeEnum.Single;
        }
        /// <summary>
        /// 相電圧と線間電圧が同一のモデルかどうか
        /// </summary>
        /// <returns>True：同一、False：同一ではない</returns>
        public bool IsSameVoltageUnit()
        {
            // True only for one fixed model name, compared without regard to case.
            return
                string.Compare(this.ModelName, "EMU4-A2", true) == 0;
        }
        #endregion
    }
}
