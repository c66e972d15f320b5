namespace LoggingUnitUtility.UI
{
    partial class LoggingSettingForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingSettingForm));
            this.lblLoggingID = new System.Windows.Forms.Label();
            this.numLoggingID = new System.Windows.Forms.NumericUpDown();
            this.lblModel = new System.Windows.Forms.Label();
            this.lblPhaseWire = new System.Windows.Forms.Label();
            this.lblUnit_Bs = new System.Windows.Forms.Label();
            this.cmbModel_Bs = new System.Windows.Forms.ComboBox();
            this.cmbPhaseWire_Bs = new System.Windows.Forms.ComboBox();
            this.lblUnit_Ex1 = new System.Windows.Forms.Label();
            this.cmbModel_Ex1 = new System.Windows.Forms.ComboBox();
            this.cmbPhaseWire_Ex1 = new System.Windows.Forms.ComboBox();
            this.lblUnit_Ex2 = new System.Windows.Forms.Label();
            this.cmbModel_Ex2 = new System.Windows.Forms.ComboBox();
            this.cmbPhaseWire_Ex2 = new System.Windows.Forms.ComboBox();
            this.lblUnit_Ex3 = new System.Windows.Forms.Label();
            this.cmbModel_Ex3 = new System.Windows.Forms.ComboBox();
            this.cmbPhaseWire_Ex3 = new System.Windows.Forms.ComboBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.cmbMode = new System.Windows.Forms.ComboBox();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.lblCycle = new System.Windows.Forms.Label();
            this.cmbCycle = new System.Windows.Forms.ComboBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.pnlChannels = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.menuGrd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.numLoggingID)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.menuGrd.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLoggingID
            // 
            resources.ApplyResources(this.lblLoggingID, "lblLoggingID");
            this.lblLoggingID.Name = "lblLoggingID";
            // 
            // numLoggingID
            // 
            resources.ApplyResources(this.numLoggingID, "numLoggingID");
            this.numLoggingID.Name = "numLoggingID";
            // 
            // lblModel
            // 
            resources.ApplyResources(this.lblModel, "lblModel");
            this.lblModel.Name = "lblModel";
            // 
            // lblPhaseWire
            // 
            resources.ApplyResources(this.lblPhaseWire, "lblPhaseWire");
            this.lblPhaseWire.Name = "lblPhaseWire";
            // 
            // lblUnit_Bs
            // 
            resources.ApplyResources(this.lblUnit_Bs, "lblUnit_Bs");
            this.lblUnit_Bs.Name = "lblUnit_Bs";
            // 
            // cmbModel_Bs
            // 
            this.cmbModel_Bs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModel_Bs.FormattingEnabled = true;
            resources.ApplyResources(this.cmbModel_Bs, "cmbModel_Bs");
            this.cmbModel_Bs.Name = "cmbModel_Bs";
            // 
            // cmbPhaseWire_Bs
            // 
            this.cmbPhaseWire_Bs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhaseWire_Bs.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPhaseWire_Bs, "cmbPhaseWire_Bs");
            this.cmbPhaseWire_Bs.Name = "cmbPhaseWire_Bs";
            // 
            // lblUnit_Ex1
            // 
            resources.ApplyResources(this.lblUnit_Ex1, "lblUnit_Ex1");
            this.lblUnit_Ex1.Name = "lblUnit_Ex1";
            // 
            // cmbModel_Ex1
            // 
            this.cmbModel_Ex1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModel_Ex1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbModel_Ex1, "cmbModel_Ex1");
            this.cmbModel_Ex1.Name = "cmbModel_Ex1";
            // 
            // cmbPhaseWire_Ex1
            // 
            this.cmbPhaseWire_Ex1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhaseWire_Ex1.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPhaseWire_Ex1, "cmbPhaseWire_Ex1");
            this.cmbPhaseWire_Ex1.Name = "cmbPhaseWire_Ex1";
            // 
            // lblUnit_Ex2
            // 
            resources.ApplyResources(this.lblUnit_Ex2, "lblUnit_Ex2");
            this.lblUnit_Ex2.Name = "lblUnit_Ex2";
            // 
            // cmbModel_Ex2
            // 
            this.cmbModel_Ex2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModel_Ex2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbModel_Ex2, "cmbModel_Ex2");
            this.cmbModel_Ex2.Name = "cmbModel_Ex2";
            // 
            // cmbPhaseWire_Ex2
            // 
            this.cmbPhaseWire_Ex2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhaseWire_Ex2.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPhaseWire_Ex2, "cmbPhaseWire_Ex2");
            this.cmbPhaseWire_Ex2.Name = "cmbPhaseWire_Ex2";
            // 
            // lblUnit_Ex3
            // 
            resources.ApplyResources(this.lblUnit_Ex3, "lblUnit_Ex3");
            this.lblUnit_Ex3.Name = "lblUnit_Ex3";
            // 
            // cmbModel_Ex3
            // 
            this.cmbModel_Ex3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModel_Ex3.FormattingEnabled = true;
            resources.ApplyResources(this.cmbModel_Ex3, "cmbModel_Ex3");
            this.cmbModel_Ex3.Name = "cmbModel_Ex3";
            // 
            // cmbPhaseWire_Ex3
            // 
            this.cmbPhaseWire_Ex3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPhaseWire_Ex3.FormattingEnabled = true;
            resources.ApplyResources(this.cmbPhaseWire_Ex3, "cmbPhaseWire_Ex3");
            this.cmbPhaseWire_Ex3.Name = "cmbPhaseWire_Ex3";
            // 
            // lblMode
            // 
            resources.ApplyResources(this.lblMode, "lblMode");
            this.lblMode.Name = "lblMode";
            // 
            // cmbMode
            // 
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.FormattingEnabled = true;
            resources.ApplyResources(this.cmbMode, "cmbMode");
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.SelectedIndexChanged += new System.EventHandler(this.cmbMode_SelectedIndexChanged);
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
            // lblCycle
            // 
            resources.ApplyResources(this.lblCycle, "lblCycle");
            this.lblCycle.Name = "lblCycle";
            // 
            // cmbCycle
            // 
            this.cmbCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCycle.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCycle, "cmbCycle");
            this.cmbCycle.Name = "cmbCycle";
            this.cmbCycle.SelectedIndexChanged += new System.EventHandler(this.cmbCycle_SelectedIndexChanged);
            // 
            // btnOpen
            // 
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pnlChannels
            // 
            this.pnlChannels.AutoScroll = true;
            resources.ApplyResources(this.pnlChannels, "pnlChannels");
            this.pnlChannels.Name = "pnlChannels";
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
            // menuGrd
            // 
            this.menuGrd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCopy,
            this.menuPaste,
            this.menuDelete});
            this.menuGrd.Name = "menuGrd";
            resources.ApplyResources(this.menuGrd, "menuGrd");
            // 
            // menuCopy
            // 
            this.menuCopy.Name = "menuCopy";
            resources.ApplyResources(this.menuCopy, "menuCopy");
            this.menuCopy.Click += new System.EventHandler(this.menuCopy_Click);
            // 
            // menuPaste
            // 
            this.menuPaste.Name = "menuPaste";
            resources.ApplyResources(this.menuPaste, "menuPaste");
            this.menuPaste.Click += new System.EventHandler(this.menuPaste_Click);
            // 
            // menuDelete
            // 
            this.menuDelete.Name = "menuDelete";
            resources.ApplyResources(this.menuDelete, "menuDelete");
            this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
            // 
            // LoggingSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblLoggingID);
            this.Controls.Add(this.numLoggingID);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.lblPhaseWire);
            this.Controls.Add(this.lblUnit_Bs);
            this.Controls.Add(this.cmbModel_Bs);
            this.Controls.Add(this.cmbPhaseWire_Bs);
            this.Controls.Add(this.lblUnit_Ex1);
            this.Controls.Add(this.cmbModel_Ex1);
            this.Controls.Add(this.cmbPhaseWire_Ex1);
            this.Controls.Add(this.lblUnit_Ex2);
            this.Controls.Add(this.cmbModel_Ex2);
            this.Controls.Add(this.cmbPhaseWire_Ex2);
            this.Controls.Add(this.lblUnit_Ex3);
            this.Controls.Add(this.cmbModel_Ex3);
            this.Controls.Add(this.cmbPhaseWire_Ex3);
            this.Controls.Add(this.lblMode);
            this.Controls.Add(this.cmbMode);
            this.Controls.Add(this.lblStartTime);
            this.Controls.Add(this.dtpStartTime);
            this.Controls.Add(this.lblCycle);
            this.Controls.Add(this.cmbCycle);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.pnlChannels);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoggingSettingForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.LoggingSettingForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numLoggingID)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.menuGrd.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblLoggingID;
        private System.Windows.Forms.NumericUpDown numLoggingID;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.Label lblPhaseWire;
        private System.Windows.Forms.Label lblUnit_Bs;
        private System.Windows.Forms.ComboBox cmbModel_Bs;
        private System.Windows.Forms.ComboBox cmbPhaseWire_Bs;
        private System.Windows.Forms.Label lblUnit_Ex1;
        private System.Windows.Forms.ComboBox cmbModel_Ex1;
        private System.Windows.Forms.ComboBox cmbPhaseWire_Ex1;
        private System.Windows.Forms.Label lblUnit_Ex2;
        private System.Windows.Forms.ComboBox cmbModel_Ex2;
        private System.Windows.Forms.ComboBox cmbPhaseWire_Ex2;
        private System.Windows.Forms.Label lblUnit_Ex3;
        private System.Windows.Forms.ComboBox cmbModel_Ex3;
        private System.Windows.Forms.ComboBox cmbPhaseWire_Ex3;
        private System.Windows.Forms.Label lblMode;
        private System.Windows.Forms.ComboBox cmbMode;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.Label lblCycle;
        private System.Windows.Forms.ComboBox cmbCycle;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel pnlChannels;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ContextMenuStrip menuGrd;
        private System.Windows.Forms.ToolStripMenuItem menuCopy;
        private System.Windows.Forms.ToolStripMenuItem menuPaste;
        private System.Windows.Forms.ToolStripMenuItem menuDelete;
    }
}
