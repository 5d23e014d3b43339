// Stand-in for Managed DirectX's DirectInput (Microsoft.DirectX.DirectInput), which is Windows-only:
// only the members that AsignDInput calls. Game controllers are a device and are not emulated;
// the attached ones and their pressed buttons are read from the text file named by the
// environment variable DINPUT_STUB_DEVICES, afresh on each enumeration, Acquire and Poll; a
// controller whose line has gone is lost, and Acquire and Poll on it throw.
// One controller a line, '#' starting a comment:
//     instance-guid product-guid button-count pressed name...
// where pressed is a comma-separated list of zero-based button numbers, or '-' for none.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.DirectX.DirectInput {
	public enum DeviceClass { GameControl }
	public enum EnumDevicesFlags { AttachedOnly }
	[Flags]
	public enum CooperativeLevelFlags { Exclusive = 1, Background = 2 }
	public enum DeviceDataFormat { Joystick }

	public struct DeviceInstance {
		public Guid InstanceGuid { get; internal set; }
		public Guid ProductGuid { get; internal set; }
		public string ProductName { get; internal set; }
		internal int NumberButtons;
		internal int[] Pressed;
	}

	public struct DeviceCaps {
		public int NumberButtons { get; internal set; }
	}

	public struct JoystickState {
		private readonly byte[] buttons;
		internal JoystickState(byte[] buttons) { this.buttons = buttons; }
		public byte[] GetButtons() { return (byte[])buttons.Clone(); }
	}

	public class DeviceList : IEnumerable {
		private readonly List<DeviceInstance> items;
		internal DeviceList(List<DeviceInstance> items) { this.items = items; }
		public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
	}

	public static class Manager {
		public static DeviceList GetDevices(DeviceClass deviceClass, EnumDevicesFlags flags) {
			return new DeviceList(ReadDevices());
		}

		internal static List<DeviceInstance> ReadDevices() {
			List<DeviceInstance> result = new List<DeviceInstance>();
			string path = Environment.GetEnvironmentVariable("DINPUT_STUB_DEVICES");
			if (string.IsNullOrEmpty(path) || !File.Exists(path)) {
				return result;
			}
			foreach (string raw in File.ReadAllLines(path)) {
				string line = raw.Trim();
				if (line.Length == 0 || line.StartsWith("#")) {
					continue;
				}
				string[] f = line.Split(new[] { ' ', '\t' }, 5, StringSplitOptions.RemoveEmptyEntries);
				result.Add(new DeviceInstance {
					InstanceGuid = Guid.Parse(f[0]),
					ProductGuid = Guid.Parse(f[1]),
					NumberButtons = int.Parse(f[2]),
					Pressed = f[3] == "-" ? new int[0] : f[3].Split(',').Select(int.Parse).ToArray(),
					ProductName = f.Length > 4 ? f[4] : string.Empty,
				});
			}
			return result;
		}
	}

	public class Device : IDisposable {
		private byte[] buttons;

		/// <summary>Opens an attached controller; throws when the file does not list it.</summary>
		public Device(Guid instanceGuid) {
			DeviceInstance found = Attached(instanceGuid);
			DeviceInformation = found;
			Caps = new DeviceCaps { NumberButtons = found.NumberButtons };
			buttons = new byte[found.NumberButtons];
		}

		public DeviceInstance DeviceInformation { get; private set; }
		public DeviceCaps Caps { get; private set; }
		public JoystickState CurrentJoystickState { get { return new JoystickState(buttons); } }

		public void SetCooperativeLevel(IntPtr hwnd, CooperativeLevelFlags flags) { }
		public void SetDataFormat(DeviceDataFormat format) { }
		/// <summary>Throws, as for a lost device, once the file no longer lists the controller.</summary>
		public void Acquire() { Attached(DeviceInformation.InstanceGuid); }
		public void Unacquire() { }
		public void Dispose() { }

		/// <summary>Reads the pressed buttons again; throws, as for a lost device, once its line has gone.</summary>
		public void Poll() {
			DeviceInstance now = Attached(DeviceInformation.InstanceGuid);
			buttons = new byte[Caps.NumberButtons];
			foreach (int b in now.Pressed.Where(b => b >= 0 && b < buttons.Length)) {
				buttons[b] = 128;
			}
		}

		private static DeviceInstance Attached(Guid instanceGuid) {
			foreach (DeviceInstance di in Manager.ReadDevices()) {
				if (di.InstanceGuid == instanceGuid) {
					return di;
				}
			}
			throw new InvalidOperationException("Device is not attached: " + instanceGuid);
		}
	}
}
