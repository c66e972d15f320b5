namespace LoggingUnitUtility.UI
{
    partial class ChannelPanel
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblChannel = new System.Windows.Forms.Label();
            this.grdItem_D = new LoggingUnitUtility.UI.LoggingItemGrid();
            this.grdItem_H = new LoggingUnitUtility.UI.LoggingItemGrid();
            this.btnEdit = new LoggingUnitUtility.UI.ImageButton();
            this.SuspendLayout();
            // 
            // lblChannel
            // 
            this.lblChannel.AutoSize = true;
            this.lblChannel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblChannel.Location = new System.Drawing.Point(8, 12);
            this.lblChannel.Name = "lblChannel";
            this.lblChannel.Size = new System.Drawing.Size(21, 12);
            this.lblChannel.TabIndex = 65;
            this.lblChannel.Text = "CH";
            // 
            // grdItem_D
            // 
            this.grdItem_D.Location = new System.Drawing.Point(6, 32);
            this.grdItem_D.Name = "grdItem_D";
            this.grdItem_D.Size = new System.Drawing.Size(180, 206);
            this.grdItem_D.TabIndex = 1;
            // 
            // grdItem_H
            // 
            this.grdItem_H.Location = new System.Drawing.Point(6, 240);
            this.grdItem_H.Name = "grdItem_H";
            this.grdItem_H.Size = new System.Drawing.Size(180, 206);
            this.grdItem_H.TabIndex = 2;
            // 
            // btnEdit
            // 
            this.btnEdit.BackgroundImage = global::LoggingUnitUtility.Properties.Resources.edit;
            this.btnEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEdit.ImageDisabled = global::LoggingUnitUtility.Properties.Resources.edit_disabled;
            this.btnEdit.ImageEnabled = global::LoggingUnitUtility.Properties.Resources.edit;
            this.btnEdit.Location = new System.Drawing.Point(160, 4);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(24, 24);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // ChannelPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.lblChannel);
            this.Controls.Add(this.grdItem_D);
            this.Controls.Add(this.grdItem_H);
            this.Name = "ChannelPanel";
            this.Size = new System.Drawing.Size(192, 450);
            this.BackColorChanged += new System.EventHandler(this.ChannelPanel_BackColorChanged);
            this.EnabledChanged += new System.EventHandler(this.ChannelPanel_EnabledChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ImageButton btnEdit;
        private System.Windows.Forms.Label lblChannel;
        private LoggingItemGrid grdItem_D;
        private LoggingItemGrid grdItem_H;
    }
}
