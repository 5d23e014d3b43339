using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace AsignDInput.Tests {
	/// <summary>
	/// Drives the program as its user would: controllers through the DirectInput stand-in's file,
	/// MainForm's handlers through reflection, as the designer wires them.
	/// </summary>
	static class Host {
		public static readonly string DevicesFile = Path.Combine(Path.GetTempPath(), "asigndinput-test-devices.txt");
		public static readonly string BesideProgram = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "dinput.ini");

		static Host() {
			Environment.SetEnvironmentVariable("DINPUT_STUB_DEVICES", DevicesFile);
			// An exception inside a modal loop fails the test instead of opening an error dialog.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
		}

		public static Guid Product(int n) { return new Guid("aaaaaaaa-0000-0000-0000-" + n.ToString("D12")); }

		/// <summary>Attaches the given controllers, each as "number" or "number:pressed".</summary>
		public static void Attach(params string[] pads) {
			File.WriteAllLines(DevicesFile, pads.Select(p => {
				string[] f = p.Split(':');
				int n = int.Parse(f[0]);
				return "bbbbbbbb-0000-0000-0000-" + n.ToString("D12") + " " + Product(n) + " 12 " + (f.Length > 1 ? f[1] : "-") + " Pad " + n;
			}));
		}

		/// <summary>A dinput.ini listing the given controllers as "Saved n" with KeyA = 5 and no other key.</summary>
		public static string Ini(string version, params int[] pads) {
			StringBuilder sb = new StringBuilder("[Common]\nVersion = " + version + "\n");
			foreach (int n in pads) {
				sb.Append("[" + Product(n) + "]\nDeviceName = Saved " + n + "\nKeyA = 5\n");
			}
			return sb.ToString();
		}

		public static object Call(object target, string method, params object[] args) {
			return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
		}

		public static T Field<T>(object target, string name) {
			return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
		}

		/// <summary>Hands the next modal window that opens to use, which closes it.</summary>
		public static void WhenDialogOpens(Action<Form> use) {
			Timer t = new Timer { Interval = 50 };
			t.Tick += (s, e) => {
				Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
				if (dialog != null) {
					t.Stop();
					use(dialog);
				}
			};
			t.Start();
		}
	}

	/// <summary>MainForm started and loaded the way Program.Main starts it.</summary>
	sealed class App : IDisposable {
		public readonly MainForm Form = new MainForm();

		public App() { Form.Show(); }

		public string Path { get { return Host.Field<TextBox>(Form, "tbFilePath").Text; } }
		public string Status { get { return Host.Field<ToolStripStatusLabel>(Form, "toolStripStatusLabel1").Text; } }
		public ListView List { get { return Host.Field<ListView>(Form, "lvDeviceList"); } }
		public string[] Rows { get { return List.Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text).ToArray(); } }

		public void Click(string handler) { Host.Call(Form, handler, null, EventArgs.Empty); }
		public void Tick() { Host.Call(Form, "timerCallBack", null, EventArgs.Empty); }

		public void Dispose() {
			Host.Field<Timer>(Form, "MainTimer").Stop();
			Form.Dispose();
		}
	}
}
