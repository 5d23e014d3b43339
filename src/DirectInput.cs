/*
 * Wraps DirectInput game controllers and tracks which of their buttons were newly pressed.
 * Initialize disposes any devices it already holds, enumerates the attached controllers and
 * acquires each one that opens, keeping a per-device record of pressed edges and last raw button
 * bytes. Acquire must then be called repeatedly: it polls each device and marks a button only on
 * the poll where it goes from released to pressed. Index and product-GUID lookups both resolve
 * through the same list, so indexes shift whenever Initialize rebuilds it. Out-of-range indexes
 * yield Guid.Empty, string.Empty or Define.FatalError instead of throwing.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using Microsoft.DirectX;
using Microsoft.DirectX.DirectInput;

namespace AsignDInput {
	public class DirectInput {
		private List<DeviceStatus>	listDevice;
		private IntPtr				hWnd = IntPtr.Zero;
		public class DeviceStatus {
			public Device	device {
				get;
				set;
			}
			public bool[]	btnStatus {
				get;
				set;
			}
			public byte[]	btnBefore {
				get;
				set;
			}
		}

		public DirectInput() {
			listDevice  = new List<DeviceStatus>();
		}

		//コントローラ列挙
		public DeviceList GetEnumController() {
			return (Manager.GetDevices(DeviceClass.GameControl, EnumDevicesFlags.AttachedOnly));
		}

		//初期処理
		public bool Initialize(IntPtr hwnd) {
			// Devices from an earlier call are released before new ones are created, so repeated
			// Initialize calls do not pile up exclusive acquisitions.
			for(int i = 0; i < listDevice.Count; i++) {
				listDevice[i].device.Unacquire();
				listDevice[i].device.Dispose();
			}
			listDevice.Clear();


			DeviceList dl = GetEnumController();

			foreach (DeviceInstance di in dl) {
				// A controller that fails to open, to take the cooperative level or to be acquired
				// is skipped, so the result only says whether at least one device was kept.
				try {
					Device dev = new Device(di.InstanceGuid);
					dev.SetCooperativeLevel(hwnd, CooperativeLevelFlags.Exclusive | CooperativeLevelFlags.Background);
					dev.SetDataFormat(DeviceDataFormat.Joystick);

					dev.Acquire();

					DeviceStatus ds = new DeviceStatus();
					ds.device  = dev;
					// Both arrays always hold MaxButtons (128) entries whatever the device
					// reports; Acquire fills only the first NumberButtons of them.
					ds.btnStatus = Enumerable.Repeat(false, Define.MaxButtons).ToArray();
					ds.btnBefore = Enumerable.Repeat((Byte)0, Define.MaxButtons).ToArray();
					listDevice.Add(ds);
				} catch (Exception) {
					continue;	//例外スルー
				}
			}
			return (GetNumber() > 0);
		}

		//状態更新 30fpsで呼び出すこと
		public bool Acquire() {
			foreach (DeviceStatus ds in listDevice) {
				Device dev = ds.device;
				try {
					dev.Poll();

					//ボタンの状態を更新する
					int idx = 0;
					byte[] buttons = dev.CurrentJoystickState.GetButtons();
					foreach (byte i in buttons) {
						// Edge detection: a held button reads true only on its first poll, so raw
						// bytes 0, 128, 128 over three polls give false, true, false.
						if (i != 0 && ds.btnBefore[idx] == 0) {
							ds.btnStatus[idx] = true;	//押されている
						} else {
							ds.btnStatus[idx] = false;
						}
						ds.btnBefore[idx] = i;

						if (++idx >= dev.Caps.NumberButtons) {
							break;	//ボタン数オーバー
						}
					}
				} catch (Exception) {
					// Polling fails after the device is lost, so it is reacquired and read again
					// on the next call; a removed device fails that too and is left to IsExistDevice.
					try {
						dev.Acquire();
					} catch (Exception) {
						continue;	//例外スルー
					}
				}
			}
			return true;
		}

		//存在チェック(index)
		public bool IsExistDevice(int idx) {
			return (IsExistDevice(GetGuid(idx)));
		}
		/// <summary>
		/// Compares ProductGuid, so two controllers of the same product match the same GUID and the
		/// first one wins; each device is opened only briefly and disposed.
		/// </summary>
		public bool IsExistDevice(Guid targetGuid) {
			foreach (DeviceInstance di in GetEnumController()) {
				try {
					using (Device dev = new Device(di.InstanceGuid)) {
						if (dev.DeviceInformation.ProductGuid == targetGuid) {
							return true;
						}
					}
				} catch (Exception) {
					continue;	//例外スルー
				}
			}
			return false;
		}


		//有効なデバイス数
		public int GetNumber() {
			if (listDevice == null) {
				return 0;
			}
			return (listDevice.Count());
		}

		//デバイスハンドル取得
		private Device GetDevice(int idx) {
			return (GetDevice(GetGuid(idx)));
		}
		private Device GetDevice(Guid id) {
			foreach (DeviceStatus ds in listDevice) {
				if (ds.device.DeviceInformation.ProductGuid == id) {
					return ds.device;
				}
			}
			return null;
		}

		//インデックス取得
		public int GetIndex(Guid id) {
			for(int i = 0; i < listDevice.Count(); i++) {
				if (listDevice[i].device.DeviceInformation.ProductGuid == id) {
					return i;
				}
			}
			return Define.FatalError;
		}

		//GUID
		public Guid GetGuid(int idx) {
			if ((idx >= GetNumber()) || (idx < 0)) {
				return Guid.Empty;
			}
			return (listDevice[idx].device.DeviceInformation.ProductGuid);
		}

		//デバイス名
		public string GetDeviceName(int idx) {
			if ((idx >= GetNumber()) || (idx < 0)) {
				return string.Empty;
			}
			return (listDevice[idx].device.DeviceInformation.ProductName);
		}
		public string GetDeviceName(Guid id) {
			return (GetDeviceName(GetIndex(id)));
		}

		//搭載ボタン数
		public int GetNumberButtons(int idx) {
			if ((idx >= GetNumber()) || (idx < 0)) {
				return Define.FatalError;
			}
			return (listDevice[idx].device.Caps.NumberButtons);
		}

		public int GetNumberButtons(Guid id) {
			return (GetNumberButtons(GetIndex(id)));
		}

		//入力ボタン取得
		public int GetButton(int idx) {
			if ((idx >= GetNumber()) || (idx < 0)) {
				return Define.FatalError;
			}
			// Yields the lowest button index newly pressed on the last Acquire, or -1 (the value
			// of Define.ButtonNone) when none was.
			return (Array.IndexOf(listDevice[idx].btnStatus, true));
		}
		public int GetButton(Guid id) {
			return (GetButton(GetIndex(id)));
		}
	}
}
