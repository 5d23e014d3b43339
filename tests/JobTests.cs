/*
 * Runs each job end to end through Host: rewriting the controller file plugs and unplugs pads,
 * handlers are invoked by name, and modal dialogs are answered by a timer armed before the click.
 * Tests share the dinput.ini beside the program, the controller file and the static
 * MainForm.ListJoystick, so each one sets them at its start.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AsignDInput.Tests {
	/// <summary>One test for each job of the program.</summary>
	public class JobTests {
		/// <summary>
		/// Pads are attached before the form exists so its first load already sees them.
		/// </summary>
		static App StartWith(string ini, params string[] pads) {
			Host.Attach(pads);
			File.WriteAllText(Host.BesideProgram, ini);
			return new App();
		}

		static string TempDir() {
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			return dir;
		}

		[Fact]
		public void Start_ListsTheFilesControllersWithTheirStatus() {
			using (App app = StartWith(Host.Ini("1.00", 1, 2), "1")) {
				Assert.Equal(Host.BesideProgram, app.Path);
				// Pad 2 is in the file but not attached, hence --.
				Assert.Equal(new[] { "Saved 1|OK", "Saved 2|--" }, app.Rows);
			}
		}

		[Fact]
		public void NewController_PluggedInIsAddedWithDefaultButtons() {
			using (App app = StartWith(Host.Ini("1.00", 1), "1")) {
				Host.Attach("1", "2");
				// Tick calls the timer handler directly; newly attached pad 2 should join under
				// its device name with buttons 0 to 9.
				app.Tick();

				Assert.Equal(new[] { "Saved 1|OK", "Pad 2|OK" }, app.Rows);
				DeviceInfo added = MainForm.ListJoystick[1];
				Assert.Equal(Host.Product(2), added.Guid);
				Assert.Equal(Enumerable.Range(0, 10).Select(i => i.ToString()),
					new[] { added.KeyA, added.KeyB, added.KeyX, added.KeyY, added.KeyLB, added.KeyRB, added.KeyLT, added.KeyRT, added.KeyBack, added.KeyStart });
			}
		}

		[Fact]
		public void LiveStatus_FollowsPluggingAndWarnsOfXInput() {
			using (App app = StartWith(Host.Ini("1.00", 1), "1")) {
				Host.Attach();
				app.Tick();
				Assert.Equal(new[] { "Saved 1|--" }, app.Rows);
				Assert.Equal("", app.Status);

				Host.Attach("1");
				// Set only for this tick and cleared in finally so no later test sees it.
				Environment.SetEnvironmentVariable("XINPUT_STUB_PADS", "1");
				try {
					app.Tick();
				} finally {
					Environment.SetEnvironmentVariable("XINPUT_STUB_PADS", null);
				}
				Assert.Equal(new[] { "Saved 1|OK" }, app.Rows);
				Assert.Equal("WARNING: XInput device exists.", app.Status);
			}
		}

		[Fact]
		public void ChooseFile_RebuildsFromTheChosenFoldersIni() {
			string dir = TempDir();
			File.WriteAllText(Path.Combine(dir, "other.ini"), Host.Ini("1.00"));
			File.WriteAllText(Path.Combine(dir, "dinput.ini"), Host.Ini("1.00", 3));
			using (App app = StartWith(Host.Ini("1.00", 1))) {
				// Armed before the click since the file dialog is modal; the chosen other.ini only
				// names the folder whose dinput.ini gets loaded.
				Host.WhenDialogOpens(dialog => {
					dialog.ActiveControl.Text = Path.Combine(dir, "other.ini");
					((Button)dialog.AcceptButton).PerformClick();
				});
				app.Click("btnPathDlg_Click");

				Assert.Equal(Path.Combine(dir, "dinput.ini"), app.Path);
				Assert.Equal(new[] { "Saved 3|--" }, app.Rows);
			}
		}

		[Fact]
		public void DropFile_RebuildsFromTheDroppedFilesFolder() {
			string dir = TempDir();
			File.WriteAllText(Path.Combine(dir, "dinput.ini"), Host.Ini("1.00", 3));
			using (App app = StartWith(Host.Ini("1.00", 1))) {
				// The dropped file need not exist: only its folder counts.
				DataObject data = new DataObject(DataFormats.FileDrop, new[] { Path.Combine(dir, "any.txt") });
				Host.Call(app.Form, "tbFilePath_DragDrop", Host.Field<TextBox>(app.Form, "tbFilePath"),
					new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

				Assert.Equal(Path.Combine(dir, "dinput.ini"), app.Path);
				Assert.Equal(new[] { "Saved 3|--" }, app.Rows);
			}
		}

		[Fact]
		public void Reload_DropsUnsavedEdits() {
			using (App app = StartWith(Host.Ini("1.00", 1), "1")) {
				MainForm.ListJoystick[0].KeyA = "7";
				// Reload rereads the file, so the unsaved 7 gives way to the saved 5.
				app.Click("btnReload_Click");
				Assert.Equal("5", MainForm.ListJoystick[0].KeyA);
			}
		}

		[Fact]
		public void Edit_HandsTheSelectedControllerToTheDialogAndKeepsNoneAsEmpty() {
			using (App app = StartWith(Host.Ini("1.00", 2, 1), "1")) {
				app.List.Items[1].Selected = true;
				Host.WhenDialogOpens(dialog => ((Button)dialog.Controls["btnCancel"]).PerformClick());
				app.Click("btnEdit_Click");
				Assert.Equal("", MainForm.ListJoystick[1].KeyB);

				string title = null, shownB = null;
				Host.WhenDialogOpens(dialog => {
					title = dialog.Text;
					shownB = dialog.Controls["cbBtnB"].Text;
					// An empty key is shown as Define.DeviceNon and stored back as empty on OK;
					// the title is the attached pad's name, not the saved one.
					dialog.Controls["cbBtnX"].Text = "3";
					((Button)dialog.Controls["btnOK"]).PerformClick();
				});
				app.Click("btnEdit_Click");

				Assert.Equal("Pad 1", title);
				Assert.Equal(Define.DeviceNon, shownB);
				DeviceInfo edited = MainForm.ListJoystick[1];
				Assert.Equal(new[] { "5", "", "3" }, new[] { edited.KeyA, edited.KeyB, edited.KeyX });
			}
		}

		// Shown without a modal loop; closed at the end so that its timer stops.
		static void UsingDialog(AsignForm form, Action<AsignForm> use) {
			// Show, not ShowDialog, lets the test call handlers itself; Close runs only if the
			// form has not disposed itself.
			form.Show();
			try {
				use(form);
			} finally {
				if (!form.IsDisposed) {
					form.Close();
				}
			}
		}

		[Fact]
		public void AssignButtons_PressFillsTheFocusedSlotAndOkHandsBackTheMapping() {
			Host.Attach("1");
			// Initialised after pad 1 is attached so its device list holds the pad the dialog
			// opens.
			MainForm.DInput.Initialize(IntPtr.Zero);
			DeviceInfo info = new DeviceInfo { Guid = Host.Product(1), KeyA = "1", KeyB = Define.DeviceNon, KeyStart = "9" };
			UsingDialog(new AsignForm(info), form => {
				ComboBox a = (ComboBox)form.Controls["cbBtnA"], start = (ComboBox)form.Controls["cbBtnStart"];
				// Item 0 is "--", then 0 to 11 for the 12 buttons each Host pad reports.
				Assert.Equal(new[] { "--", "0", "1", "11" }, new[] { a.Items[0], a.Items[1], a.Items[2], a.Items[12] });
				Assert.Equal("1", a.Text);

				Host.Call(form, "lbStart_Click", null, EventArgs.Empty);
				Assert.Same(start, form.ActiveControl);
				// Button 4 pressed while Start is focused fills Start and moves focus on to A.
				Host.Attach("1:4");
				form.timerCallBack(null, EventArgs.Empty);
				Assert.Equal("4", start.Text);
				Assert.Same(a, form.ActiveControl);
				Assert.NotEqual(form.Controls["pbBtnA"].BackColor, form.Controls["pbBtnStart"].BackColor);

				Host.Call(form, "btnOK_Click", null, EventArgs.Empty);
				// OK writes into the same object and keeps "--" rather than emptying it.
				Assert.Same(info, form.devInfo);
				Assert.Equal(new[] { "1", "--", "4" }, new[] { info.KeyA, info.KeyB, info.KeyStart });
			});
		}

		[Fact]
		public void AssignButtons_CancelOrUnplugHandsBackNothing() {
			Host.Attach("1");
			UsingDialog(new AsignForm(new DeviceInfo { Guid = Host.Product(1) }), form => {
				Host.Call(form, "btnCancel_Click", null, EventArgs.Empty);
				Assert.Null(form.devInfo);
			});

			UsingDialog(new AsignForm(new DeviceInfo { Guid = Host.Product(1) }), form => {
				string caption = null;
				Host.WhenDialogOpens(box => { caption = box.Text; box.Close(); });
				// An unplugged pad at a tick raises an Error box and closes the dialog with
				// nothing handed back.
				Host.Attach();
				form.timerCallBack(null, EventArgs.Empty);
				Assert.Equal("Error", caption);
				Assert.Null(form.devInfo);
				Assert.True(form.IsDisposed);
			});
		}

		[Fact]
		public void Save_WritesCommonThenOneSectionPerController() {
			using (App app = StartWith(Host.Ini("1.00", 1), "1", "2")) {
				app.Click("btnSave_Click");
			}
			// Every key is written, empty ones as "Key = ", each section ends in a blank line, and
			// pad 2 is saved with default buttons; the file is read after using disposes the app.
			Assert.Equal(new[] {
				"[Common]", "Version = 1.00", "",
				"[" + Host.Product(1) + "]", "DeviceName = Saved 1", "KeyA = 5", "KeyB = ", "KeyX = ", "KeyY = ", "KeyLB = ",
				"KeyRB = ", "KeyLT = ", "KeyRT = ", "KeyBack = ", "KeyStart = ", "",
				"[" + Host.Product(2) + "]", "DeviceName = Pad 2", "KeyA = 0", "KeyB = 1", "KeyX = 2", "KeyY = 3", "KeyLB = 4",
				"KeyRB = 5", "KeyLT = 6", "KeyRT = 7", "KeyBack = 8", "KeyStart = 9", "",
			}, File.ReadAllLines(Host.BesideProgram));
		}

		[Fact]
		public void Exit_ClosesTheWindow() {
			using (App app = StartWith(Host.Ini("1.00"))) {
				app.Click("btnExit_Click");
				Assert.True(app.Form.IsDisposed);
			}
		}
	}
}
