namespace AsignDInput {

partial class MainForm {
	private System.ComponentModel.IContainer components = null;

	protected override void Dispose(bool disposing) {
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code

	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
		this.lvDeviceList = new System.Windows.Forms.ListView();
		this.colName = new System.Windows.Forms.ColumnHeader();
		this.colStatus = new System.Windows.Forms.ColumnHeader();
		this.statusStrip1 = new System.Windows.Forms.StatusStrip();
		this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
		this.btnExit = new System.Windows.Forms.Button();
		this.btnSave = new System.Windows.Forms.Button();
		this.tbFilePath = new System.Windows.Forms.TextBox();
		this.label1 = new System.Windows.Forms.Label();
		this.btnPathDlg = new System.Windows.Forms.Button();
		this.btnEdit = new System.Windows.Forms.Button();
		this.btnReload = new System.Windows.Forms.Button();
		this.statusStrip1.SuspendLayout();
		this.SuspendLayout();
		// 
		// lvDeviceList
		// 
		resources.ApplyResources(this.lvDeviceList, "lvDeviceList");
		this.lvDeviceList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.colName,
			this.colStatus});
		this.lvDeviceList.GridLines = true;
		this.lvDeviceList.MultiSelect = false;
		this.lvDeviceList.Name = "lvDeviceList";
		this.lvDeviceList.UseCompatibleStateImageBehavior = false;
		this.lvDeviceList.View = System.Windows.Forms.View.Details;
		this.lvDeviceList.DoubleClick += new System.EventHandler(this.lvDeviceList_DoubleClick);
		// 
		// colName
		// 
		resources.ApplyResources(this.colName, "colName");
		// 
		// colStatus
		// 
		resources.ApplyResources(this.colStatus, "colStatus");
		// 
		// statusStrip1
		// 
		resources.ApplyResources(this.statusStrip1, "statusStrip1");
		this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel1});
		this.statusStrip1.Name = "statusStrip1";
		// 
		// toolStripStatusLabel1
		// 
		resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
		this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
		// 
		// btnExit
		// 
		resources.ApplyResources(this.btnExit, "btnExit");
		this.btnExit.Name = "btnExit";
		this.btnExit.UseVisualStyleBackColor = true;
		this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
		// 
		// btnSave
		// 
		resources.ApplyResources(this.btnSave, "btnSave");
		this.btnSave.Name = "btnSave";
		this.btnSave.UseVisualStyleBackColor = true;
		this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
		// 
		// tbFilePath
		// 
		resources.ApplyResources(this.tbFilePath, "tbFilePath");
		this.tbFilePath.AllowDrop = true;
		this.tbFilePath.Name = "tbFilePath";
		this.tbFilePath.DragDrop += new System.Windows.Forms.DragEventHandler(this.tbFilePath_DragDrop);
		this.tbFilePath.DragEnter += new System.Windows.Forms.DragEventHandler(this.tbDragEnter);
		// 
		// label1
		// 
		resources.ApplyResources(this.label1, "label1");
		this.label1.Name = "label1";
		// 
		// btnPathDlg
		// 
		resources.ApplyResources(this.btnPathDlg, "btnPathDlg");
		this.btnPathDlg.Name = "btnPathDlg";
		this.btnPathDlg.UseVisualStyleBackColor = true;
		this.btnPathDlg.Click += new System.EventHandler(this.btnPathDlg_Click);
		// 
		// btnEdit
		// 
		resources.ApplyResources(this.btnEdit, "btnEdit");
		this.btnEdit.Name = "btnEdit";
		this.btnEdit.UseVisualStyleBackColor = true;
		this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
		// 
		// btnReload
		// 
		resources.ApplyResources(this.btnReload, "btnReload");
		this.btnReload.Name = "btnReload";
		this.btnReload.UseVisualStyleBackColor = true;
		this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
		// 
		// MainForm
		// 
		resources.ApplyResources(this, "$this");
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.btnReload);
		this.Controls.Add(this.btnEdit);
		this.Controls.Add(this.btnPathDlg);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.tbFilePath);
		this.Controls.Add(this.btnSave);
		this.Controls.Add(this.btnExit);
		this.Controls.Add(this.statusStrip1);
		this.Controls.Add(this.lvDeviceList);
		this.Name = "MainForm";
		this.Load += new System.EventHandler(this.MainForm_Load);
		this.statusStrip1.ResumeLayout(false);
		this.statusStrip1.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	#endregion

	private System.Windows.Forms.ColumnHeader colName;
	private System.Windows.Forms.ColumnHeader colStatus;
	private System.Windows.Forms.ListView lvDeviceList;
	private System.Windows.Forms.StatusStrip statusStrip1;
	private System.Windows.Forms.Button btnExit;
	private System.Windows.Forms.Button btnSave;
	private System.Windows.Forms.TextBox tbFilePath;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Button btnPathDlg;
	private System.Windows.Forms.Button btnEdit;
	private System.Windows.Forms.Button btnReload;
	private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
}

}
