namespace LoggingUnitUtility.UI
{
    partial class ReportForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportForm));
            this.lblDataDir = new System.Windows.Forms.Label();
            this.txtDataDir = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lstDir = new System.Windows.Forms.CheckedListBox();
            this.grpReportType = new System.Windows.Forms.GroupBox();
            this.rdoMonthly = new System.Windows.Forms.RadioButton();
            this.rdoWeekly = new System.Windows.Forms.RadioButton();
            this.rdoDaily = new System.Windows.Forms.RadioButton();
            this.rdoDetailed_Min = new System.Windows.Forms.RadioButton();
            this.rdoDetailed_Sec = new System.Windows.Forms.RadioButton();
            this.lblStyle = new System.Windows.Forms.Label();
            this.cmbStyle = new System.Windows.Forms.ComboBox();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.lblSpan = new System.Windows.Forms.Label();
            this.numSpan = new System.Windows.Forms.NumericUpDown();
            this.lblSpanUnit = new System.Windows.Forms.Label();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpReportType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSpan)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDataDir
            // 
            resources.ApplyResources(this.lblDataDir, "lblDataDir");
            this.lblDataDir.Name = "lblDataDir";
            // 
            // txtDataDir
            // 
            resources.ApplyResources(this.txtDataDir, "txtDataDir");
            this.txtDataDir.Name = "txtDataDir";
            this.txtDataDir.TextChanged += new System.EventHandler(this.txtDataDir_TextChanged);
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lstDir
            // 
            this.lstDir.CheckOnClick = true;
            this.lstDir.FormattingEnabled = true;
            resources.ApplyResources(this.lstDir, "lstDir");
            this.lstDir.Name = "lstDir";
            // 
            // grpReportType
            // 
            this.grpReportType.Controls.Add(this.rdoMonthly);
            this.grpReportType.Controls.Add(this.rdoWeekly);
            this.grpReportType.Controls.Add(this.rdoDaily);
            this.grpReportType.Controls.Add(this.rdoDetailed_Min);
            this.grpReportType.Controls.Add(this.rdoDetailed_Sec);
            resources.ApplyResources(this.grpReportType, "grpReportType");
            this.grpReportType.Name = "grpReportType";
            // 
            // rdoMonthly
            // 
            resources.ApplyResources(this.rdoMonthly, "rdoMonthly");
            this.rdoMonthly.Name = "rdoMonthly";
            this.rdoMonthly.UseVisualStyleBackColor = true;
            // 
            // rdoWeekly
            // 
            resources.ApplyResources(this.rdoWeekly, "rdoWeekly");
            this.rdoWeekly.Name = "rdoWeekly";
            this.rdoWeekly.UseVisualStyleBackColor = true;
            // 
            // rdoDaily
            // 
            resources.ApplyResources(this.rdoDaily, "rdoDaily");
            this.rdoDaily.Name = "rdoDaily";
            this.rdoDaily.UseVisualStyleBackColor = true;
            // 
            // rdoDetailed_Min
            // 
            resources.ApplyResources(this.rdoDetailed_Min, "rdoDetailed_Min");
            this.rdoDetailed_Min.Name = "rdoDetailed_Min";
            this.rdoDetailed_Min.UseVisualStyleBackColor = true;
            // 
            // rdoDetailed_Sec
            // 
            resources.ApplyResources(this.rdoDetailed_Sec, "rdoDetailed_Sec");
            this.rdoDetailed_Sec.Name = "rdoDetailed_Sec";
            this.rdoDetailed_Sec.UseVisualStyleBackColor = true;
            // 
            // lblStyle
            // 
            resources.ApplyResources(this.lblStyle, "lblStyle");
            this.lblStyle.Name = "lblStyle";
            // 
            // cmbStyle
            // 
            this.cmbStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStyle.FormattingEnabled = true;
            resources.ApplyResources(this.cmbStyle, "cmbStyle");
            this.cmbStyle.Name = "cmbStyle";
            // 
            // lblStartTime
            // 
            resources.ApplyResources(this.lblStartTime, "lblStartTime");
            this.lblStartTime.Name = "lblStartTime";
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "yyyy/MM/dd HH:mm";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.dtpStartTime, "dtpStartTime");
            this.dtpStartTime.Name = "dtpStartTime";
            // 
            // lblSpan
            // 
            resources.ApplyResources(this.lblSpan, "lblSpan");
            this.lblSpan.Name = "lblSpan";
            // 
            // numSpan
            // 
            this.numSpan.Maximum = new decimal(new int[] {
            24,
            0,
            0,
            0});
            this.numSpan.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.numSpan, "numSpan");
            this.numSpan.Name = "numSpan";
            this.numSpan.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblSpanUnit
            // 
            resources.ApplyResources(this.lblSpanUnit, "lblSpanUnit");
            this.lblSpanUnit.Name = "lblSpanUnit";
            // 
            // btnCreate
            // 
            resources.ApplyResources(this.btnCreate, "btnCreate");
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.SystemColors.Control;
            this.pnlBottom.Controls.Add(this.btnClose);
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Name = "pnlBottom";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ReportForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblDataDir);
            this.Controls.Add(this.txtDataDir);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lstDir);
            this.Controls.Add(this.grpReportType);
            this.Controls.Add(this.lblStyle);
            this.Controls.Add(this.cmbStyle);
            this.Controls.Add(this.lblStartTime);
            this.Controls.Add(this.dtpStartTime);
            this.Controls.Add(this.lblSpan);
            this.Controls.Add(this.numSpan);
            this.Controls.Add(this.lblSpanUnit);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.ReportForm_Load);
            this.grpReportType.ResumeLayout(false);
            this.grpReportType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSpan)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDataDir;
        private System.Windows.Forms.TextBox txtDataDir;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.CheckedListBox lstDir;
        private System.Windows.Forms.GroupBox grpReportType;
        private System.Windows.Forms.RadioButton rdoMonthly;
        private System.Windows.Forms.RadioButton rdoWeekly;
        private System.Windows.Forms.RadioButton rdoDaily;
        private System.Windows.Forms.RadioButton rdoDetailed_Min;
        private System.Windows.Forms.RadioButton rdoDetailed_Sec;
        private System.Windows.Forms.Label lblStyle;
        private System.Windows.Forms.ComboBox cmbStyle;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.Label lblSpan;
        private System.Windows.Forms.NumericUpDown numSpan;
        private System.Windows.Forms.Label lblSpanUnit;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnClose;
    }
}
