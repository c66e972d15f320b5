/*
 * Holds the two logging-item lists of one channel; the constructor creates both, so callers can
 * add items at once without null checks.
 */
using System.Collections.Generic;

namespace LoggingUnitUtility.Data
{
    /// <summary>
    /// チャンネル上位・下位のロギングアイテムを格納するクラス
    /// </summary>
    public class ChannelData
    {
        /// <summary>
        /// 下位ロギングアイテムリスト
        /// </summary>
        public List<LoggingItem> ItemList_D { get; set; }

        /// <summary>
        /// 上位ロギングアイテムリスト
        /// </summary>
        public List<LoggingItem> ItemList_H { get; set; }

        public ChannelData()
        {
            this.ItemList_D = new List<LoggingItem>();
            this.ItemList_H = new List<LoggingItem>();
        }
    }
}
