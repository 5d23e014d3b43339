/*
 * Starts the Windows Forms message loop on MainForm and provides two helpers: one switches on a
 * control's protected DoubleBuffered property by reflection, the other polls every XInput user
 * slot and reports whether any controller answers.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace AsignDInput {
static class Program {

	/// <summary>XInputGetState が書き込む状態/WinAPI</summary>
	[StructLayout(LayoutKind.Sequential)]
	private struct XINPUT_STATE {
		public uint		dwPacketNumber;
		public ushort	wButtons;
		public byte		bLeftTrigger;
		public byte		bRightTrigger;
		public short	sThumbLX;
		public short	sThumbLY;
		public short	sThumbRX;
		public short	sThumbRY;
	}

	[DllImport("xinput1_3.dll")]
	private static extern uint XInputGetState(uint dwUserIndex, ref XINPUT_STATE pState);

	private const uint ERROR_SUCCESS	= 0;

	[STAThread]
	static void Main() {
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		Application.Run(new MainForm());
	}

	//ダブルバッファ有効化 (DoubleBuffered は protected)
	public static void EnableDoubleBuffering(Control control) {
		typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(control, true, null);
	}

	//XInputデバイスの存在チェック
	public static bool IsExistXInput() {
		// Stops at the first slot whose call returns ERROR_SUCCESS, which XInputGetState gives
		// only for a connected controller; false if no slot answers.
		for (uint i = 0; i < Define.MaxXInputDevice; i++) {
			XINPUT_STATE state = new XINPUT_STATE();
			if (XInputGetState(i, ref state) == ERROR_SUCCESS) {
				return true;
			}
		}
		return false;
	}
}

}
