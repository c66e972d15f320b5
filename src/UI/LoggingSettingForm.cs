/*
 * Lets the user set up logging for a base unit and up to three extension units, then saves or
 * reloads those settings as a file inside a folder named from the logging ID. Load fills the combo
 * boxes, creates a fixed row of Config.MaxChannelCount channel panels and then selects default
 * entries. Those selections set off a chain of handlers: a model change refills that unit's wiring
 * list, a wiring change calls UpdateChannelPanels, and a cycle change calls SetItemCount.
 * UpdateChannelPanels hands panels to units in order, according to each selected model's channel
 * count. The copy, paste and delete menu items act on the focused panel's active grid, and copied
 * items are held at form level so they can be pasted into another channel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LoggingUnitUtility.Data;

namespace LoggingUnitUtility.UI
{
    /// <summary>
    /// ロギング設定フォームです。
    /// </summary>
    public partial class LoggingSettingForm : Form
    {
        #region [Field]

        /// <summary>ユニットごとのカラー（親機、拡張ユニット1～3）</summary>
        private static readonly Color[] _unitColors =
        {
            Color.FromArgb(255, 228, 196),
            Color.FromArgb(204, 236, 204),
            Color.FromArgb(204, 224, 255),
            Color.FromArgb(240, 212, 240),
        };

        /// <summary>ユニットごとの機種コンボボックス</summary>
        private ComboBox[] _modelCombos;

        /// <summary>ユニットごとの結線式コンボボックス</summary>
        private ComboBox[] _phaseWireCombos;

        /// <summary>ユニット名</summary>
        private string[] _unitNames;

        /// <summary>チャンネルパネル</summary>
        private List<ChannelPanel> _channelPanels = new List<ChannelPanel>();

        /// <summary>コピーしたLoggingアイテムリスト</summary>
        private List<LoggingItem> _copyItemList;

        #endregion

        #region [public Property]

        /// <summary>
        /// Loggingアイテム管理クラスを取得または設定します。
        /// </summary>
        public LoggingItemManager ItemManager { get; set; }

        #endregion

        #region [Ctor]

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoggingSettingForm()
        {
            InitializeComponent();
        }

        #endregion

        #region [Event Method]

        /// <summary>
        /// Load : フォーム
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータ。</param>
        private void LoggingSettingForm_Load(object sender, EventArgs e)
        {
            // These three arrays and the local label array are parallel and indexed by unit
            // number: 0 is the base unit and 1–3 are the extension units, and _unitColors uses the
            // same index. ItemManager is used later in this method, so it must be assigned before
            // the form loads.
            _modelCombos = new ComboBox[] { cmbModel_Bs, cmbModel_Ex1, cmbModel_Ex2, cmbModel_Ex3 };
            _phaseWireCombos = new ComboBox[] { cmbPhaseWire_Bs, cmbPhaseWire_Ex1, cmbPhaseWire_Ex2, cmbPhaseWire_Ex3 };
            _unitNames = new string[]
            {
                Resource.LoggingSettingForm.UnitName_Bs,
                Resource.LoggingSettingForm.UnitName_Ex1,
                Resource.LoggingSettingForm.UnitName_Ex2,
                Resource.LoggingSettingForm.UnitName_Ex3,
            };
            Label[] unitLabels = { lblUnit_Bs, lblUnit_Ex1, lblUnit_Ex2, lblUnit_Ex3 };

            numLoggingID.Minimum = 1;
            numLoggingID.Maximum = Config.MaxLoggingID;

            dtpStartTime.MinDate = Config.StartTime_MinDate;
            dtpStartTime.MaxDate = Config.StartTime_MaxDate;
            DateTime now = DateTime.Now;
            // Seconds are set to zero because the picker only shows minutes; for example 10:15:42
            // becomes 10:15:00. If this time falls outside the MinDate/MaxDate range set above,
            // DateTimePicker throws when Value is assigned.
            dtpStartTime.Value = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);

            // Items are ComboSelection objects: DisplayMember shows their Name, and GetComboValue
            // reads their Value.
            cmbMode.DisplayMember = "Name";
            cmbMode.Items.Add(new ComboSelection((int)LoggingSettingData.LoggingModeEnum.Auto, Resource.LoggingSettingForm.LoggingMode_Auto));
            cmbMode.Items.Add(new ComboSelection((int)LoggingSettingData.LoggingModeEnum.DateTime, Resource.LoggingSettingForm.LoggingMode_Date));

            cmbCycle.DisplayMember = "Name";
            // Item order matters, because Load later selects index 1, which is the 1-minute entry.
            cmbCycle.Items.Add(new ComboSelection((int)LoggingSettingData.LoggingCycleEnum._1Sec, Resource.LoggingSettingForm.LoggingCycle_1Sec));
            cmbCycle.Items.Add(new ComboSelection((int)LoggingSettingData.LoggingCycleEnum._1Min, Resource.LoggingSettingForm.LoggingCycle_1Min));
            cmbCycle.Items.Add(new ComboSelection((int)LoggingSettingData.LoggingCycleEnum._5Min, Resource.LoggingSettingForm.LoggingCycle_5Min));
            cmbCycle.Items.Add(new ComboSelection((int)LoggingSettingData.LoggingCycleEnum._10Min, Resource.LoggingSettingForm.LoggingCycle_10Min));
            cmbCycle.Items.Add(new ComboSelection((int)LoggingSettingData.LoggingCycleEnum._15Min, Resource.LoggingSettingForm.LoggingCycle_15Min));
            cmbCycle.Items.Add(new ComboSelection((int)LoggingSettingData.LoggingCycleEnum._30Min, Resource.LoggingSettingForm.LoggingCycle_30Min));

            // Panels sit side by side, each one its width plus 4 px to the right of the last; with
            // a width of 100, CH1 is at 0, CH2 at 104 and CH3 at 208. All panels share one item
            // manager and one grid context menu.
            for (int i = 0; i < Config.MaxChannelCount; i++)
            {
                ChannelPanel panel = new ChannelPanel();
                panel.Name = "CH" + (i + 1);
                panel.ChannelName = panel.Name;
                panel.Location = new Point(i * (panel.Width + 4), 0);
                panel.ItemManager = this.ItemManager;
                panel.GridContextMenuStrip = menuGrd;
                pnlChannels.Controls.Add(panel);
                _channelPanels.Add(panel);
            }

            for (int unit = 0; unit < _modelCombos.Length; unit++)
            {
                unitLabels[unit].Text = _unitNames[unit];
                // Only the base unit lists the models from GetBsModelList; the three extension
                // units all use GetExModelList.
                List<Model> models = (unit == 0) ? this.ItemManager.GetBsModelList() : this.ItemManager.GetExModelList();

                if (unit > 0)
                {
                    // Extension units get a blank first entry that means "no unit".
                    // GetSelectedModel turns it into null, and the base-model handler resets
                    // extensions by selecting index 0, which relies on this entry being first.
                    _modelCombos[unit].Items.Add(string.Empty);
                }

                foreach (Model model in models)
                {
                    _modelCombos[unit].Items.Add(model.ModelName);
                }

                // The handlers are attached only after the arrays they use through Array.IndexOf
                // and the unit index have been built.
                _modelCombos[unit].SelectedIndexChanged += cmbModel_SelectedIndexChanged;
                _phaseWireCombos[unit].SelectedIndexChanged += cmbPhaseWire_SelectedIndexChanged;
            }

            // Each of these selections raises its handler. Mode index 0 (Auto) disables the
            // start-time picker, and cycle index 1 runs SetItemCount on the panels that already
            // exist.
            cmbMode.SelectedIndex = 0;
            cmbCycle.SelectedIndex = 1;

            // Selecting the first base model starts the model → wiring → panel update chain. With
            // no base models, nothing would fire, so the panels are updated directly, which
            // disables all of them.
            if (cmbModel_Bs.Items.Count > 0)
            {
                cmbModel_Bs.SelectedIndex = 0;
            }
            else
            {
                UpdateChannelPanels();
            }
        }

        #endregion

        #region [UI Event Method]

        /// <summary>
        /// SelectedIndexChanged : 機種コンボボックス
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータ。</param>
        private void cmbModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The unit number is the sender's position in _modelCombos.
            int unit = Array.IndexOf(_modelCombos, sender);
            ComboBox cmbPhaseWire = _phaseWireCombos[unit];
            Model model = GetSelectedModel(unit);

            cmbPhaseWire.Items.Clear();

            if (model != null)
            {
                cmbPhaseWire.Items.AddRange(this.ItemManager.GetPhaseWireList(model.ModelName).ToArray());
            }

            if (unit == 0)
            {
                // Extension units are usable only when a base model is chosen and it is not a
                // single-unit model. When they are not, each extension is first reset to its blank
                // entry, which raises its own handler and clears its wiring list, and only then is
                // it disabled.
                bool exEnabled = (model != null && !model.IsSingleUnit());

                for (int i = 1; i < _modelCombos.Length; i++)
                {
                    if (!exEnabled && _modelCombos[i].Items.Count > 0)
                    {
                        _modelCombos[i].SelectedIndex = 0;
                    }

                    _modelCombos[i].Enabled = exEnabled;
                    _phaseWireCombos[i].Enabled = exEnabled;
                }
            }

            // Items.Clear left the selection at -1, so setting index 0 always raises the wiring
            // handler, which updates the panels. With an empty list no event would fire, so the
            // update is called here instead.
            if (cmbPhaseWire.Items.Count > 0)
            {
                // 結線式の選択によりチャンネルパネルを更新する。
                cmbPhaseWire.SelectedIndex = 0;
            }
            else
            {
                UpdateChannelPanels();
            }
        }

        /// <summary>
        /// SelectedIndexChanged : 結線式コンボボックス
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータ。</param>
        private void cmbPhaseWire_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateChannelPanels();
        }

        /// <summary>
        /// SelectedIndexChanged : 計測モードコンボボックス
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータ。</param>
        private void cmbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The start time only applies in the DateTime mode. GetComboValue returns -1 when
            // nothing is selected, and that also disables the picker.
            dtpStartTime.Enabled = (GetComboValue(cmbMode) == (int)LoggingSettingData.LoggingModeEnum.DateTime);
        }

        /// <summary>
        /// SelectedIndexChanged : 計測周期コンボボックス
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータ。</param>
        private void cmbCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetItemCount();
        }

        /// <summary>
        /// Click : 開くボタン
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータ。</param>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.Description = Resource.LoggingSettingForm.DlgDsc_SelectLoggingIDDir;

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    OpenSettingFile(dlg.SelectedPath);
                }
            }
        }

        /// <summary>
        /// Click : 保存ボタン
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータ。</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The items are checked before the folder dialog opens, so the user is never asked for
            // a folder when saving cannot go ahead.
            if (!CheckItems())
            {
                return;
            }

            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.Description = Resource.LoggingSettingForm.DlgDsc_SelectSaveDir;

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    SaveSettingFile(dlg.SelectedPath);
                }
            }
        }

        /// <summary>
        /// Click : 閉じるボタン
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータ。</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Click : コピーメニュー
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータ。</param>
        private void menuCopy_Click(object sender, EventArgs e)
        {
            LoggingItemGrid grdItem = GetActiveGrid();

            if (grdItem != null)
            {
                // The returned list is kept in a form-level field, so it can be pasted into any
                // channel's grid, any number of times, until the next copy replaces it.
                _copyItemList = grdItem.GetSelectedItemList();
            }
        }

        /// <summary>
        /// Click : 貼り付けメニュー
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータ。</param>
        private void menuPaste_Click(object sender, EventArgs e)
        {
            LoggingItemGrid grdItem = GetActiveGrid();

            if (grdItem != null && _copyItemList != null)
            {
                // Paste does nothing until a copy has been made, because the list starts out null.
                grdItem.PasteItems(_copyItemList);
            }
        }

        /// <summary>
        /// Click : 削除メニュー
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータ。</param>
        private void menuDelete_Click(object sender, EventArgs e)
        {
            LoggingItemGrid grdItem = GetActiveGrid();

            if (grdItem != null)
            {
                grdItem.DeleteSelectedItems();
            }
        }

        #endregion

        #region [internal Method]

        /// <summary>
        /// ダウンロード条件設定ファイルを読み込み、画面に反映します。
        /// </summary>
        /// <param name="loggingIdDirPath">ロギング ID フォルダのパス。</param>
        internal void OpenSettingFile(string loggingIdDirPath)
        {
            LoggingSettingData data;

            try
            {
                LoggingSettingFile file = new LoggingSettingFile();
                // Any read error is shown and the method returns before anything on the form
                // changes.
                data = file.Read(Path.Combine(loggingIdDirPath, Config.SettingFileName), this.ItemManager);
            }
            catch (Exception ex)
            {
                AppMessage.ShowError(string.Format(Resource.LoggingSettingForm.Msg_Err_ReadLoggingSettingFile, ex.Message));
                return;
            }

            // SelectComboValue leaves the current selection alone when no item has the stored
            // value. If it does change the selection, the mode and cycle handlers run.
            SelectComboValue(cmbMode, (int)data.LoggingMode);
            dtpStartTime.Value = data.LoggingStartTime;
            SelectComboValue(cmbCycle, (int)data.LoggingCycle);
            numLoggingID.Value = Config.GetLoggingIdFromDirPath(loggingIdDirPath);

            // The copy stops at the shorter of the two lists, so panels beyond the file's channel
            // count keep their current items. The unit and model selections are not changed here.
            for (int i = 0; i < _channelPanels.Count && i < data.ChannelDataList.Count; i++)
            {
                _channelPanels[i].ItemList_D = data.ChannelDataList[i].ItemList_D;
                _channelPanels[i].ItemList_H = data.ChannelDataList[i].ItemList_H;
            }

            // This is called directly because selecting the cycle that is already selected raises
            // no SelectedIndexChanged, and the item lists were just replaced.
            SetItemCount();
        }

        /// <summary>
        /// 保存できるアイテムかどうかをチェックします。
        /// </summary>
        /// <returns>true：保存可、false：保存不可。</returns>
        internal bool CheckItems()
        {
            // There are two separate passes, so an invalid item anywhere is reported before a
            // blank panel. Disabled panels are skipped, and the first problem found ends the check
            // with one warning.
            foreach (ChannelPanel panel in _channelPanels)
            {
                if (panel.Enabled && panel.IsExistInvalidItem())
                {
                    AppMessage.ShowWarning(Resource.LoggingSettingForm.Msg_InvalidItem);
                    return false;
                }
            }

            foreach (ChannelPanel panel in _channelPanels)
            {
                if (panel.Enabled && panel.IsBlank())
                {
                    AppMessage.ShowWarning(Resource.LoggingSettingForm.Msg_NoItem);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 保存先フォルダにロギング ID フォルダを作成し、ダウンロード条件設定ファイルを保存します。
        /// </summary>
        /// <param name="saveDirPath">保存先フォルダのパス。</param>
        internal void SaveSettingFile(string saveDirPath)
        {
            // The folder name comes from the current ID through Config. Directory.CreateDirectory
            // does not fail when the folder already exists, so an existing setting file there gets
            // overwritten.
            string loggingIdDirPath = Path.Combine(saveDirPath, Config.GetLoggingIdDirName((int)numLoggingID.Value));

            try
            {
                Directory.CreateDirectory(loggingIdDirPath);
            }
            catch (Exception ex)
            {
                AppMessage.ShowError(string.Format(Resource.LoggingSettingForm.Msg_Err_CreateLoggingIDDir, ex.Message));
                return;
            }

            LoggingSettingData data = new LoggingSettingData();
            data.LoggingMode = (LoggingSettingData.LoggingModeEnum)GetComboValue(cmbMode);
            data.LoggingStartTime = dtpStartTime.Value;
            data.LoggingCycle = (LoggingSettingData.LoggingCycleEnum)GetComboValue(cmbCycle);

            // One ChannelData is added per panel, in panel order, so entry i maps back to panel i
            // in OpenSettingFile. A disabled panel writes an empty ChannelData instead of its grid
            // contents.
            foreach (ChannelPanel panel in _channelPanels)
            {
                ChannelData channelData = new ChannelData();

                if (panel.Enabled)
                {
                    channelData.ItemList_D = panel.ItemList_D;
                    channelData.ItemList_H = panel.ItemList_H;
                }

                data.ChannelDataList.Add(channelData);
            }

            try
            {
                LoggingSettingFile file = new LoggingSettingFile();
                file.Write(Path.Combine(loggingIdDirPath, Config.SettingFileName), data);
            }
            catch (Exception ex)
            {
                AppMessage.ShowError(string.Format(Resource.LoggingSettingForm.Msg_Err_SaveLoggingSettingFile, ex.Message));
                return;
            }

            // This is reached only when both creating the folder and writing the file succeeded.
            AppMessage.Show(Resource.LoggingSettingForm.Msg_Saved);
        }

        #endregion

        #region [private Method]

        /// <summary>
        /// 選択されている機種を取得します。
        /// </summary>
        /// <param name="unit">ユニット番号（0：親機）</param>
        /// <returns>機種、未選択の場合は null。</returns>
        private Model GetSelectedModel(int unit)
        {
            // The blank extension entry gives an empty string and so returns null. A disabled
            // combo also returns null even when it still shows a model, so disabled extensions
            // never get any panels.
            string modelName = _modelCombos[unit].SelectedItem as string;

            if (!_modelCombos[unit].Enabled || string.IsNullOrEmpty(modelName))
            {
                return null;
            }

            return this.ItemManager.GetModel(modelName);
        }

        /// <summary>
        /// 選択されている機種のチャンネル数だけ、チャンネルパネルをユニットに割り当てます。
        /// </summary>
        private void UpdateChannelPanels()
        {
            // The index runs on across units. For example, a base model with 4 channels and an Ex1
            // model with 2 give panels 0–3 to the base unit and 4–5 to Ex1; the rest are cleared
            // below. Allocation stops once the panels run out, even partway through a model.
            int index = 0;

            for (int unit = 0; unit < _modelCombos.Length; unit++)
            {
                Model model = GetSelectedModel(unit);

                if (model == null)
                {
                    continue;
                }

                // With no wiring selected, the panel gets an empty string rather than null.
                string phaseWire = (_phaseWireCombos[unit].SelectedItem as string) ?? string.Empty;

                for (int ch = 0; ch < model.Channels && index < _channelPanels.Count; ch++, index++)
                {
                    _channelPanels[index].Enabled = true;
                    _channelPanels[index].SetUnitData(_unitNames[unit], model, phaseWire, _unitColors[unit], true);
                }
            }

            // Leftover panels are cleared and greyed before being disabled, so CheckItems and
            // SaveSettingFile skip them.
            for (; index < _channelPanels.Count; index++)
            {
                _channelPanels[index].SetUnitData(string.Empty, null, string.Empty, SystemColors.Control, false);
                _channelPanels[index].Enabled = false;
            }
        }

        /// <summary>
        /// 計測周期に合わせて、チャンネルパネルのLoggingアイテム数を設定します。
        /// </summary>
        private void SetItemCount()
        {
            // The D list always gets Config.MaxItemCount. Only the H list is cut to
            // Config.MaxDetailItemCount_1Sec, and only at the 1-second cycle.
            bool is1Sec = (GetComboValue(cmbCycle) == (int)LoggingSettingData.LoggingCycleEnum._1Sec);

            foreach (ChannelPanel panel in _channelPanels)
            {
                panel.ItemCount_D = Config.MaxItemCount;
                panel.ItemCount_H = is1Sec ? Config.MaxDetailItemCount_1Sec : Config.MaxItemCount;
            }
        }

        /// <summary>
        /// フォーカスのあるチャンネルパネルのアクティブLoggingアイテムグリッドを取得します。
        /// </summary>
        /// <returns>Loggingアイテムグリッド、ない場合は null。</returns>
        private LoggingItemGrid GetActiveGrid()
        {
            // Returns null when the form's active control is not a ChannelPanel, and the copy,
            // paste and delete handlers then do nothing.
            ChannelPanel panel = this.ActiveControl as ChannelPanel;
            return (panel != null) ? panel.ActiveGrid : null;
        }

        /// <summary>
        /// コンボボックスで選択されている値を取得します。
        /// </summary>
        /// <param name="comboBox">コンボボックス</param>
        /// <returns>値</returns>
        private static int GetComboValue(ComboBox comboBox)
        {
            // Returns -1 when nothing is selected or the item is not a ComboSelection, so it
            // matches no enum value in the comparisons above.
            ComboSelection selection = comboBox.SelectedItem as ComboSelection;
            return (selection != null) ? selection.Value : -1;
        }

        /// <summary>
        /// 値の一致する項目をコンボボックスで選択します。
        /// </summary>
        /// <param name="comboBox">コンボボックス</param>
        /// <param name="value">値</param>
        private static void SelectComboValue(ComboBox comboBox, int value)
        {
            // Every item must be a ComboSelection, or the foreach cast throws. The first matching
            // value is selected.
            foreach (ComboSelection selection in comboBox.Items)
            {
                if (selection.Value == value)
                {
                    comboBox.SelectedItem = selection;
                    return;
                }
            }
        }

        #endregion
    }
}
