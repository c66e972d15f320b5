/*
 * A modal dialog for editing two ordered lists of logging items, D and H, filled from a pool of
 * valid items shown in a third grid. Callers set the header labels and colours and assign
 * ValidItemList, which fills the pool grid and is also handed to both target grids. The edited
 * lists are read back through ItemList_D and ItemList_H. Buttons add the pool's selection to a
 * target grid, or delete and reorder within it, and each handler picks its grid by which button
 * raised the event. Context menus copy a selection into a list held by the form, then paste or
 * delete on whichever grid has focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LoggingUnitUtility.Data;

namespace LoggingUnitUtility.UI {
    public class LoggingItemSettingForm : Form {
        #region Fields
        /// <summary>
        /// Last selection taken by a context-menu copy, from any of the three grids. It stays null
        /// until the first copy, and paste does nothing while it is null.
        /// </summary>
        private List<LoggingItem> _copyItemList;
        #endregion

        #region Methods
        public LoggingItemSettingForm() {
            InitializeComponent();
        }
        #endregion

        #region Properties
        public Color UnitColor {
            get { return this.pnlUnit.BackColor; }
            set { this.pnlUnit.BackColor = value; }
        }
        public String UnitName {
            get { return this.lblUnit.Text; }
            set { this.lblUnit.Text = value; }
        }
        public String ModelName {
            get { return this.lblModel.Text; }
            set { this.lblModel.Text = value; }
        }
        public String PhaseWire {
            get { return this.lblPhaseWire.Text; }
            set { this.lblPhaseWire.Text = value; }
        }

        public Color ChannelColor {
            get { return this.pnlChannel.BackColor; }
            set { this.pnlChannel.BackColor = value; }
        }
        public String ChannelName {
            get { return this.lblChannel.Text; }
            set { this.lblChannel.Text = value; }
        }

        public List<LoggingItem> ItemList_D {
            get { return this.grdItem_D.ItemList; }
            set { this.grdItem_D.ItemList = value; }
        }

        public List<LoggingItem> ItemList_H {
            get { return this.grdItem_H.ItemList; }
            set { this.grdItem_H.ItemList = value; }
        }

        /// <summary>
        /// The same list instance goes to the pool grid and, as ValidItemList, to both target
        /// grids. The getter reads it back from the pool grid only.
        /// </summary>
        public List<LoggingItem> ValidItemList {
            get { return this.grdItem_All.ItemList; }
            set {
                this.grdItem_All.ItemList = value;
                this.grdItem_D.ValidItemList = value;
                this.grdItem_H.ValidItemList = value;
            }
        }
        #endregion

        #region Events
        private void btnAdd_Click(object sender, EventArgs e) {
            // The D and H add buttons share this handler: btnAdd_D selects the D grid and any
            // other sender selects the H grid. PasteItems gets a second argument of true here,
            // while the menu paste calls it without one.
            LoggingItemGrid grdItem = sender == this.btnAdd_D ? this.grdItem_D : this.grdItem_H;

            List<LoggingItem> copyItems = this.grdItem_All.GetSelectedItemList();
            grdItem.PasteItems(copyItems, true);
        }

        private void btnDelete_Click(object sender, EventArgs e) {
            // Same sender test as the add handler, so only btnDelete_D reaches the D grid.
            LoggingItemGrid grdItem = sender == this.btnDelete_D ? this.grdItem_D : this.grdItem_H;
            grdItem.DeleteSelectedItems();
        }

        private void btnUp_Click(object sender, EventArgs e) {
            LoggingItemGrid grdItem = sender == this.btnUp_D ? this.grdItem_D : this.grdItem_H;
            grdItem.MoveUp();
        }

        private void btnDown_Click(object sender, EventArgs e) {
            LoggingItemGrid grdItem = sender == this.btnDown_D ? this.grdItem_D : this.grdItem_H;
            grdItem.MoveDown();
        }

        /// <summary>
        /// DialogResult is set before Close so that ShowDialog returns OK.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// btnCancel also has DialogResult.Cancel assigned in InitializeComponent, and this handler
        /// sets the same value again.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// ActiveControl is the focused control. If no grid has focus, the earlier copied list is
        /// kept.
        /// </summary>
        private void menuCopy_Click(object sender, EventArgs e) {
            if (this.ActiveControl is LoggingItemGrid) {
                LoggingItemGrid grdItem = (LoggingItemGrid)this.ActiveControl;
                this._copyItemList = grdItem.GetSelectedItemList();
            }
        }

        private void menuPaste_Click(object sender, EventArgs e) {
            // Both a focused grid and an earlier copy are required. Pasting into grdItem_All is
            // possible only if it has focus, since its own menu offers only copy.
            if (this.ActiveControl is LoggingItemGrid && this._copyItemList != null) {
                LoggingItemGrid grdItem = (LoggingItemGrid)this.ActiveControl;
                grdItem.PasteItems(this._copyItemList);
            }
        }

        private void menuDelete_Click(object sender, EventArgs e) {
            if (this.ActiveControl is LoggingItemGrid) {
                LoggingItemGrid grdItem = (LoggingItemGrid)this.ActiveControl;
                grdItem.DeleteSelectedItems();
            }
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Disposing components frees the two context menus, which were created with it as their
        /// container.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Sizes, positions and texts come from the form's resources. grdItem_D and grdItem_H share
        /// menuGrd (copy, paste, delete), while grdItem_All gets menuGrdAll (copy only). Layout
        /// stays suspended until all controls are added.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoggingItemSettingForm));
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblModel = new System.Windows.Forms.Label();
            this.lblPhaseWire = new System.Windows.Forms.Label();
            this.lblChannel = new System.Windows.Forms.Label();
            this.btnDown_D = new System.Windows.Forms.Button();
            this.btnUp_D = new System.Windows.Forms.Button();
            this.btnDelete_D = new System.Windows.Forms.Button();
            this.btnAdd_D = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btnDown_H = new System.Windows.Forms.Button();
            this.btnUp_H = new System.Windows.Forms.Button();
            this.btnDelete_H = new System.Windows.Forms.Button();
            this.btnAdd_H = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.menuGrd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGrdAll = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuCopy_A = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlChannel = new System.Windows.Forms.Panel();
            this.grdItem_D = new LoggingUnitUtility.UI.LoggingItemGrid();
            this.grdItem_H = new LoggingUnitUtility.UI.LoggingItemGrid();
            this.lblUnit = new System.Windows.Forms.Label();
            this.pnlUnit = new System.Windows.Forms.Panel();
            this.grdItem_All = new LoggingUnitUtility.UI.LoggingItemGrid();
            this.pnlBottom.SuspendLayout();
            this.menuGrd.SuspendLayout();
            this.menuGrdAll.SuspendLayout();
            this.pnlChannel.SuspendLayout();
            this.pnlUnit.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.SystemColors.Control;
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Name = "pnlBottom";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblModel
            // 
            this.lblModel.BackColor = System.Drawing.Color.White;
            this.lblModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblModel, "lblModel");
            this.lblModel.Name = "lblModel";
            // 
            // lblPhaseWire
            // 
            this.lblPhaseWire.BackColor = System.Drawing.Color.White;
            this.lblPhaseWire.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblPhaseWire, "lblPhaseWire");
            this.lblPhaseWire.Name = "lblPhaseWire";
            // 
            // lblChannel
            // 
            resources.ApplyResources(this.lblChannel, "lblChannel");
            this.lblChannel.Name = "lblChannel";
            // 
            // btnDown_D
            // 
            this.btnDown_D.BackgroundImage = global::LoggingUnitUtility.Properties.Resources.down;
            resources.ApplyResources(this.btnDown_D, "btnDown_D");
            this.btnDown_D.Name = "btnDown_D";
            this.btnDown_D.UseVisualStyleBackColor = true;
            this.btnDown_D.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp_D
            // 
            this.btnUp_D.BackgroundImage = global::LoggingUnitUtility.Properties.Resources.up;
            resources.ApplyResources(this.btnUp_D, "btnUp_D");
            this.btnUp_D.Name = "btnUp_D";
            this.btnUp_D.UseVisualStyleBackColor = true;
            this.btnUp_D.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDelete_D
            // 
            this.btnDelete_D.BackgroundImage = global::LoggingUnitUtility.Properties.Resources.right;
            resources.ApplyResources(this.btnDelete_D, "btnDelete_D");
            this.btnDelete_D.Name = "btnDelete_D";
            this.btnDelete_D.UseVisualStyleBackColor = true;
            this.btnDelete_D.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd_D
            // 
            this.btnAdd_D.BackgroundImage = global::LoggingUnitUtility.Properties.Resources.left;
            resources.ApplyResources(this.btnAdd_D, "btnAdd_D");
            this.btnAdd_D.Name = "btnAdd_D";
            this.btnAdd_D.UseVisualStyleBackColor = true;
            this.btnAdd_D.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // btnDown_H
            // 
            this.btnDown_H.BackgroundImage = global::LoggingUnitUtility.Properties.Resources.down;
            resources.ApplyResources(this.btnDown_H, "btnDown_H");
            this.btnDown_H.Name = "btnDown_H";
            this.btnDown_H.UseVisualStyleBackColor = true;
            this.btnDown_H.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp_H
            // 
            this.btnUp_H.BackgroundImage = global::LoggingUnitUtility.Properties.Resources.up;
            resources.ApplyResources(this.btnUp_H, "btnUp_H");
            this.btnUp_H.Name = "btnUp_H";
            this.btnUp_H.UseVisualStyleBackColor = true;
            this.btnUp_H.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDelete_H
            // 
            this.btnDelete_H.BackgroundImage = global::LoggingUnitUtility.Properties.Resources.right;
            resources.ApplyResources(this.btnDelete_H, "btnDelete_H");
            this.btnDelete_H.Name = "btnDelete_H";
            this.btnDelete_H.UseVisualStyleBackColor = true;
            this.btnDelete_H.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd_H
            // 
            this.btnAdd_H.BackgroundImage = global::LoggingUnitUtility.Properties.Resources.left;
            resources.ApplyResources(this.btnAdd_H, "btnAdd_H");
            this.btnAdd_H.Name = "btnAdd_H";
            this.btnAdd_H.UseVisualStyleBackColor = true;
            this.btnAdd_H.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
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
            // menuGrdAll
            // 
            this.menuGrdAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCopy_A});
            this.menuGrdAll.Name = "menuGrdAll";
            resources.ApplyResources(this.menuGrdAll, "menuGrdAll");
            // 
            // menuCopy_A
            // 
            this.menuCopy_A.Name = "menuCopy_A";
            resources.ApplyResources(this.menuCopy_A, "menuCopy_A");
            this.menuCopy_A.Click += new System.EventHandler(this.menuCopy_Click);
            // 
            // pnlChannel
            // 
            this.pnlChannel.Controls.Add(this.lblChannel);
            this.pnlChannel.Controls.Add(this.grdItem_D);
            this.pnlChannel.Controls.Add(this.grdItem_H);
            resources.ApplyResources(this.pnlChannel, "pnlChannel");
            this.pnlChannel.Name = "pnlChannel";
            // 
            // grdItem_D
            // 
            this.grdItem_D.ContextMenuStrip = this.menuGrd;
            resources.ApplyResources(this.grdItem_D, "grdItem_D");
            this.grdItem_D.Name = "grdItem_D";
            // 
            // grdItem_H
            // 
            this.grdItem_H.ContextMenuStrip = this.menuGrd;
            resources.ApplyResources(this.grdItem_H, "grdItem_H");
            this.grdItem_H.Name = "grdItem_H";
            // 
            // lblUnit
            // 
            resources.ApplyResources(this.lblUnit, "lblUnit");
            this.lblUnit.Name = "lblUnit";
            // 
            // pnlUnit
            // 
            this.pnlUnit.Controls.Add(this.lblPhaseWire);
            this.pnlUnit.Controls.Add(this.lblModel);
            this.pnlUnit.Controls.Add(this.lblUnit);
            resources.ApplyResources(this.pnlUnit, "pnlUnit");
            this.pnlUnit.Name = "pnlUnit";
            // 
            // grdItem_All
            // 
            this.grdItem_All.ContextMenuStrip = this.menuGrdAll;
            this.grdItem_All.GridScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            resources.ApplyResources(this.grdItem_All, "grdItem_All");
            this.grdItem_All.Name = "grdItem_All";
            // 
            // LoggingItemSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlUnit);
            this.Controls.Add(this.pnlChannel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnDelete_H);
            this.Controls.Add(this.btnAdd_H);
            this.Controls.Add(this.btnDown_H);
            this.Controls.Add(this.btnUp_H);
            this.Controls.Add(this.btnDown_D);
            this.Controls.Add(this.btnUp_D);
            this.Controls.Add(this.btnDelete_D);
            this.Controls.Add(this.btnAdd_D);
            this.Controls.Add(this.grdItem_All);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label15);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoggingItemSettingForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.pnlBottom.ResumeLayout(false);
            this.menuGrd.ResumeLayout(false);
            this.menuGrdAll.ResumeLayout(false);
            this.pnlChannel.ResumeLayout(false);
            this.pnlChannel.PerformLayout();
            this.pnlUnit.ResumeLayout(false);
            this.pnlUnit.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private IContainer components;
        private Panel pnlBottom;
        private Button btnOk;
        private Button btnCancel;
        private Label label2;
        private Label label1;
        private Label lblModel;
        private Label lblPhaseWire;
        private Label lblChannel;
        private LoggingItemGrid grdItem_D;
        private LoggingItemGrid grdItem_H;
        private LoggingItemGrid grdItem_All;
        private Button btnDown_D;
        private Button btnUp_D;
        private Button btnDelete_D;
        private Button btnAdd_D;
        private Label label15;
        private Label label14;
        private Button btnDown_H;
        private Button btnUp_H;
        private Button btnDelete_H;
        private Button btnAdd_H;
        private Label label3;
        private ContextMenuStrip menuGrd;
        private ToolStripMenuItem menuCopy;
        private ToolStripMenuItem menuPaste;
        private ToolStripMenuItem menuDelete;
        private ContextMenuStrip menuGrdAll;
        private ToolStripMenuItem menuCopy_A;
        private Panel pnlChannel;
        private Label lblUnit;
        private Panel pnlUnit;
        #endregion
    }
}
