/*
 * Round-trips labels through metadata files and listings through export and import, using a second
 * temporary file for each test.
 */
using System.IO;
using Xunit;

namespace HP25LP.Tests
{
	public class MetadataTests : MainWindow
	{
		string Other = Path.GetTempFileName();

		[Fact]
		public void LabelsSurviveSavingAndLoadingMetadata()
		{
			WriteRom(0, 0, 0);
			App.OpenROM(RomFile);
			SetLabel(1, "LOOP");
			SetLabel(2, "END");
			App.SaveMetadata(Other);
			Assert.Equal(new[] { "0001 LOOP", "0002 END" }, File.ReadAllLines(Other));
			// xyz is not octal, 0077 (63) is past the three rows, and 0000 has no label;
			// LoadMetadata passes over each of them.
			File.AppendAllLines(Other, new[] { "xyz BAD", "0077 FAR", "0000" });

			// Reopening clears the labels, so any found come from the file.
			App.OpenROM(RomFile);
			App.LoadMetadata(Other);

			Assert.Equal(1, App.FindLabel("LOOP"));
			Assert.Equal(2, App.FindLabel("END"));
			Assert.Equal(-1, App.FindLabel("BAD"));
			Assert.Equal("0-0000:       0000 nop", App.opcodebuf[0]);
			// LOOP is row 1: 1 * 4 + 1 = 5.
			Assert.Equal(5, App.GetOpcode("jsb LOOP"));
		}

		[Fact]
		public void AnExportedListingImportsAsTheSameRowsAndWords()
		{
			WriteRom(0x81, 0xd4, 0x53, 0);
			App.OpenROM(RomFile);
			SetLabel(1, "TEST");
			string[] rows = (string[])App.opcodebuf.Clone();

			App.ExportASM(Other);
			App.ImportASM(Other);
			App.SaveCode();

			Assert.Equal(rows, App.opcodebuf);
			Assert.Equal(new ushort[] { 0x81, 0xd4, 0x53, 0 }, ReadRom());
		}

		[Fact]
		public void ImportAssemblesEachRowsText()
		{
			WriteRom(0x81, 0xd4);
			App.OpenROM(RomFile);
			SetLabel(0, "OLD");
			File.WriteAllLines(Other, new[] {
				"0-0000:       0201 return",
				"0-0001:       0324 xyzzy",
				"0-0002:",
				"0-0003:       0000 jsb END",
				"0-0004:       0000 jsb OLD",
				"0-0005:END    0000 nop" });

			// END is found at row 5 of the imported lines; OLD exists only in the replaced
			// listing, so it gives ????.
			App.ImportASM(Other);
			App.SaveCode();

			Assert.Equal("0-0000:       1020 return", App.opcodebuf[0]);
			Assert.Equal("0-0001:       ???? xyzzy", App.opcodebuf[1]);
			Assert.Equal("0-0002:       ???? ", App.opcodebuf[2]);
			Assert.Equal("0-0003:       0025 jsb END", App.opcodebuf[3]);
			Assert.Equal("0-0004:       ???? jsb OLD", App.opcodebuf[4]);
			// A ???? row keeps its old word if it had one (0xd4 at row 1), else 0; return is octal
			// 1020, 528, and jsb END is 0025, 21.
			Assert.Equal(new ushort[] { 528, 0xd4, 0, 21, 0, 0 }, ReadRom());
		}
	}
}
