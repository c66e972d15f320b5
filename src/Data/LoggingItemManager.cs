/*
 * Keeps the logging item definitions and the model list and answers lookups over them. The three
 * Read methods must run in order: ReadLoggingItemFile loads the item definitions, ReadModelFile
 * loads the models, and ReadModelItemFile fills each model's ItemList from its own file. The query
 * methods match group, channel, model name and data name without regard to case, and resolve model
 * items to definitions through GetLoggingItem, which returns null when no code matches. Several
 * methods return or change lists in place instead of copying them, so callers share those lists
 * with the manager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LoggingUnitUtility.Resource;

namespace LoggingUnitUtility.Data
{
    /// <summary>
    /// 計測ログ項目情報、機種情報を管理
    /// </summary>
    public class LoggingItemManager
    {
        //--------------------
        // インスタンス変数
        //--------------------
        /// <summary>計測ログ項目一覧</summary>
        private List<LoggingItem> _loggingItemList;
        /// <summary>機種情報一覧</summary>
        private List<Model> _modelList;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingItemManager()
        {
            // Both lists start empty, so queries before any Read return empty results instead of
            // failing.
            _loggingItemList = new List<LoggingItem>();
            _modelList = new List<Model>();
        }

        /// <summary>
        /// 計測ログ項目定義ファイルを読み込む
        /// </summary>
        public void ReadLoggingItemFile()
        {
            LoggingItemFile file = new LoggingItemFile();
            // Replaces the whole item list; lists returned earlier by GetLoggingItemList still
            // refer to the old list.
            _loggingItemList = file.Read(Config.LoggingItemFilePath);
        }

        /// <summary>
        /// モデルファイルを読み込む
        /// </summary>
        public void ReadModelFile()
        {
            ModelFile file = new ModelFile();
            // The manager passes itself to the model reader, so ReadLoggingItemFile is expected to
            // run first.
            _modelList = file.Read(Config.ModelFilePath, this);
        }

        /// <summary>
        /// モデル項目ファイルを読み込む
        /// </summary>
        public void ReadModelItemFile()
        {
            // Only models with a non-empty item file name are updated; the others keep the empty
            // ItemList set by the Model constructor.
            if (_modelList == null) { return; }
            ModelItemFile file = new ModelItemFile();
            foreach (Model model in _modelList)
            {
                if (!string.IsNullOrEmpty(model.ItemFileName))
                {
                    string filePath =
                       Path.Combine(Config.ModelDirPath, model.ItemFileName);
                    model.ItemList = file.Read(filePath);
                }
            }
        }

        /// <summary>
        /// モデル名からモデル情報を取得
        /// </summary>
        /// <param name="modelName">モデル名</param>
        /// <returns>モデル情報、見つからなかった場合はnull</returns>
        public Model GetModel(string modelName)
        {
            Model model = null;
            // Linear search that returns the first model whose name matches without regard to
            // case.
            foreach (Model item in _modelList)
            {
                if (string.Compare(item.ModelName, modelName, true) == 0) { model = item; break; }
            }
            return model;
        }

        /// <summary>
        /// 親機用のモデル情報を取得（親Unit or D-Line or Rep-FD）
        /// </summary>
        /// <returns>モデル情報(Bs)</returns>
        public List<Model> GetBsModelList()
        {
            List<Model> modelList = new List<Model>();
            foreach (Model item in _modelList)
            {
                // Parent-side models are those of type Single or Multi_Bs.
                if (item.UnitType == Model.UnitTypeEnum.Single ||
                    item.UnitType == Model.UnitTypeEnum.Multi_Bs) { modelList.Add(item); }
            }
            return modelList;
        }

        /// <summary>
        /// 子機用のモデル情報を取得(PM-Ex)
        /// </summary>
        /// <returns>モデル情報(Ex)</returns>
        public List<Model> GetExModelList()
        {
            List<Model> modelList = new List<Model>();
            foreach (Model item in _modelList)
            {
                if (item.UnitType == Model.UnitTypeEnum.Multi_Ex) { modelList.Add(item); }
            }
            return modelList;
        }

        /// <summary>
        /// 計測ログ項目定義情報を取得
        /// </summary>
        /// <returns>計測ログ項目定義情報一覧</returns>
        public List<LoggingItem> GetLoggingItemList()
        {
            // Returns the manager's own list, not a copy.
            return _loggingItemList;
        }

        /// <summary>
        /// モデル名から計測ログ項目定義情報を取得
        /// </summary>
        /// <param name="modelName">モデル名</param>
        /// <returns>計測ログ項目定義情報一覧</returns>
        public List<LoggingItem> GetLoggingItemList(string modelName)
        {
            return GetLoggingItemList(modelName, string.Empty);
        }

        /// <summary>
        /// モデル名、結線モードから計測ログ項目定義情報を取得
        /// </summary>
        /// <param name="modelName">モデル名</param>
        /// <param name="phaseWire">結線モード(1P2W, 1P3W, 3P3W, 3P4W)</param>
        /// <returns>計測ログ項目定義情報一覧</returns>
        public List<LoggingItem> GetLoggingItemList(string modelName, string phaseWire)
        {
            // With no model name, or a name that matches no model, the full definition list itself
            // is returned, not a filtered copy.
            if (string.IsNullOrEmpty(modelName)) { return _loggingItemList; }
            Model model = GetModel(modelName);
            if (model == null) { return _loggingItemList; }

            List<LoggingItem> loggingItemList = new List<LoggingItem>();
            // Items are picked by the flag for the chosen wiring mode; any other text, including
            // the empty string used by the one-argument overload, takes every model item in order.
            switch (phaseWire.ToUpper())
            {
                case "1P2W":
                    foreach (ModelItem item in model.ItemList)
                    {
                        // GetLoggingItem returns null when no definition has the same group and
                        // channel, so the result can hold null entries.
                        if (item._1P2W) { loggingItemList.Add(GetLoggingItem(item.Group, item.Channel)); }
                    }
                    break;
                case "1P3W":
                    foreach (ModelItem item in model.ItemList)
                    {
                        if (item._1P3W) { loggingItemList.Add(GetLoggingItem(item.Group, item.Channel)); }
                    }
                    break;
                case "3P3W":
                    foreach (ModelItem item in model.ItemList)
                    {
                        if (item._3P3W) { loggingItemList.Add(GetLoggingItem(item.Group, item.Channel)); }
                    }
                    break;
                case "3P4W":
                    foreach (ModelItem item in model.ItemList)
                    {
                        if (item._3P4W) { loggingItemList.Add(GetLoggingItem(item.Group, item.Channel)); }
                    }
                    break;
                default:
                    loggingItemList = GetLoggingItemList(model.ItemList);
                    break;
            }
            return loggingItemList;
        }

        /// <summary>
        /// モデル名から結線モード情報を取得
        /// </summary>
        /// <param name="modelName">モデル名</param>
        /// <returns>結線モード(1P2W, 1P3W, 3P3W, 3P4W)</returns>
        public List<string> GetPhaseWireList(string modelName)
        {
            List<string> phaseWireList = new List<string>();
            string[] phaseWires = { "1P2W", "1P3W", "3P3W", "3P4W" };
            foreach (string phaseWire in phaseWires)
            {
                // A mode is listed when it selects at least one item; for an empty or unknown
                // model name every call returns the full list, so all four modes are listed
                // whenever that list is non-empty.
                if (GetLoggingItemList(modelName, phaseWire).Count > 0)
                {
                    phaseWireList.Add(phaseWire);
                }
            }
            return phaseWireList;
        }

        /// <summary>
        /// 計測ログ項目定義情報を取得
        /// </summary>
        /// <param name="group">グループ</param>
        /// <param name="channel">チャネル</param>
        /// <returns>計測ログ項目定義情報、見つからなかった場合はnull</returns>
        public LoggingItem GetLoggingItem(string group, string channel)
        {
            LoggingItem item = null;
            foreach (LoggingItem _item in _loggingItemList)
            {
                // Both codes are compared without regard to case, and the first matching
                // definition wins.
                if (string.Compare(_item.Channel, channel, true) == 0 &&
                    string.Compare(_item.Group, group, true) == 0)
                {
                    item = _item; break;
                }
            }
            return item;
        }

        /// <summary>
        /// データ名・単位から計測ログ項目定義情報を取得
        /// </summary>
        /// <param name="dataName">データ名</param>
        /// <param name="unit">単位</param>
        /// <returns>計測ログ項目定義情報、見つからなかった場合はnull</returns>
        public LoggingItem GetLoggingItemByDataName(string dataName, string unit)
        {
            LoggingItem item = null;
            List<LoggingItem> itemList = GetLoggingItemListByDataName(dataName);
            if (itemList.Count > 0)
            {
                foreach (LoggingItem _item in itemList)
                {
                    // Prefers the definition whose unit also matches; if none does, the first
                    // definition with that data name is used, and null is returned only when the
                    // data name is absent.
                    if (string.Compare(_item.Unit, unit, true) == 0)
                    {
                        item = _item; break;
                    }
                }
                if (item == null) { item = itemList[0]; }
            }
            return item;
        }

        /// <summary>
        /// データ名から計測ログ項目定義情報を取得
        /// </summary>
        /// <param name="dataName">データ名</param>
        /// <returns>計測ログ項目定義情報一覧、見つからなかった場合は空リスト</returns>
        public List<LoggingItem> GetLoggingItemListByDataName(string dataName)
        {
            List<LoggingItem> itemList = new List<LoggingItem>();
            foreach (LoggingItem _item in _loggingItemList)
            {
                // Collects every definition with the data name, compared without regard to case,
                // keeping file order.
                if (string.Compare(_item.DataName, dataName, true) == 0)
                {
                    itemList.Add(_item);
                }
            }
            return itemList;
        }

        /// <summary>
        /// モデル項目定義情報一覧を計測ログ項目定義情報一覧に変換
        /// </summary>
        /// <param name="modelItemList">モデル項目定義情報</param>
        /// <returns>計測ログ項目定義情報一覧（null項目は含まない）</returns>
        public List<LoggingItem> GetLoggingItemList(List<ModelItem> modelItemList)
        {
            List<LoggingItem> loggingItemList = new List<LoggingItem>();
            LoggingItem loggingItem = null;
            foreach (ModelItem modelItem in modelItemList)
            {
                // A null model item, or one whose codes match no definition, adds a null entry, so
                // the output keeps the same length and positions as the input.
                if (modelItem == null) { loggingItem = null; }
                else { loggingItem = GetLoggingItem(modelItem.Group, modelItem.Channel); }
                loggingItemList.Add(loggingItem);
            }
            return loggingItemList;
        }

        /// <summary>
        /// デフォルト項目定義情報一覧を計測ログ項目定義情報一覧に変換
        /// </summary>
        /// <param name="modelName">モデル名</param>
        /// <param name="itemCount">可変長が必要な場合は、項目数を指定</param>
        /// <returns>計測ログ項目定義情報一覧</returns>
        public List<LoggingItem> GetDefaultLoggingItemList(string modelName, int itemCount)
        {
            List<LoggingItem> loggingItemList;
            Model model = GetModel(modelName);
            // An unknown model gives itemCount blank items.
            if (model == null) { loggingItemList = GetBlankItemList(itemCount); }
            else
            {
                // The model's defaults are copied, so trimming here does not change the model's
                // own list.
                loggingItemList = new List<LoggingItem>(model.DefaultItemList);
                // The copy is only shortened, never padded; for example ten defaults with
                // itemCount 6 give six items, while four defaults give four.
                if (loggingItemList.Count > itemCount)
                {
                    loggingItemList.RemoveRange(itemCount, loggingItemList.Count - itemCount);
                }
            }
            return loggingItemList;
        }

        /// <summary>
        /// ブランクの計測項目一覧を取得
        /// </summary>
        /// <param name="itemCount">項目数を指定</param>
        /// <returns>計測ログ項目一覧</returns>
        public List<LoggingItem> GetBlankItemList(int itemCount)
        {
            List<LoggingItem> loggingItemList = new List<LoggingItem>();
            for (int index = 0; index < itemCount; index++)
            {
                // Each slot gets its own new instance, so changing one blank item does not affect
                // the others.
                loggingItemList.Add(new LoggingItem());
            }
            return loggingItemList;
        }

        /// <summary>
        /// 計測項目一覧の項目数を規定数に合わせる
        /// </summary>
        /// <param name="itemList">計測ログ項目一覧</param>
        /// <param name="fixedCount">規定数</param>
        /// <returns>計測ログ項目一覧（規定数に加工済み）</returns>
        public List<LoggingItem> FixItemListCount(List<LoggingItem> itemList, int fixedCount)
        {
            // The list passed in is changed in place and returned; only a null argument gets a new
            // list.
            if (itemList == null) { itemList = new List<LoggingItem>(); }
            if (itemList.Count > fixedCount)
            {
                // For example a list of 7 items with fixedCount 5 loses its last 2.
                itemList.RemoveRange(fixedCount, itemList.Count - fixedCount);
            }
            else if (itemList.Count < fixedCount)
            {
                // For example a list of 3 items with fixedCount 5 gains 2 new blank items at the
                // end.
                itemList.AddRange(this.GetBlankItemList(fixedCount - itemList.Count));
            }
            return itemList;
        }
    }
}
