/*
 * Reads a tab-separated model settings file line by line and builds one Model per line that does
 * not start with "#", in file order. Columns are mapped by position to model name, unit type,
 * channel count, item file name and then a run of default item keys. Each default key is resolved
 * through the LoggingItemManager passed in, so the defaults depend on what that manager holds when
 * Read is called. Every model gets Config.MaxItemCount default slots appended, with null in any
 * slot that has no usable key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LoggingUnitUtility.Data
{
    /// <summary>
    /// 機種設定ファイルの処理クラス。
    /// </summary>
    public class ModelFile
    {
        #region [Field]

        /// <summary>機種設定ファイルのデリミタ。</summary>
        private const char DELIMITER = '\t';

        #endregion

        #region [Private Enum]

        /// <summary>機種設定ファイルの項目順序列挙子。</summary>
        private enum ColumnEnum
        {
            /// <summary>機種名</summary>
            ModelName = 0,

            /// <summary>ユニット構成</summary>
            UnitType,

            /// <summary>ユニット数</summary>
            Channels,

            /// <summary>項目一覧ファイル名</summary>
            ItemFileName,

            /// <summary>項目名1</summary>
            DefaultItem_1st,
        }

        #endregion

        #region [public Method]

        /// <summary>
        /// 機種設定ファイルを読み込みます。
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="itemManager">Loggingアイテム管理クラス</param>
        /// <returns>機種設定List</returns>
        public List<Model> Read(string filePath, LoggingItemManager itemManager)
        {
            List<Model> modelList = new List<Model>();

            // The encoding comes from the configured code page name, and the using block disposes
            // the reader even if parsing throws partway.
            using (StreamReader reader = new StreamReader(filePath, Encoding.GetEncoding(Config.CodePageNames.ModelFile)))
            {
                string readString;

                while ((readString = reader.ReadLine()) != null)
                {
                    // Only "#" lines are skipped; an empty line splits into one empty column and
                    // still yields a Model whose name is an empty string.
                    if (!readString.StartsWith("#"))
                    {
                        // Split keeps empty fields, so column positions hold when a field is
                        // blank; for example "M1\t\t3" gives an empty unit type column and a
                        // channel column of "3".
                        string[] columns = readString.Split(DELIMITER);
                        Model model = new Model();

                        // Each length check guards against short lines; any field past the end of
                        // the line keeps whatever the Model constructor set.
                        if (columns.Length > (int)ColumnEnum.ModelName)
                        {
                            model.ModelName = columns[(int)ColumnEnum.ModelName];
                        }

                        if (columns.Length > (int)ColumnEnum.UnitType)
                        {
                            Model.UnitTypeEnum unitType;

                            // Any text that is not an accepted enum value falls back to Single.
                            if (Enum.TryParse<Model.UnitTypeEnum>(columns[(int)ColumnEnum.UnitType], out unitType))
                            {
                                model.UnitType = unitType;
                            }
                            else
                            {
                                model.UnitType = Model.UnitTypeEnum.Single;
                            }
                        }

                        if (columns.Length > (int)ColumnEnum.Channels)
                        {
                            string strChannels = columns[(int)ColumnEnum.Channels];
                            int val;
                            // TryParse leaves val at 0 on failure, so text, zero and negatives all
                            // end up as 1: "abc" gives 1, "-2" gives 1, "4" gives 4.
                            int.TryParse(strChannels, out val);

                            if (val > 0)
                            {
                                model.Channels = val;
                            }
                            else
                            {
                                model.Channels = 1;
                            }
                        }

                        if (columns.Length > (int)ColumnEnum.ItemFileName)
                        {
                            model.ItemFileName = columns[(int)ColumnEnum.ItemFileName];
                        }

                        // The loop always runs Config.MaxItemCount times, however many columns the
                        // line has; slot iItem reads column 4 + iItem, so slot 0 reads the fifth
                        // field.
                        for (int iItem = 0; iItem < Config.MaxItemCount; iItem++)
                        {
                            // Reset on every pass so a missing or short key adds null rather than
                            // the item from the previous slot.
                            LoggingItem item = null;
                            int column = (int)ColumnEnum.DefaultItem_1st + iItem;

                            if (columns.Length > column)
                            {
                                string itemKey = columns[column];

                                // Only a 4-character key is looked up, split as 2-character group
                                // plus 2-character channel; for example "ABCD" gives group "AB",
                                // channel "CD". Any other length leaves a null entry in the slot.
                                if (itemKey.Length == 4)
                                {
                                    string group = itemKey.Substring(0, 2);
                                    string channel = itemKey.Substring(2, 2);
                                    item = itemManager.GetLoggingItem(group, channel);
                                }
                            }

                            // Null entries are added too, keeping each slot index aligned with its
                            // column.
                            model.DefaultItemList.Add(item);
                        }

                        modelList.Add(model);
                    }
                }
            }

            // A file with no lines or only "#" lines returns an empty list.
            return modelList;
        }

        #endregion
    }
}
