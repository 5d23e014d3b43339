/*
 * Keeps a static list of per-controller button assignments read from an ini file, adds any
 * attached controller not yet listed, and shows each entry with an OK or "--" connection status.
 * On load the path is set next to the executable, the list is rebuilt and a 33 ms timer starts,
 * whose tick reinitializes DirectInput, refreshes the statuses and rebuilds the view when an
 * unlisted controller appears. Editing passes a copy, with empty assignments shown as "--", to a
 * separate form, and converts the result back into the list. Each DeviceInfo's index field ties it
 * to its list view row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;

using Microsoft.DirectX;
using Microsoft.DirectX.DirectInput;


namespace AsignDInput {
public partial class MainForm : Form {
	public static List<DeviceInfo>	ListJoystick;
	public static DirectInput		DInput = new DirectInput();

	private Timer MainTimer = new Timer();

	public MainForm() {
		this.InitializeComponent();
		Program.EnableDoubleBuffering(lvDeviceList);
	}

	/// <summary>
	/// Adds a default entry (buttons 0 to 9) for each acquired controller whose product GUID is not
	/// already in ListJoystick and returns true if any was added; ListJoystick must already be
	/// loaded.
	/// </summary>
	public bool UpdateDevice() {
		bool ret = false;
		DInput.Initialize(this.Handle);

		for(int i = 0; i < DInput.GetNumber(); i++) {
			Guid targetGuid = DInput.GetGuid(i);
			var query = from DeviceInfo di in ListJoystick where di.Guid == targetGuid select di;
			if (query.Count() <= 0) {
				DeviceInfo info = new DeviceInfo {
							KeyDevice	= DInput.GetDeviceName(i),
							Guid		= DInput.GetGuid(i),

							 KeyA		= Define.DefaultKeyA,

							 KeyB		= Define.DefaultKeyB,

							 KeyX		= Define.DefaultKeyX,

							 KeyY		= Define.DefaultKeyY,

							 KeyLB		= Define.DefaultKeyLB,

							 KeyRB		= Define.DefaultKeyRB,

							 KeyLT		= Define.DefaultKeyLT,

							 KeyRT		= Define.DefaultKeyRT,
						
							 KeyBack	= Define.DefaultKeyBack,

							 KeyStart	= Define.DefaultKeyStart,

				};
				ListJoystick.Add(info);

				ret = true;
			}
		}
		return ret;
	}

	private void MainForm_Load(object sender, EventArgs e) {
		tbFilePath.Text		= Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + Define.iniFilename;

		RebuildListJoystick();

		MainTimer.Tick		+= new EventHandler(timerCallBack);
		// 33 ms gives roughly 30 ticks per second.
		MainTimer.Interval	= 33;

		MainTimer.Start();

	}

	private void timerCallBack(object sender, EventArgs e) {
		UpdateDeviceListView();
	}


	/// <summary>
	/// Turns "--" placeholders back into empty strings; the object passed in is changed and
	/// returned, not copied.
	/// </summary>
	private DeviceInfo ConvJoystickNone2Empty(DeviceInfo info) {
		DeviceInfo ret			= info;
		ret.KeyA				= (ret.KeyA ==		Define.DeviceNon ? String.Empty : ret.KeyA);
		ret.KeyB				= (ret.KeyB ==		Define.DeviceNon ? String.Empty : ret.KeyB);
		ret.KeyX				= (ret.KeyX ==		Define.DeviceNon ? String.Empty : ret.KeyX);
		ret.KeyY				= (ret.KeyY ==		Define.DeviceNon ? String.Empty : ret.KeyY);
		ret.KeyLB				= (ret.KeyLB ==		Define.DeviceNon ? String.Empty : ret.KeyLB);
		ret.KeyRB				= (ret.KeyRB ==		Define.DeviceNon ? String.Empty : ret.KeyRB);
		ret.KeyLT				= (ret.KeyLT ==		Define.DeviceNon ? String.Empty : ret.KeyLT);
		ret.KeyRT				= (ret.KeyRT ==		Define.DeviceNon ? String.Empty : ret.KeyRT);
		ret.KeyBack				= (ret.KeyBack ==	Define.DeviceNon ? String.Empty : ret.KeyBack);
		ret.KeyStart			= (ret.KeyStart ==	Define.DeviceNon ? String.Empty : ret.KeyStart);
		return ret;
	}

	/// <summary>
	/// Inverse of ConvJoystickNone2Empty: empty assignments show as DeviceNon in the edit form.
	/// Works on a copy, so a cancelled edit leaves the list entry as it was.
	/// </summary>
	private DeviceInfo ConvJoystickEmpty2None(DeviceInfo info) {
		DeviceInfo ret			= info.Clone();
		ret.KeyA				= (ret.KeyA == String.Empty ?		Define.DeviceNon : ret.KeyA);
		ret.KeyB				= (ret.KeyB == String.Empty ?		Define.DeviceNon : ret.KeyB);
		ret.KeyX				= (ret.KeyX == String.Empty ?		Define.DeviceNon : ret.KeyX);
		ret.KeyY				= (ret.KeyY == String.Empty ?		Define.DeviceNon : ret.KeyY);
		ret.KeyLB				= (ret.KeyLB == String.Empty ?		Define.DeviceNon : ret.KeyLB);
		ret.KeyRB				= (ret.KeyRB == String.Empty ?		Define.DeviceNon : ret.KeyRB);
		ret.KeyLT				= (ret.KeyLT == String.Empty ?		Define.DeviceNon : ret.KeyLT);
		ret.KeyRT				= (ret.KeyRT == String.Empty ?		Define.DeviceNon : ret.KeyRT);
		ret.KeyBack				= (ret.KeyBack == String.Empty ?	Define.DeviceNon : ret.KeyBack);
		ret.KeyStart			= (ret.KeyStart == String.Empty ?	Define.DeviceNon : ret.KeyStart);
		return ret;
	}

	/// <summary>
	/// The order matters: the ini read replaces the list, UpdateDevice appends defaults for new
	/// controllers, and only then is the view rebuilt so that row indexes match list positions.
	/// </summary>
	private void RebuildListJoystick() {

		InifileUtils		inifileUtils = new InifileUtils(tbFilePath.Text);
		ListJoystick		= inifileUtils.readFile();

		UpdateDevice();

		CreateDeviceListView();
	}

	private void CreateDeviceListView() {
		DInput.Initialize(this.Handle);

		lvDeviceList.Items.Clear();
		for(int i = 0; i < ListJoystick.Count; i++) {
			ListViewItem  litem = new ListViewItem(ListJoystick[i].KeyDevice);
			litem.SubItems.Add(DInput.GetIndex(ListJoystick[i].Guid) >= 0 ? Define.DeviceOK : Define.DeviceNon);

			litem		= lvDeviceList.Items.Add(litem);
			// Rows are added to a cleared view in list order, so index equals i; btnEdit_Click
			// relies on this.
			ListJoystick[i].index	= litem.Index;
		}
	}

	/// <summary>
	/// Every status is reset to "--" and then set to OK for controllers currently attached. A
	/// controller without an entry triggers UpdateDevice and a full rebuild, after which the loop
	/// stops because the rebuilt view already carries fresh statuses.
	/// </summary>
	private void UpdateDeviceListView() {
		for (int i = 0; i < lvDeviceList.Items.Count; i++) {
			lvDeviceList.Items[i].SubItems[1].Text = Define.DeviceNon;
		}


		DInput.Initialize(this.Handle);

		for (int i = 0; i < DInput.GetNumber(); i++) {
			Guid targetGuid = DInput.GetGuid(i);
			var query = from DeviceInfo di in ListJoystick where di.Guid == targetGuid select di;

			IEnumerable<int> indexQuery = from DeviceInfo di in ListJoystick where di.Guid == targetGuid select di.index;
			if (query.Count() > 0) {
				lvDeviceList.Items[indexQuery.First()].SubItems[1].Text = Define.DeviceOK;
			} else {
				UpdateDevice();
				CreateDeviceListView();
				break;
			}
		}

		toolStripStatusLabel1.Text = (Program.IsExistXInput() ? @"WARNING: XInput device exists." : @"");
	}

	#region ドラッグ&ドロップ

	private void tbDragEnter(object sender, DragEventArgs e) {
		if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
			e.Effect		= DragDropEffects.Copy;
		}
	}

	//ファイルドロップ
	private void tbFilePath_DragDrop(object sender, DragEventArgs e) {
		string[] fileName	= (string[])e.Data.GetData(DataFormats.FileDrop, false);
		if (fileName.Length <= 0) {
			return;
		}
		TextBox textBox = sender as TextBox;
		if (textBox == null) {
			return;
		}
		// Only the directory of the first dropped file is used; the file name is always replaced
		// with dinput.ini.
		tbFilePath.Text = Path.GetDirectoryName(fileName[0]) + Path.DirectorySeparatorChar + Define.iniFilename;

		RebuildListJoystick();
		UpdateDeviceListView();
	}
	#endregion


	//保存ボタン
	private void btnSave_Click(object sender, EventArgs e) {
		InifileUtils inifileUtils = new InifileUtils(tbFilePath.Text);
		inifileUtils.writeFile(ListJoystick);
	}

	//終了ボタン
	private void btnExit_Click(object sender, EventArgs e) {
		Close();
	}

	//更新ボタン
	private void btnReload_Click(object sender, EventArgs e) {
		RebuildListJoystick();
	}

	//編集ボタン
	private void btnEdit_Click(object sender, EventArgs e) {

		if (lvDeviceList.SelectedIndices.Count <= 0) {
			return;
		}
		int index = lvDeviceList.SelectedIndices[0];

		var query = from DeviceInfo di in ListJoystick where di.index == index select di;
		// Single throws unless exactly one entry has this row index, which CreateDeviceListView
		// guarantees after each rebuild.
		DeviceInfo info = query.Single();

		// An empty name means the entry's GUID is not among the acquired controllers, because
		// GetIndex then returns FatalError.
		if ((DInput.GetDeviceName(info.Guid)) == string.Empty) {
			MessageBox.Show(@"Device not found.", @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			return;
		}

		// The timer is paused while the modal edit form is open, so no tick reinitializes
		// DirectInput or rebuilds the view during the edit.
		MainTimer.Stop();
		DeviceInfo conv = AsignForm.ShowMiniForm(ConvJoystickEmpty2None(info));
		MainTimer.Start();
		// Null means the edit was cancelled; the list entry is unchanged because the form only got
		// a clone.
		if (conv == null) {
			return;
		}
		// The row index is used as the list position, which holds because rows were created in
		// list order.
		ListJoystick[index] = ConvJoystickNone2Empty(conv);
		DInput.Initialize(this.Handle);
	}

	//リスト ダブルクリック
	private void lvDeviceList_DoubleClick(object sender, EventArgs e) {
		btnEdit_Click(null, null);
	}

	//参照ボタン
	private void btnPathDlg_Click(object sender, EventArgs e) {

		OpenFileDialog ofd = new OpenFileDialog();

		//はじめのファイル名を指定する
		//はじめに「OpenFileDialog」と表示されているときのファイル名を指定する
		ofd.FileName = Define.iniFilename;
		//はじめに表示されるフォルダを指定する
		ofd.InitialDirectory = Path.GetDirectoryName(tbFilePath.Text);
		//[ファイルの種類]に表示される選択肢を指定する
		ofd.Filter = "dinput.ini|dinput.ini|ini(*.ini)|*.ini|All files(*.*)|*.*";
		//[ファイルの種類]ではじめに選択されるものを指定する
		ofd.FilterIndex = 0;
		//タイトルを設定する
		ofd.Title = "Please select a dinput.ini file.";

		//ダイアログボックスを閉じる前に現在のディレクトリを復元するようにする
		ofd.RestoreDirectory = true;

		//ダイアログを表示する
		if (ofd.ShowDialog() == DialogResult.OK) {
			//OKボタンがクリックされた時
			tbFilePath.Text = Path.GetDirectoryName(ofd.FileName) + Path.DirectorySeparatorChar + Define.iniFilename;
			// As with a drop, the chosen file's directory is kept and the name is forced to
			// dinput.ini before reloading.
			RebuildListJoystick();
			UpdateDeviceListView();
		}

	}
}

}
