/*
 * Checks the rules the jobs rest on: only a Version 1.00 file is read, a held button is reported
 * once until released and pressed again, and lookups on an absent controller answer with failure
 * values.
 */
using System;
using System.IO;
using Xunit;

namespace AsignDInput.Tests {
	/// <summary>The rules that the jobs rest on.</summary>
	public class RuleTests {
		[Fact]
		public void ReadFile_ReadsOnlyVersion100() {
			Host.Attach();
			File.WriteAllText(Host.BesideProgram, Host.Ini("2.00", 1));
			using (App app = new App()) {
				Assert.Empty(app.Rows);
			}
		}

		[Fact]
		public void Acquire_ReportsAHeldButtonOnceUntilPressedAgain() {
			DirectInput input = new DirectInput();
			Host.Attach("1:3");
			Assert.True(input.Initialize(IntPtr.Zero));

			input.Acquire();
			Assert.Equal(3, input.GetButton(Host.Product(1)));
			input.Acquire();
			Assert.Equal(Define.ButtonNone, input.GetButton(0));

			// Acquiring once with nothing pressed releases button 3, so pressing it again is
			// reported.
			Host.Attach("1");
			input.Acquire();
			Host.Attach("1:3");
			input.Acquire();
			Assert.Equal(3, input.GetButton(0));
		}

		[Fact]
		public void LookUps_AnswerNothingForAControllerThatIsNotThere() {
			DirectInput input = new DirectInput();
			Host.Attach("1");
			input.Initialize(IntPtr.Zero);
			Guid absent = Host.Product(9);

			Assert.Equal(Define.FatalError, input.GetIndex(absent));
			Assert.Equal(Define.FatalError, input.GetButton(absent));
			Assert.Equal(Define.FatalError, input.GetNumberButtons(absent));
			Assert.Equal(string.Empty, input.GetDeviceName(absent));
			// Only one pad is attached, so position 1 has no GUID.
			Assert.Equal(Guid.Empty, input.GetGuid(1));
			Assert.False(input.IsExistDevice(absent));
		}
	}
}
