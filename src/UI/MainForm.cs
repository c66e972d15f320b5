/*
 * Serves as the main menu: on Load it sets the title, creates one LoggingItemManager and fills it
 * from three files, then passes that same manager to the logging-setting and report dialogs. Each
 * dialog is shown modally and disposed when it closes. The language button closes the form with
 * Reload set to true, but only when the language dialog returns true. The exit button only closes
 * the form.
 */
using System;
using System.Windows.Forms;
using LoggingUnitUtility.Data;

namespace LoggingUnitUtility.UI
{
    /// <summary>
    /// メイン フォームです。
    /// </summary>
    public partial class MainForm : Form
    {
        #region [public Property]

        /// <summary>
        /// フォームの再表示が必要かどうかを取得します。
        /// </summary>
        public bool Reload { get; private set; }

        /// <summary>
        /// Loggingアイテム管理クラスを取得します。
        /// </summary>
        public LoggingItemManager ItemManager { get; private set; }

        #endregion

        #region [Ctor]

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainForm()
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
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.Text = Config.AppTitle;
            // The manager is created before the try, so if a read throws, the dialogs still
            // receive a non-null manager that may be only partly filled.
            this.ItemManager = new LoggingItemManager();

            try
            {
                // The reads run in this order, and an exception from any of them skips the
                // remaining reads. The error is shown, and the form stays open.
                this.ItemManager.ReadLoggingItemFile();
                this.ItemManager.ReadModelFile();
                this.ItemManager.ReadModelItemFile();
            }
            catch (Exception ex)
            {
                AppMessage.ShowError(ex);
            }
        }

        #endregion

        #region [UI Event Method]

        /// <summary>
        /// Click : ロギング設定ボタン
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータ。</param>
        private void btnLoggingSetting_Click(object sender, EventArgs e)
        {
            using (LoggingSettingForm frm = new LoggingSettingForm())
            {
                // The dialog gets this form's reference rather than a new manager, so changes it
                // makes to the manager remain visible here after it closes.
                frm.ItemManager = this.ItemManager;
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Click : 報告書作成ボタン
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータ。</param>
        private void btnReport_Click(object sender, EventArgs e)
        {
            using (ReportForm frm = new ReportForm())
            {
                frm.ItemManager = this.ItemManager;
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Click : 言語ボタン
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータ。</param>
        private void btnLanguage_Click(object sender, EventArgs e)
        {
            if (Program.ShowLanguageForm())
            {
                // Reload is set before Close, so the flag is already true by the time whoever
                // holds this form sees it closed.
                this.Reload = true;
                this.Close();
            }
        }

        /// <summary>
        /// Click : 終了ボタン
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベントデータ。</param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion
    }
}
