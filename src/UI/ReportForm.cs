/*
 * Builds a spreadsheet report from logging data folders. Load fills the radio-button array, whose
 * positions become ReportTypeEnum values, checks Monthly and sets the data path. The data-path
 * text then fills the folder list. Both the type handler and the path handler end in
 * UpdateStartTime, so the start time follows the newest data file for the current type. Create
 * asks for a save path, and CreateReport then starts from a copied style file or a new workbook,
 * adds one sheet per checked folder that has data, and saves. Cancelling works only because
 * Application.DoEvents runs between folders, which lets the Cancel click set _canceled.
 */
using System;
using System.IO;
using System.Windows.Forms;
using LoggingUnitUtility.Data;

namespace LoggingUnitUtility.UI
{
    /// <summary>
    /// 報告書作成フォームです。
    /// </summary>
    public partial class ReportForm : Form
    {
        #region [Field]

        /// <summary>報告書の種類ごとのラジオボタン（ReportTypeEnum の順）</summary>
        private RadioButton[] _reportTypeButtons;

        /// <summary>キャンセル要求</summary>
        private bool _canceled;

        #endregion

        #region [public Property]

        /// <summary>
        /// Loggingアイテム管理クラスを取得または設定します。
        /// </summary>
        public LoggingItemManager ItemManager { get; set; }

        #endregion

        #region [private Property]

        /// <summary>
        /// 選択されている報告書の種類を取得します。
        /// </summary>
        private ReportTypeEnum ReportType
        {
            // FindIndex returns the position of the first checked button, and that position is
            // cast straight to the enum. It returns -1 when no button is checked, which is the
            // case until Load checks Monthly.
            get { return (ReportTypeEnum)Array.FindIndex(_reportTypeButtons, button => button.Checked); }
        }

        #endregion

        #region [Ctor]

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ReportForm()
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
        private void ReportForm_Load(object sender, EventArgs e)
        {
            // ReportType reads this order, so reordering the array changes which report type each
            // button selects.
            _reportTypeButtons = new RadioButton[] { rdoMonthly, rdoWeekly, rdoDaily, rdoDetailed_Min, rdoDetailed_Sec };
            lblSpanUnit.Text = Resource.ReportForm.SpanUnit_H;
            lstDir.DisplayMember = "DirName";

            dtpStartTime.MinDate = Config.StartTime_MinDate;
            dtpStartTime.MaxDate = Config.StartTime_MaxDate;
            // DateTime.MinValue is treated as "no saved value", and the current time is used
            // instead.
            DateTime startTime = Config.Default_StartTime;

            if (startTime == DateTime.MinValue)
            {
                startTime = DateTime.Now;
            }

            // MinDate and MaxDate must be set before this call, because SetStartTime clamps to
            // them.
            SetStartTime(startTime);

            // The handlers are attached only after the array exists, because the handler reads
            // ReportType, which indexes the array.
            foreach (RadioButton button in _reportTypeButtons)
            {
                button.CheckedChanged += rdoReportType_CheckedChanged;
            }

            // Checking Monthly fires the handler, which fills the style list and sets numSpan.
            // Setting the path afterwards fires TextChanged when the text changes, which fills the
            // folder list and recalculates the start time.
            rdoMonthly.Checked = true;
            txtDataDir.Text = Config.Default_DataDirPath;
        }

        #endregion

        #region [UI Event Method]

        /// <summary>
        /// CheckedChanged : 報告書の種類ラジオボタン
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータ。</param>
        private void rdoReportType_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for both the button losing its check and the one gaining it.
            // Returning on the uncheck makes the rest run once per switch.
            if (!((RadioButton)sender).Checked)
            {
                return;
            }

            ReportTypeEnum type = this.ReportType;
            // The hour span is used only by the two detailed reads in ReadLoggingData.
            numSpan.Enabled = (type == ReportTypeEnum.Detailed_Min || type == ReportTypeEnum.Detailed_Sec);

            // Index 0 is always the no-style entry, and CreateReport treats index 0 as "no master
            // file". Files are sorted by full path and listed by file name only. If the folder is
            // missing, only the no-style entry remains.
            cmbStyle.Items.Clear();
            cmbStyle.Items.Add(Resource.ReportForm.NoStyle);
            string masterDirPath = Config.GetMasterDirPathByReportType(type);

            if (Directory.Exists(masterDirPath))
            {
                string[] filePaths = Directory.GetFiles(masterDirPath);
                Array.Sort(filePaths);

                foreach (string filePath in filePaths)
                {
                    cmbStyle.Items.Add(Path.GetFileName(filePath));
                }
            }

            // The selection is reset on every type change, because the listed files come from that
            // type's own master folder.
            cmbStyle.SelectedIndex = 0;
            // Each report type looks at a different family of files, so the start time is
            // recalculated for the new type.
            UpdateStartTime();
        }

        /// <summary>
        /// TextChanged : データフォルダ
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータ。</param>
        private void txtDataDir_TextChanged(object sender, EventArgs e)
        {
            // The list is rebuilt on every text change. A path that does not exist leaves it
            // empty.
            lstDir.Items.Clear();

            if (Directory.Exists(txtDataDir.Text))
            {
                string[] dirPaths = Directory.GetDirectories(txtDataDir.Text);
                Array.Sort(dirPaths);

                foreach (string dirPath in dirPaths)
                {
                    LoggingDir dir = new LoggingDir(dirPath);

                    if (dir.IsDataFileExist())
                    {
                        // Only subfolders with a data file are added, and each starts checked.
                        // DisplayMember "DirName" from Load controls the text shown for these
                        // LoggingDir objects.
                        lstDir.Items.Add(dir, true);
                    }
                }
            }

            UpdateStartTime();
        }

        /// <summary>
        /// Click : 参照ボタン
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータ。</param>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.Description = Resource.ReportForm.DlgDsc_SelectDataDir;
                // Choosing OK writes the path back into the text box, which fires TextChanged and
                // reloads the folder list.
                dlg.SelectedPath = txtDataDir.Text;

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtDataDir.Text = dlg.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Click : 作成ボタン
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータ。</param>
        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Only a blank path is rejected here. A path that does not exist gives an empty folder
            // list, and CreateReport then ends with the no-data message.
            if (string.IsNullOrWhiteSpace(txtDataDir.Text))
            {
                AppMessage.ShowWarning(Resource.ReportForm.Msg_NoSelectDir);
                return;
            }

            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.DefaultExt = Config.ReportDefaultExt;

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    CreateReport(dlg.FileName);
                }
            }
        }

        /// <summary>
        /// Click : 中止ボタン
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータ。</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button is enabled only while SetRunning(true) is in effect. The flag is read
            // right after each DoEvents call in CreateReport.
            _canceled = true;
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

        #endregion

        #region [internal Method]

        /// <summary>
        /// チェックされた計測データフォルダごとにシートを作り、報告書ファイルを作成します。
        /// </summary>
        /// <param name="reportFilePath">報告書ファイルのパス。</param>
        internal void CreateReport(string reportFilePath)
        {
            ReportTypeEnum type = this.ReportType;
            DateTime startTime = dtpStartTime.Value;
            string masterFilePath = null;

            // Index 0 means no style, so masterFilePath stays null and a new workbook is used.
            if (cmbStyle.SelectedIndex > 0)
            {
                masterFilePath = Path.Combine(Config.GetMasterDirPathByReportType(type), (string)cmbStyle.SelectedItem);
            }

            // The defaults are saved before generation starts, so they persist even if creation
            // fails or is cancelled.
            Config.Default_DataDirPath = txtDataDir.Text;
            Config.Default_StartTime = startTime;
            Config.SaveDefaultSettings();

            ExcelFile excelFile = new ExcelFile();
            int sheetCount = 0;
            _canceled = false;
            // The buttons are switched before the try. The finally closes the workbook and
            // restores the buttons on every exit, including each early return inside the try.
            SetRunning(true);

            try
            {
                if (masterFilePath != null)
                {
                    try
                    {
                        // The copy overwrites any existing file at the chosen path. The report is
                        // then edited in place and saved with Save rather than SaveAs.
                        File.Copy(masterFilePath, reportFilePath, true);
                    }
                    catch (Exception ex)
                    {
                        AppMessage.ShowError(string.Format(Resource.ReportForm.Msg_Err_CopyMasterFile, ex.Message));
                        return;
                    }

                    excelFile.Open(reportFilePath);
                }
                else
                {
                    excelFile.NewOpen();
                }

                foreach (LoggingDir dir in lstDir.CheckedItems)
                {
                    // The folder name must match, ignoring case, the name rebuilt from the logging
                    // ID parsed from its path. A mismatch only warns, and the loop moves on to the
                    // next folder.
                    if (string.Compare(dir.DirName, Config.GetLoggingIdDirName(Config.GetLoggingIdFromDirPath(dir.DirPath)), true) != 0)
                    {
                        AppMessage.ShowWarning(string.Format(Resource.ReportForm.Msg_InvalidDirName, dir.DirName));
                    }
                    else
                    {
                        LoggingData data = ReadLoggingData(dir.DirPath, type, startTime);

                        if (!data.IsEmpty())
                        {
                            // This is the count the workbook would have after adding this sheet.
                            // For example, a style file that already holds 3 sheets gives 4 for
                            // the first folder, so style sheets count toward Config.MaxSheets.
                            // Going over the limit stops without saving.
                            int sheetNo = excelFile.GetSheetCount() + 1;

                            if (sheetNo > Config.MaxSheets)
                            {
                                AppMessage.ShowWarning(string.Format(Resource.ReportForm.Msg_OverMaxSheets, sheetNo));
                                return;
                            }

                            excelFile.AddSheet(dir.DirName);
                            // The whole data array is written starting at row 1, column 1 of the
                            // sheet named after the folder.
                            excelFile.SetValues(dir.DirName, 1, 1, data.GetLogDataArray(this.ItemManager));
                            sheetCount++;

                            // For a new workbook, the sheets it started with are removed once,
                            // right after the first data sheet exists. Sheets from a style file
                            // are kept.
                            if (masterFilePath == null && sheetCount == 1)
                            {
                                excelFile.DeleteSheetsExcept(dir.DirName);
                            }
                        }
                    }

                    // DoEvents lets a pending Cancel click run between folders. A cancel then
                    // stops without saving and reports how many sheets were made.
                    Application.DoEvents();

                    if (_canceled)
                    {
                        AppMessage.Show(string.Format(Resource.ReportForm.Msg_Canceled, sheetCount));
                        return;
                    }
                }

                if (sheetCount == 0)
                {
                    AppMessage.Show(Resource.ReportForm.Msg_NoData);
                    return;
                }

                // Save failures get their own message. Any other exception falls through to the
                // generic creation-error message below.
                try
                {
                    if (masterFilePath != null)
                    {
                        excelFile.Save();
                    }
                    else
                    {
                        excelFile.SaveAs(reportFilePath);
                    }
                }
                catch (Exception ex)
                {
                    AppMessage.ShowError(string.Format(Resource.ReportForm.Msg_Err_SaveReportFile, ex.Message));
                }
            }
            catch (Exception ex)
            {
                AppMessage.ShowError(string.Format(Resource.ReportForm.Msg_Err_CreateReport, ex.Message));
            }
            finally
            {
                excelFile.Close();
                SetRunning(false);
            }
        }

        #endregion

        #region [private Method]

        /// <summary>
        /// 報告書の種類に応じた期間のロギングデータを読み込みます。
        /// </summary>
        /// <param name="dirPath">計測データフォルダのパス。</param>
        /// <param name="type">報告書の種類。</param>
        /// <param name="startTime">開始日時。</param>
        /// <returns>ロギングデータ。</returns>
        private LoggingData ReadLoggingData(string dirPath, ReportTypeEnum type, DateTime startTime)
        {
            LoggingDataFile file = new LoggingDataFile();
            // Hourly reads start at the top of the hour, so 14:37 becomes 14:00. Monthly uses the
            // date at midnight instead.
            DateTime startHour = new DateTime(startTime.Year, startTime.Month, startTime.Day, startTime.Hour, 0, 0);
            // numSpan is limited to 1 to 24 by the designer, and it is passed only to the two
            // detailed reads.
            int hours = (int)numSpan.Value;

            switch (type)
            {
                case ReportTypeEnum.Monthly:
                    return file.Read_1DayData(dirPath, startTime.Date, 1);
                case ReportTypeEnum.Weekly:
                    // Weekly and Daily read the same hourly files and differ only in the count
                    // passed, 7 versus 1.
                    return file.Read_1HourData(dirPath, startHour, 7);
                case ReportTypeEnum.Daily:
                    return file.Read_1HourData(dirPath, startHour, 1);
                case ReportTypeEnum.Detailed_Min:
                    return file.Read_DetailData(dirPath, startTime, hours);
                default:
                    // The default branch covers Detailed_Sec and any other value, including -1
                    // when no button is checked.
                    return file.Read_1SecData(dirPath, startTime, hours);
            }
        }

        /// <summary>
        /// 一覧の計測データフォルダの最新ファイルの日付を開始日時に設定します。
        /// </summary>
        private void UpdateStartTime()
        {
            // Every listed folder is scanned, whether or not it is checked.
            ReportTypeEnum type = this.ReportType;
            DateTime? latestDate = null;

            foreach (LoggingDir dir in lstDir.Items)
            {
                DateTime?[] dates;

                switch (type)
                {
                    case ReportTypeEnum.Monthly:
                        dates = new DateTime?[] { dir.GetLatestFileDate_1Day() };
                        break;
                    case ReportTypeEnum.Weekly:
                    case ReportTypeEnum.Daily:
                        dates = new DateTime?[] { dir.GetLatestFileDate_1Hour() };
                        break;
                    case ReportTypeEnum.Detailed_Min:
                        // All five minute cycles are queried, and the newest result across them is
                        // kept.
                        dates = new DateTime?[]
                        {
                            dir.GetLatestFileDate_Detail_Min(LoggingSettingData.LoggingCycleEnum._30Min),
                            dir.GetLatestFileDate_Detail_Min(LoggingSettingData.LoggingCycleEnum._15Min),
                            dir.GetLatestFileDate_Detail_Min(LoggingSettingData.LoggingCycleEnum._10Min),
                            dir.GetLatestFileDate_Detail_Min(LoggingSettingData.LoggingCycleEnum._5Min),
                            dir.GetLatestFileDate_Detail_Min(LoggingSettingData.LoggingCycleEnum._1Min),
                        };
                        break;
                    default:
                        dates = new DateTime?[] { dir.GetLatestFileDate_Detail_Sec() };
                        break;
                }

                foreach (DateTime? date in dates)
                {
                    // A null date means the folder has no file of that kind. The strict comparison
                    // keeps the first date found when two are equal.
                    if (date != null && (latestDate == null || date > latestDate))
                    {
                        latestDate = date;
                    }
                }
            }

            // If no listed folder has a matching file, the current start time is left unchanged.
            if (latestDate != null)
            {
                SetStartTime(latestDate.Value);
            }
        }

        /// <summary>
        /// 分単位に切り捨て、選択範囲に収めて開始日時を設定します。
        /// </summary>
        /// <param name="startTime">開始日時。</param>
        private void SetStartTime(DateTime startTime)
        {
            // Seconds and fractions are dropped, so 14:37:52.5 becomes 14:37:00.
            startTime = new DateTime(startTime.Year, startTime.Month, startTime.Day, startTime.Hour, startTime.Minute, 0);

            // Clamping is needed because the DateTimePicker throws when Value is set outside
            // MinDate and MaxDate.
            if (startTime < dtpStartTime.MinDate)
            {
                startTime = dtpStartTime.MinDate;
            }
            else if (startTime > dtpStartTime.MaxDate)
            {
                startTime = dtpStartTime.MaxDate;
            }

            dtpStartTime.Value = startTime;
        }

        /// <summary>
        /// 作成中かどうかに応じてボタンを切り替えます。
        /// </summary>
        /// <param name="running">true：作成中、false：作成中ではない。</param>
        private void SetRunning(bool running)
        {
            // During a run, Create and Close are disabled and only Cancel is available. Close
            // stays disabled so the form cannot close while the workbook is open.
            btnCreate.Enabled = !running;
            btnClose.Enabled = !running;
            btnCancel.Enabled = running;
        }

        #endregion
    }
}
