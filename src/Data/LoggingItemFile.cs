/*
 * Reads a tab-separated logging item definition file into a list of LoggingItem, one per line that
 * does not start with #. Columns follow ColumnEnum order, and any missing trailing column keeps
 * the value set by the LoggingItem constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LoggingUnitUtility.Data
{
    public class LoggingItemFile
    {
        /// <summary>
        /// Columns are separated by tab characters only, so commas inside a field are kept as text.
        /// </summary>
        private const char DELIMITER = '\t';
        /// <summary>
        /// カラム定義
        /// </summary>
        private enum ColumnEnum
        { 
            /// <summary>0：グループ</summary>
            Group = 0,
            /// <summary>1：チャネル</summary>
            Channel = 1,
            /// <summary>2：データ名</summary>
            DataName = 2,
            /// <summary>3：単位</summary>
            Unit = 3,
            /// <summary>4：項目名</summary>
            ItemName = 4,
        }
        /// <summary>
        /// ファイルから読み込み
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>読み込んだデータ</returns>
        public List<LoggingItem> Read(string filePath)
        {
            List<LoggingItem> itemList = new List<LoggingItem>();

            string line;
            // The encoding is taken from the code page name in Config, so the file must be saved
            // in that code page for the text to come out correctly.
            using (StreamReader sr = new StreamReader(
                filePath, Encoding.GetEncoding(Config.CodePageNames.LoggingItemFile)))
            {
                while ((line = sr.ReadLine()) != null)
                {
                    // Lines beginning with # are comments; every other line, including an empty
                    // one, produces an item.
                    if (!line.StartsWith("#"))
                    {
                        string[] array = line.Split(DELIMITER);
                        LoggingItem item = new LoggingItem();
                        // Split always returns at least one element, so an empty line yields an
                        // item with an empty Group and the default Channel.
                        if (array.Length > 0) { item.Group = array[(int)ColumnEnum.Group]; }
                        if (array.Length > 1) { item.Channel = array[(int)ColumnEnum.Channel]; }
                        if (array.Length > 2) { item.DataName = array[(int)ColumnEnum.DataName]; }
                        if (array.Length > 3) { item.Unit = array[(int)ColumnEnum.Unit]; }
                        // Columns beyond the fifth are ignored.
                        if (array.Length > 4) { item.ItemName = array[(int)ColumnEnum.ItemName]; }
                        itemList.Add(item);
                    }
                }
            }
            return itemList;
        }
    }
}
