/*
 * Reads the tab-separated item settings file into a list of ModelItem, one per line not starting
 * with "#", in file order. Fields map by position to group, channel and four wiring flags, and a
 * flag is set true only when its field is exactly "1". Columns missing from a short line keep the
 * ModelItem constructor defaults.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LoggingUnitUtility.Data
{
    /// <summary>
    /// Loggingアイテム設定ファイルの処理クラス。
    /// </summary>
    public class ModelItemFile
    {
        #region [Field]

        /// <summary>Loggingアイテム設定ファイルのデリミタ。</summary>
        private const char DELIMITER = '\t';

        #endregion

        #region [Private Enum]

        /// <summary>Loggingアイテム設定ファイルの項目順序列挙子。</summary>
        private enum ColumnEnum
        {
            /// <summary>Loggingアイテムグループ</summary>
            Group = 0,

            /// <summary>チャンネル</summary>
            Channel,

            /// <summary>単相２線</summary>
            _1P2W,

            /// <summary>単相３線</summary>
            _1P3W,

            /// <summary>三相３線</summary>
            _3P3W,

            /// <summary>三相４線</summary>
            _3P4W,
        }

        #endregion

        #region [public Method]

        /// <summary>
        /// Loggingアイテム設定ファイルを読み込みます。
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>Loggingアイテム設定List</returns>
        public List<ModelItem> Read(string filePath)
        {
            List<ModelItem> list = new List<ModelItem>();

            // Encoding comes from the configured code page name; the using block closes the file
            // even if a line throws.
            using (StreamReader reader = new StreamReader(filePath, Encoding.GetEncoding(Config.CodePageNames.ModelItemFile)))
            {
                string readString;

                while ((readString = reader.ReadLine()) != null)
                {
                    // Empty lines are not skipped and produce an item with an empty group and
                    // channel.
                    if (!readString.StartsWith("#"))
                    {
                        string[] columns = readString.Split(DELIMITER);
                        ModelItem item = new ModelItem();

                        if (columns.Length > (int)ColumnEnum.Group)
                        {
                            item.Group = columns[(int)ColumnEnum.Group];
                        }

                        if (columns.Length > (int)ColumnEnum.Channel)
                        {
                            item.Channel = columns[(int)ColumnEnum.Channel];
                        }

                        if (columns.Length > (int)ColumnEnum._1P2W)
                        {
                            // The comparison is exact, so "1 " or "true" read as false; for
                            // example "AB\tCD\t1\t0" gives _1P2W true, _1P3W false, and the two
                            // missing three-phase flags stay false.
                            item._1P2W = columns[(int)ColumnEnum._1P2W] == "1";
                        }

                        if (columns.Length > (int)ColumnEnum._1P3W)
                        {
                            item._1P3W = columns[(int)ColumnEnum._1P3W] == "1";
                        }

                        if (columns.Length > (int)ColumnEnum._3P3W)
                        {
                            item._3P3W = columns[(int)ColumnEnum._3P3W] == "1";
                        }

                        if (columns.Length > (int)ColumnEnum._3P4W)
                        {
                            item._3P4W = columns[(int)ColumnEnum._3P4W] == "1";
                        }

                        list.Add(item);
                    }
                }
            }

            // An empty file or one with only "#" lines returns an empty list.
            return list;
        }

        #endregion
    }
}
