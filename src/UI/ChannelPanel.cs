/*
 * A user control for one channel that holds two LoggingItemGrid views, one for the day list and
 * one for the hour list, plus an edit button that opens a dialog over both. SetUnitData stores the
 * unit, model and wiring, recolours the panel, gives both grids the same allowed-item list and,
 * when asked, replaces their items with model defaults. The count setters and disabling the panel
 * resize or blank the lists through ItemManager. Until ItemManager is assigned those list
 * operations do nothing, so it should be set before counts and unit data for them to take effect.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using LoggingUnitUtility.Data;

namespace LoggingUnitUtility.UI
{
    /// <summary>
    ///  チャンネルパネルコントロールです。
    /// </summary>
    public partial class ChannelPanel : UserControl
    {
        #region [Field]

        /// <summary>ユニット名</summary>
        private string _unitName;

        /// <summary>機種設定</summary>
        private Model _model;

        /// <summary>結線式</summary>
        private string _phaseWire;

        /// <summary>Loggingアイテムグリッド用ContextMenuStrip</summary>
        private ContextMenuStrip _menuGrid;

        /// <summary>Loggingアイテム数（日区分）</summary>
        private int _itemCount_D;

        /// <summary>Loggingアイテム数（時区分）</summary>
        private int _itemCount_H;


        #endregion

        #region [public Property]

        /// <summary>
        /// Loggingアイテム管理クラスを取得または設定します。
        /// </summary>
        [DefaultValue(null)]
        public LoggingItemManager ItemManager { get; set; }

        /// <summary>
        /// チャンネルラベルの文字列を取得または設定します。
        /// </summary>
        public string ChannelName
        {
            get { return lblChannel.Text; }
            set { lblChannel.Text = value; }
        }

        /// <summary>
        /// Loggingアイテムリスト(日区分)を取得または設定します。
        /// </summary>
        [DefaultValue(null)]
        public List<LoggingItem> ItemList_D
        {
            // The panel keeps no copy of its own; get and set go straight to the day grid's
            // ItemList.
            get { return this.grdItem_D.ItemList; }
            set { this.grdItem_D.ItemList = value; }
        }

        /// <summary>
        /// Loggingアイテムリスト(時区分)を取得または設定します。
        /// </summary>
        [DefaultValue(null)]
        public List<LoggingItem> ItemList_H
        {
            get { return this.grdItem_H.ItemList; }
            set { this.grdItem_H.ItemList = value; }
        }

        /// <summary>
        /// Loggingアイテムグリッド用ContextMenuStripを取得または設定します。
        /// </summary>
        [DefaultValue(null)]
        public ContextMenuStrip GridContextMenuStrip
        {
            get
            {
                return _menuGrid;
            }
            set
            {
                // One menu instance is attached to both grids; handlers can tell which grid it
                // serves through ActiveGrid.
                _menuGrid = value;
                this.grdItem_D.ContextMenuStrip = _menuGrid;
                this.grdItem_H.ContextMenuStrip = _menuGrid;
            }
        }

        /// <summary>
        /// アクティブLoggingアイテムグリッドを取得します。
        /// </summary>
        public LoggingItemGrid ActiveGrid
        {
            get
            {
                // Null when focus inside the panel is on the edit button or on no grid, so callers
                // must check for null.
                return this.ActiveControl as LoggingItemGrid;
            }
        }

        /// <summary>
        /// Loggingアイテム数（日区分）を取得または設定します。
        /// </summary>
        public int ItemCount_D
        {
            get
            {
                return _itemCount_D;
            }
            set
            {
                // Setting either count refits both lists at once through SetItemCount, not only
                // the matching one.
                _itemCount_D = value;
                SetItemCount();
            }
        }

        /// <summary>
        /// Loggingアイテム数（時区分）を取得または設定します。
        /// </summary>
        public int ItemCount_H
        {
            get
            {
                return _itemCount_H;
            }
            set
            {
                _itemCount_H = value;
                SetItemCount();
            }
        }

        #endregion

        #region [Ctor]

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ChannelPanel()
        {
            InitializeComponent();
        }

        #endregion

        #region [Event Method]

        /// <summary>
        /// EnabledChangedイベントメソッド。
        /// 無効時には、Logging要素をクリアします。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータ。</param>
        private void ChannelPanel_EnabledChanged(object sender, EventArgs e)
        {
            // Only the panel's own disabling counts: a parent disabled around a modal dialog
            // leaves the items.
            if (!this.Enabled && (this.Parent == null || this.Parent.Enabled))
            {
                ClearItem();
            }
        }

        /// <summary>
        /// BackColorChangedイベントメソッド。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータ。</param>
        private void ChannelPanel_BackColorChanged(object sender, EventArgs e)
        {
            // SetUnitData assigns BackColor, so the unit colour reaches both grids through this
            // handler.
            this.grdItem_D.BackColor = this.BackColor;
            this.grdItem_H.BackColor = this.BackColor;
        }

        #endregion

        #region [public Method]

        /// <summary>
        /// 入力不備の有無を返します。
        /// </summary>
        /// <returns>true：不備あり、false：不備なし。</returns>
        public bool IsExistInvalidItem()
        {
            // Short-circuits: the hour grid is not checked once the day grid reports a problem.
            return this.grdItem_D.IsExistInvalidItem() || this.grdItem_H.IsExistInvalidItem();
        }

        /// <summary>
        /// 入力状態がすべて空白かどうかを返します。
        /// </summary>
        /// <returns>true：空白、false：空白以外の入力あり。</returns>
        public bool IsBlank()
        {
            return this.grdItem_D.IsBlank() && this.grdItem_H.IsBlank();
        }

        /// <summary>
        /// ユニットデータを設定します。
        /// </summary>
        /// <param name="unitName">ユニット名</param>
        /// <param name="model">機種名</param>
        /// <param name="phaseWire">結線式</param>
        /// <param name="unitColor">機種カラー</param>
        /// <param name="overWriteItem">アイテム上書きフラグ</param>
        public void SetUnitData(string unitName, Model model, string phaseWire, Color unitColor, bool overWriteItem)
        {
            // Must be worked out before _model is overwritten below; models are compared by
            // ModelName only, so a different Model object with the same name counts as no change.
            bool isModelChanged = false;

            if (_model == null)
            {
                // 設定済みの機種がnullだった場合、新しい機種はnull以外の場合に機種が変わったと見なす
                isModelChanged = (model != null);
            }
            else
            {
                // 設定済みの機種がnull以外の場合は、新しい機種がnullまたは機種名が前回と異なると場合に機種が変わったと見なす
                isModelChanged = ((model == null) || (this._model.ModelName != model.ModelName));
            }

            // These fields and the colour are stored even without an item manager, so the edit
            // dialog still gets them.
            this._unitName = unitName;
            this._model = model;
            this._phaseWire = phaseWire;
            this.BackColor = unitColor;

            // Without an item manager the grids keep both their items and their allowed-item lists
            // unchanged.
            if (this.ItemManager == null)
            {
                return;
            }

            List<LoggingItem> newDefaultItemList_D;
            List<LoggingItem> newDefaultItemList_H;
            List<LoggingItem> validItemList;

            // With no model, the defaults are blank lists sized to the current counts and every
            // item is allowed.
            if (model == null)
            {
                newDefaultItemList_D = this.ItemManager.GetBlankItemList(this.ItemCount_D);
                newDefaultItemList_H = this.ItemManager.GetBlankItemList(this.ItemCount_H);
                validItemList = this.ItemManager.GetLoggingItemList();
            }
            else
            {
                // Both defaults come from the same model name, differing only in the requested
                // count; the allowed items are filtered by model and wiring.
                newDefaultItemList_D = this.ItemManager.GetDefaultLoggingItemList(this._model.ModelName, this.ItemCount_D);
                newDefaultItemList_H = this.ItemManager.GetDefaultLoggingItemList(this._model.ModelName, this.ItemCount_H);
                validItemList = this.ItemManager.GetLoggingItemList(this._model.ModelName, this._phaseWire);
            }

            // The same list object goes to both grids, and the edit dialog reads it back from the
            // day grid.
            this.grdItem_D.ValidItemList = validItemList;
            this.grdItem_H.ValidItemList = validItemList;

            // With overWriteItem true, a null model always blanks both lists, even if the previous
            // model was also null, while a model replaces them only when its name differs;
            // otherwise current items stay even if the new allowed list no longer contains them.
            if (overWriteItem)
            {
                // 初回または、別機種に切り替え時は現在のアイテムを上書きする。
                if (isModelChanged || model == null)
                {
                    // 設定値初期化
                    this.grdItem_D.ItemList = newDefaultItemList_D;
                    this.grdItem_H.ItemList = newDefaultItemList_H;
                }
            }
        }

        /// <summary>
        /// Loggingアイテムリストの項目数を設定します。
        /// </summary>
        private void SetItemCount()
        {
            // 初回はnull
            if (this.ItemManager == null)
            {
                return;
            }

            // Each list is refitted from its current contents to its own count, and the result
            // replaces the grid's list.
            this.grdItem_D.ItemList = this.ItemManager.FixItemListCount(this.grdItem_D.ItemList, this.ItemCount_D);
            this.grdItem_H.ItemList = this.ItemManager.FixItemListCount(this.grdItem_H.ItemList, this.ItemCount_H);
        }

        #endregion

        #region [private Method]

        /// <summary>
        /// チャンネルを空白に設定します。
        /// </summary>
        private void ClearItem()
        {
            // 初回はnull
            if (this.ItemManager == null)
            {
                return;
            }

            // Called when the panel itself is disabled; the blank lists are sized to the current
            // counts.
            this.grdItem_D.ItemList = this.ItemManager.GetBlankItemList(this.ItemCount_D);
            this.grdItem_H.ItemList = this.ItemManager.GetBlankItemList(this.ItemCount_H);
        }

        #endregion

        #region [UI Event Method]

        /// <summary>
        /// Click : 編集ボタン
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータ。</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The dialog gets the panel colour for both unit and channel colour, and the day
            // grid's allowed list, which SetUnitData keeps equal to the hour grid's.
            using (LoggingItemSettingForm frm = new LoggingItemSettingForm())
            {
                frm.UnitColor = this.BackColor;
                frm.UnitName = this._unitName;

                // With no model the dialog's ModelName is left unset.
                if (this._model != null)
                {
                    frm.ModelName = this._model.ModelName;
                }

                frm.PhaseWire = this._phaseWire;
                frm.ChannelColor = this.BackColor;
                frm.ChannelName = this.ChannelName;
                frm.ItemList_D = this.grdItem_D.ItemList;
                frm.ItemList_H = this.grdItem_H.ItemList;
                frm.ValidItemList = this.grdItem_D.ValidItemList;

                // Owned by this panel; the grids change only if the dialog returns OK, so
                // cancelling keeps the current lists.
                DialogResult ret = frm.ShowDialog(this);

                if (ret == DialogResult.OK)
                {
                    this.grdItem_D.ItemList = frm.ItemList_D;
                    this.grdItem_H.ItemList = frm.ItemList_H;
                }
            }
        }

        #endregion
    }
}
