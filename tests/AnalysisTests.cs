/*
 * Opens a seven-word ROM and checks the Analysis reports against the jsb and rom-switch rows its
 * disassembly gives: call counts and the labels they add, unlabelled callees, base addresses, and
 * words that do not survive a round trip through the assembler.
 */
using Xunit;

namespace HP25LP.Tests
{
	public class AnalysisTests : MainWindow
	{
		/// <summary>
		/// Rows 0-1 call row 4, row 2 calls row 5; rows 3 and 4 switch to page 2, row 6 to page 1.
		/// </summary>
		void OpenCallingRom()
		{
			WriteRom(0x11, 0x11, 0x15, 0xa0, 0xb4, 0, 0x60);
			App.OpenROM(RomFile);
		}

		[Fact]
		public void FindSubroutinesLabelsCalledRowsAndCountsCalls()
		{
			OpenCallingRom();
			SetLabel(5, "KNOWN");
			// Keeping the first 19 columns keeps address, label and word, so only the text
			// changes; KNOWN does not read as octal and is found by FindLabel at row 5, giving
			// that row a second call after row 2's.
			App.opcodebuf[6] = App.opcodebuf[6].Substring(0, 19) + "jsb KNOWN";

			Assert.Equal(new[] { "S0004 0004 2", "KNOWN 0005 2" }, App.FindSubroutines());
			Assert.Equal(new[] { 0, 0, 0, 0, 2, 2, 0 }, App.programflow);
			Assert.Equal(4, App.FindLabel("S0004"));
			Assert.Equal(5, App.FindLabel("KNOWN"));
		}

		[Fact]
		public void FindUnknownSubroutinesListsOnlyUnlabelledCalledRows()
		{
			OpenCallingRom();
			SetLabel(5, "KNOWN");

			Assert.Equal(new[] { "0004 2" }, App.FindUnknownSubroutines());
			Assert.Equal(-1, App.FindLabel("S0004"));
			// programflow is still the zeroed array OpenROM made, since only FindSubroutines
			// stores counts.
			Assert.Equal(new int[7], App.programflow);
		}

		[Fact]
		public void ExploreBaseAddressesCountsSelectAndDelayedRom()
		{
			OpenCallingRom();

			// Page 1 is 256, octal 0400, with one row; page 2 is 512, octal 1000, with two.
			Assert.Equal(new[] { "0400 1", "1000 2" }, App.ExploreBaseAddresses());
		}

		[Fact]
		public void TestAssemblerReportsRowsThatDoNotGiveTheirWordBack()
		{
			OpenCallingRom();
			App.opcodebuf[5] = App.opcodebuf[5].Substring(0, 14) + "0001" + App.opcodebuf[5].Substring(18);

			Assert.Equal(new[] { "0-0005:       0001 nop 0000", "1 of 7 rows differ" }, App.TestAssembler());
		}

		[Fact]
		public void AnyToAnyReportsWordsThatDoNotComeBack()
		{
			var report = App.AnyToAny();

			Assert.Contains("0200 ??? ????", report);
			Assert.Contains("1044 if p = 1 0544", report);
			Assert.Equal(report.Count - 1 + " of 1024 words differ", report[report.Count - 1]);
		}
	}
}
