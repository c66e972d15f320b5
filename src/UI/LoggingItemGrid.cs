/*
 * A user control that shows a list of logging items as single-column rows of item names, colors
 * items missing from a separate valid list in crimson, and lets callers paste, clear and move the
 * selected entries. Row i always shows _itemList[i]. Setting ItemList copies the list and rebuilds
 * the rows only when the count changes. Each editing method changes _itemList in place and then
 * calls UpdateRows to redraw names and text colors. Row background colors are set per row, so they
 * are reapplied on focus, enabled-state changes and whenever rows are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LoggingUnitUtility.Data;

namespace LoggingUnitUtility.UI
{
    public partial class LoggingItemGrid : UserControl
    {
        /// <summary>
        /// 無効要素の前景色
        /// </summary>
        private static Color _foreColor_invalid = Color.Crimson;

        /// <summary>
        /// フォーカス入り時の背景色
        /// </summary>
        private static Color _backColor_selection_enter = Color.FromArgb(130, 188, 255);

        /// <summary>
        /// 無効時の行の背景色
        /// </summary>
        private static Color _backColor_disabled = Color.FromArgb(240, 240, 240);

        /// <summary>
        /// Private copy of the items; the editing methods replace elements but never change the
        /// count.
        /// </summary>
        private List<LoggingItem> _itemList;

        /// <summary>
        /// ロギング対象要素のリスト
        /// </summary>
        [DefaultValue(null)]
        public List<LoggingItem> ItemList { get { return _itemList; } set { SetItemList(value); } }

        /// <summary>
        /// Items that ValidateItem compares against; while null, every item counts as valid.
        /// </summary>
        private List<LoggingItem> _validItemList;

        /// <summary>
        /// 有効なロギング対象要素のリスト
        /// </summary>
        [DefaultValue(null)]
        public List<LoggingItem> ValidItemList { get { return _validItemList; } set { SetValidItemList(value); } }

        /// <summary>
        /// スクロールバーの設定
        /// </summary>
        [DefaultValue(ScrollBars.None)]
        public ScrollBars GridScrollBars
        {
            get
            {
                return grdItem.ScrollBars;
            }
            set
            {
                grdItem.ScrollBars = value;
            }
        }

        public LoggingItemGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ロードイベント処理
        /// </summary>
        private void LoggingItemGrid_Load(object sender, EventArgs e)
        {
            // Applies the enabled or disabled row colors to any rows that already exist when the
            // control loads.
            LoggingItemGrid_EnabledChanged(null, null);
        }

        /// <summary>
        /// フォーカス入りイベント処理
        /// </summary>
        private void grdItem_Enter(object sender, EventArgs e)
        {
            // Both the selection rows and the control's own background take the focus color, which
            // shows in the 2-pixel margin around the grid.
            SetRowBackColor(grdItem.DefaultCellStyle.BackColor, _backColor_selection_enter);
            this.BackColor = _backColor_selection_enter;
        }

        /// <summary>
        /// フォーカス抜けイベント処理
        /// </summary>
        private void grdItem_Leave(object sender, EventArgs e)
        {
            SetRowBackColor(grdItem.DefaultCellStyle.BackColor, grdItem.DefaultCellStyle.SelectionBackColor);
            this.BackColor = Parent.BackColor;
        }

        /// <summary>
        /// 有効状態変更イベント処理
        /// </summary>
        private void LoggingItemGrid_EnabledChanged(object sender, EventArgs e)
        {
            // When disabled, normal and selected rows get the same gray, so the selection is
            // hidden.
            if (this.Enabled)
            {
                SetRowBackColor(grdItem.DefaultCellStyle.BackColor, grdItem.DefaultCellStyle.SelectionBackColor);
            }
            else
            {
                SetRowBackColor(_backColor_disabled, _backColor_disabled);
            }
        }

        /// <summary>
        /// 行背景色を設定する
        /// </summary>
        /// <param name="backColor">背景色</param>
        /// <param name="selectionBackColor">選択時背景色</param>
        private void SetRowBackColor(Color backColor, Color selectionBackColor)
        {
            // Only rows that exist now are colored; rows added later need another call, which
            // SetRows makes.
            foreach (DataGridViewRow row in grdItem.Rows)
            {
                row.DefaultCellStyle.BackColor = backColor;
                row.DefaultCellStyle.SelectionBackColor = selectionBackColor;
            }
        }

        /// <summary>
        /// グリッドの行数を設定する
        /// </summary>
        /// <param name="rowCount">行数</param>
        private void SetRows(int rowCount)
        {
            // The rows are rebuilt rather than resized, so any selection is lost.
            grdItem.Rows.Clear();

            if (rowCount > 0)
            {
                grdItem.Rows.Add(rowCount);
            }

            // New rows have no colors, so they get the focus colors or the enabled/disabled
            // colors, depending on the current state.
            if (grdItem.ContainsFocus)
            {
                grdItem_Enter(null, null);
            }
            else
            {
                LoggingItemGrid_EnabledChanged(null, null);
            }
        }

        /// <summary>
        /// ロギング対象要素のリストを設定する
        /// </summary>
        /// <param name="itemList">ロギング対象要素のリスト</param>
        private void SetItemList(List<LoggingItem> itemList)
        {
            if (itemList == null)
            {
                _itemList = null;
            }
            else
            {
                // The caller's list is copied, so later changes to it do not reach the grid. For
                // example, 8 items on a 5-row grid rebuild 8 rows; with equal counts the rows and
                // their selection are kept.
                _itemList = new List<LoggingItem>(itemList);
                if (itemList.Count != grdItem.Rows.Count)
                {
                    SetRows(itemList.Count);
                }
            }
            UpdateRows();
        }

        /// <summary>
        /// 有効なロギング対象要素のリストを設定する
        /// </summary>
        /// <param name="itemList">有効なロギング対象要素のリスト</param>
        private void SetValidItemList(List<LoggingItem> itemList)
        {
            if (itemList == null)
            {
                _validItemList = null;
            }
            else
            {
                _validItemList = new List<LoggingItem>(itemList);
            }
            // Every row is recolored, since the new valid list may change which items are invalid.
            UpdateRows();
        }

        /// <summary>
        /// 行の情報を更新する
        /// </summary>
        private void UpdateRows()
        {
            if (_itemList == null)
            {
                grdItem.Rows.Clear();
                return;
            }

            for (int i = 0; i < _itemList.Count; i++)
            {
                LoggingItem item = _itemList[i];

                // Stops at the last grid row if the item list is longer than the grid.
                if (i >= grdItem.Rows.Count)
                {
                    return;
                }

                DataGridViewRow row = grdItem.Rows[i];

                // 未定義データ
                if (item == null || item.IsBlank())
                {
                    // Empty slots show no text and the normal color, never the invalid color.
                    row.Cells[0].Value = string.Empty;

                    row.DefaultCellStyle.ForeColor = grdItem.DefaultCellStyle.ForeColor;
                    row.DefaultCellStyle.SelectionForeColor = grdItem.DefaultCellStyle.SelectionForeColor;

                    continue;
                }

                // 項目名
                row.Cells[0].Value = item.ItemName;

                // 有効性チェック
                if (ValidateItem(item))
                {
                    row.DefaultCellStyle.ForeColor = grdItem.DefaultCellStyle.ForeColor;
                    row.DefaultCellStyle.SelectionForeColor = grdItem.DefaultCellStyle.SelectionForeColor;
                }
                else
                {
                    // The crimson color is used for both normal and selected text, so an invalid
                    // row stays marked while selected.
                    row.DefaultCellStyle.ForeColor = _foreColor_invalid;
                    row.DefaultCellStyle.SelectionForeColor = _foreColor_invalid;
                }
            }
        }

        /// <summary>
        /// ロギング対象要素が有効かをチェックする
        /// </summary>
        /// <param name="item">ロギング対象要素</param>
        /// <returns></returns>
        private bool ValidateItem(LoggingItem item)
        {
            if (_validItemList == null)
            {
                return true;
            }

            // Null and blank items are never reported invalid, so empty slots do not count as
            // errors.
            if (item == null)
            {
                return true;
            }

            if (item.IsBlank())
            {
                return true;
            }

            foreach (LoggingItem validItem in _validItemList)
            {
                if (validItem != null)
                {
                    // Only Channel and Group are compared, ignoring case; for example, "CH1"/"g"
                    // matches "ch1"/"G".
                    if (string.Compare(validItem.Channel, item.Channel, true) == 0 && string.Compare(validItem.Group, item.Group, true) == 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 無効な要素が存在するか
        /// </summary>
        /// <returns></returns>
        public bool IsExistInvalidItem()
        {
            if (_itemList == null)
            {
                return false;
            }

            foreach (LoggingItem item in _itemList)
            {
                if (!ValidateItem(item))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 全ての要素が未定義か
        /// </summary>
        /// <returns></returns>
        public bool IsBlank()
        {
            if (_itemList == null)
            {
                return true;
            }

            foreach (LoggingItem item in _itemList)
            {
                // Null entries count as blank, the same as blank items.
                if (item == null)
                {
                    continue;
                }

                if (!item.IsBlank())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 選択されている項目の添字のリストを返す
        /// </summary>
        /// <returns></returns>
        public List<int> GetSelectedIndexies()
        {
            // Indices are collected in ascending row order.
            List<int> indexList = new List<int>();

            for (int i = 0; i < grdItem.Rows.Count; i++)
            {
                if (grdItem.Rows[i].Selected)
                {
                    indexList.Add(i);
                }
            }

            return indexList;
        }

        /// <summary>
        /// 選択されている項目のリストを返す
        /// </summary>
        /// <returns></returns>
        public List<LoggingItem> GetSelectedItemList()
        {
            List<LoggingItem> itemList = new List<LoggingItem>();

            for (int i = 0; i < grdItem.Rows.Count; i++)
            {
                if (grdItem.Rows[i].Selected)
                {
                    // Relies on _itemList having at least as many entries as the grid has rows.
                    itemList.Add(_itemList[i]);
                }
            }

            return itemList;
        }

        /// <summary>
        /// 項目をペーストする
        /// </summary>
        /// <param name="copyList">コピー元リスト</param>
        public void PasteItems(List<LoggingItem> copyList)
        {
            PasteItems(copyList, false);
        }

        /// <summary>
        /// 項目をペーストする
        /// </summary>
        /// <param name="copyList">コピー元リスト</param>
        /// <param name="selectNextRow">ペースト後に後要素をフォーカスするか</param>
        public void PasteItems(List<LoggingItem> copyList, bool selectNextRow)
        {
            // With nothing selected, nothing is pasted.
            if (grdItem.SelectedRows.Count == 0)
            {
                return;
            }

            // 行選択解除
            List<int> indexList = GetSelectedIndexies();
            // Pasting starts at the lowest selected row, however many rows are selected, and every
            // selection is cleared first.
            int index = indexList[0];
            foreach (DataGridViewRow row in grdItem.SelectedRows)
            {
                row.Selected = false;
            }

            // 選択位置にペースト
            for (int i = 0; i < copyList.Count; i++)
            {
                // Items past the last slot are dropped. For example, with 10 rows, index 8 and 3
                // items, rows 8 and 9 are filled and the third item is discarded.
                if (index + i >= _itemList.Count)
                {
                    break;
                }

                _itemList[index + i] = copyList[i];
            }

            // 選択状態更新
            if (selectNextRow)
            {
                // 後要素選択
                index += copyList.Count;
                // The row after the pasted block is selected, clamped to the last row; in the
                // example, 8 + 3 = 11 becomes 9.
                if (index >= grdItem.Rows.Count)
                {
                    index = grdItem.Rows.Count - 1;
                }

                grdItem.Rows[index].Selected = true;
            }
            else
            {
                // 先要素選択
                for (int i = 0; i < copyList.Count; i++)
                {
                    // Otherwise the pasted rows themselves are reselected, up to the last row.
                    if (index + i >= grdItem.Rows.Count)
                    {
                        break;
                    }

                    grdItem.Rows[index + i].Selected = true;
                }
            }
            UpdateRows();
        }

        /// <summary>
        /// 項目を削除
        /// </summary>
        public void DeleteSelectedItems()
        {
            // 選択行クリア
            foreach (DataGridViewRow row in grdItem.SelectedRows)
            {
                if (_itemList.Count > row.Index)
                {
                    // Cleared slots are replaced by new empty items rather than removed, so the
                    // list keeps its length.
                    _itemList[row.Index] = new LoggingItem();
                }
            }
            UpdateRows();
        }

        /// <summary>
        /// 項目を上に移動
        /// </summary>
        public void MoveUp()
        {
            if (grdItem.Rows.Count == 0)
            {
                return;
            }

            if (grdItem.SelectedRows.Count == 0)
            {
                return;
            }

            // If the first row is selected, nothing moves, so the selected block keeps its shape.
            if (grdItem.Rows[0].Selected)
            {
                return;
            }

            // Scanning top-down, each selected row swaps with the one above and the selection
            // moves with it. For example, with rows 2 and 3 selected, i=2 moves to 1 and then i=3
            // moves to 2.
            for (int i = 1; i < grdItem.Rows.Count; i++)
            {
                if (grdItem.Rows[i].Selected)
                {
                    LoggingItem tempItem = _itemList[i - 1];
                    _itemList[i - 1] = _itemList[i];
                    _itemList[i] = tempItem;

                    grdItem.Rows[i - 1].Selected = true;
                    grdItem.Rows[i].Selected = false;
                }
            }
            UpdateRows();
        }

        /// <summary>
        /// 項目を下に移動
        /// </summary>
        public void MoveDown()
        {
            if (grdItem.Rows.Count == 0)
            {
                return;
            }

            if (grdItem.SelectedRows.Count == 0)
            {
                return;
            }

            // If the last row is selected, nothing moves.
            if (grdItem.Rows[grdItem.Rows.Count - 1].Selected)
            {
                return;
            }

            // Scans bottom-up for the same reason that MoveUp scans top-down; it starts at the
            // second-to-last row because the last row is known to be unselected.
            for (int i = grdItem.Rows.Count - 2; i >= 0; i--)
            {
                if (grdItem.Rows[i].Selected)
                {
                    LoggingItem tempItem = _itemList[i + 1];
                    _itemList[i + 1] = _itemList[i];
                    _itemList[i] = tempItem;

                    grdItem.Rows[i + 1].Selected = true;
                    grdItem.Rows[i].Selected = false;
                }
            }
            // The cells hold only text, so the moved items must be redrawn from _itemList.
            UpdateRows();
        }
    }
}
