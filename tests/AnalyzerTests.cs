/*
 * Checks the listing OpenROM builds from a ROM file, SaveCode writing edited word columns back,
 * and FindLabel.
 */
using Xunit;

namespace HP25LP.Tests
{
	public class AnalyzerTests : MainWindow
	{
		[Fact]
		public void OpenRomListsEachWordInAddressOrder()
		{
			// jsb 0040, a conditional test, the word after it, a nop
			WriteRom(0x81, 0xd4, 0x53, 0);
			App.OpenROM(RomFile);

			// Row 2 reads as the target of the test before it, because one disassembler runs
			// through the words in order; the label columns stay blank.
			Assert.Equal(new[] {
				"0-0000:       0201 jsb  0040",
				"0-0001:       0324 if 1 = s 3",
				"0-0002:       0123  then go to 0123",
				"0-0003:       0000 nop" }, App.opcodebuf);
			Assert.Equal(new int[4], App.programflow);
			Assert.True(opcodedisplay.Loaded);

			App.ShowHex = true;
			App.OpenROM(RomFile);
			Assert.Equal("0-0000:        081 jsb  0040", App.opcodebuf[0]);
		}

		[Fact]
		public void SaveCodeWritesEditedWordsAndKeepsUnreadableOnes()
		{
			WriteRom(0x81, 0xd4, 0x53);
			App.OpenROM(RomFile);
			App.opcodebuf[0] = App.opcodebuf[0].Substring(0, 14) + "0672" + App.opcodebuf[0].Substring(18);
			App.opcodebuf[1] = App.opcodebuf[1].Substring(0, 14) + "????" + App.opcodebuf[1].Substring(18);
			App.opcodebuf[2] = App.opcodebuf[2].Substring(0, 14) + " 1A4" + App.opcodebuf[2].Substring(18);

			App.SaveCode();

			// 0672 octal is 442, 0x1ba; the ???? row keeps its old 0xd4; the leading blank makes
			// 1A4 read as hex.
			Assert.Equal(new ushort[] { 0x1ba, 0xd4, 0x1a4 }, ReadRom());
		}

		[Fact]
		public void FindLabelGivesTheLabelledRowOrMinusOne()
		{
			WriteRom(0, 0, 0);
			App.OpenROM(RomFile);
			SetLabel(2, "LOOP");

			Assert.Equal(2, App.FindLabel("LOOP"));
			Assert.Equal(-1, App.FindLabel("NONE"));
		}
	}
}
