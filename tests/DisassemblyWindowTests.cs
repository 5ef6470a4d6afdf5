using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace HP25LP.Tests
{
	public class DisassemblyWindowTests : MainWindow
	{
		[Fact]
		public void EnterAssemblesTheTypedRowIntoItsWordColumn()
		{
			WriteRom(0, 0, 0);
			App.OpenROM(RomFile);
			TextBox Box = App.Disassembly.Controls.OfType<TextBox>().Single();

			Assert.Equal(Box.Text.IndexOf("0-0000:"), Box.SelectionStart);
			Assert.Equal("0-0000:       1020 return", Retype(Box, "0-0000:       0000 nop", "return"));
			Assert.Equal("0-0001:       0140 select rom 01", Retype(Box, "0-0001:       0000 nop", "select rom 01"));
			Assert.Equal("0-0002:       1020 return", Retype(Box, "0-0002:       0000 nop", "return"));
		}

		[Fact]
		public void KeyUpInCountModeStoresAllButTheCountColumns()
		{
			WriteRom(0, 0, 0);
			App.ShowInstructionCount = true;
			App.OpenROM(RomFile);
			TextBox Box = App.Disassembly.Controls.OfType<TextBox>().Single();

			Retype(Box, "0-0000:       0000 nop", "return");
			Box.Text = Box.Text.Replace("0-0001:       0000 nop", "0-0001:       00");
			typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Box, new object[] { new KeyEventArgs(Keys.Delete) });
			Assert.Equal("0-0000:       1020 return", App.opcodebuf[0]);
			Assert.Equal("0-0001:       00", App.opcodebuf[1]);
		}

		/// <summary>
		/// Puts text at column 19 of the row, cuts the empty rows after the listing so that the
		/// last row ends the box, then presses a key at column 19 and Enter through the box's
		/// KeyPress event. Returns the row as the box shows it then.
		/// </summary>
		string Retype(TextBox Box, string row, string text)
		{
			MethodInfo OnKeyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
			string typed = row.Substring(0, 19) + text;

			Box.Text = Box.Text.Replace(row, typed).TrimEnd();
			Box.SelectionStart = Box.Text.IndexOf(typed) + 19;
			OnKeyPress.Invoke(Box, new object[] { new KeyPressEventArgs(text[0]) });
			OnKeyPress.Invoke(Box, new object[] { new KeyPressEventArgs('\r') });
			return Box.Lines.First(line => line.StartsWith(row.Substring(0, 7)));
		}
	}
}
