/*
 * Pins down the words the three assemblers give for mnemonics, GetMnemonic and GetRegsChanged, and
 * the ACT disassembler's output, including the state it carries from one word to the next. In
 * these cases a jump to address n within its page is n * 4 plus a tag in the low two bits, 1 for
 * jsb and 3 for other jumps; for example, jsb 0123 in ClassicAssembler is 83 * 4 + 1 = 333. Only
 * LabelTargetTests needs a main window, because label targets are looked up in its listing.
 */
using ACTEmulator;
using Xunit;

namespace HP25LP.Tests
{
	public class ACTAssemblerTests
	{
		ACTAssembler Assembler = new ACTAssembler();

		[Fact]
		public void JumpsKeepTheirTargetAboveTheClassTag()
		{
			// 0420 is 272; modulo 256 that is 16, and 16 * 4 + 1 = 65, 0x41. The "then go to" form
			// carries no tag: it is the target itself, 83.
			Assert.Equal(0x41, Assembler.GetOpcode("jsb 0420"));
			Assert.Equal(335, Assembler.GetOpcode("if n/c go to 0123"));
			Assert.Equal(83, Assembler.GetOpcode("then go to 0123"));
		}

		[Fact]
		public void EachMiscTableHasItsOwnGroup()
		{
			// The two spellings of the same operation give one word; MOTON without the question
			// mark is another.
			Assert.Equal(64, Assembler.GetOpcode("crc motor on?"));
			Assert.Equal(64, Assembler.GetOpcode("MOTON?"));
			Assert.Equal(328, Assembler.GetOpcode("m -> c"));
			Assert.Equal(528, Assembler.GetOpcode("return"));
			Assert.Equal(624, Assembler.GetOpcode("c -> addr"));
			Assert.Equal(176, Assembler.GetOpcode("MOTON"));
		}

		[Fact]
		public void RomOperandsAreOctalOthersDecimalAndAtMost15()
		{
			// rom operands read as octal, so 10 is 8 and 20 (16) is out of range; load constant
			// reads decimal and refuses 16.
			Assert.Equal(544, Assembler.GetOpcode("select rom 10"));
			Assert.Equal(664, Assembler.GetOpcode("load constant 10"));
			Assert.Equal(-1, Assembler.GetOpcode("load constant 16"));
			Assert.Equal(-1, Assembler.GetOpcode("select rom 20"));
			Assert.Equal(56, Assembler.GetOpcode("data -> c"));
		}

		[Fact]
		public void PointerValuesGoThroughTheirMaps()
		{
			Assert.Equal(124, Assembler.GetOpcode("p = 4"));
			Assert.Equal(228, Assembler.GetOpcode("if p = 2"));
			Assert.Equal(236, Assembler.GetOpcode("if p # 2"));
			Assert.Equal(1020, Assembler.GetOpcode("p = 15"));
		}

		[Fact]
		public void ArithmeticTakesItsFieldInBrackets()
		{
			// A field is required: without [w] the text does not assemble. The second notation,
			// A=A+C W, gives the same word as the first.
			Assert.Equal(346, Assembler.GetOpcode("a + c -> a[w]"));
			Assert.Equal(758, Assembler.GetOpcode("if c[m] = 0"));
			Assert.Equal(886, Assembler.GetOpcode("if c[m] # 0"));
			Assert.Equal(730, Assembler.GetOpcode("if b[w] = 0"));
			Assert.Equal(858, Assembler.GetOpcode("if a[w] # 0"));
			Assert.Equal(-1, Assembler.GetOpcode("a + c -> a"));
			Assert.Equal(346, Assembler.GetOpcode("A=A+C W"));
			Assert.Equal(698, Assembler.GetOpcode("C=-C-1 W"));
		}

		[Fact]
		public void UnknownTextGivesMinusOneAndOnlyTheFirstLineCounts()
		{
			Assert.Equal(-1, Assembler.GetOpcode("???"));
			Assert.Equal(-1, Assembler.GetOpcode("xyzzy"));
			// Text after the first line break, \r\n or \n, is ignored, as is the leading blank.
			Assert.Equal(83, Assembler.GetOpcode(" then go to 0123\r\n0-0125: x"));
			Assert.Equal(83, Assembler.GetOpcode(" then go to 0123\n0-0125: x"));
		}

		[Fact]
		public void GetMnemonicKeepsTheListingPrefix()
		{
			// A ; comment and the blank before it are dropped; text that does not assemble comes
			// back unchanged.
			Assert.Equal("0-0000:       0000 jsb 0420", Assembler.GetMnemonic("0-0000:       0000 jsb 0420 ; call"));
			Assert.Equal("0-0000:       0000 xyzzy", Assembler.GetMnemonic("0-0000:       0000 xyzzy"));
			Assert.Equal("0-0000:       0000 p = 4", Assembler.GetMnemonic("0-0000:       0000 p = 4"));
		}

		[Fact]
		public void GetRegsChangedPicksTheTableByClassAndGroup()
		{
			Assert.Equal(4, Assembler.GetRegsChanged(328));
			Assert.Equal(4096, Assembler.GetRegsChanged(4));
			Assert.Equal(2, Assembler.GetRegsChanged(0x2a));
			Assert.Equal(0, Assembler.GetRegsChanged(0x41));
		}
	}

	public class ClassicAssemblerTests
	{
		ClassicAssembler Assembler = new ClassicAssembler();

		[Fact]
		public void JsbHasTag1AndEveryOtherJumpTag3()
		{
			Assert.Equal(333, Assembler.GetOpcode("jsb 0123"));
			Assert.Equal(335, Assembler.GetOpcode("go to 0123"));
			Assert.Equal(335, Assembler.GetOpcode("then goto 0123"));
		}

		[Fact]
		public void MiscTablesRunBeforeArithmetic()
		{
			Assert.Equal(128, Assembler.GetOpcode("memory insert"));
			Assert.Equal(168, Assembler.GetOpcode("m exch c"));
			Assert.Equal(48, Assembler.GetOpcode("return"));
			Assert.Equal(624, Assembler.GetOpcode("c -> addr"));
		}

		[Fact]
		public void FiveArgumentFormsPutTheArgumentAtBit7()
		{
			// The flag forms 0 -> f and 1 -> f, and select rom and its delayed form, give
			// different words for the same argument.
			Assert.Equal(480, Assembler.GetOpcode("0 -> f 3"));
			Assert.Equal(416, Assembler.GetOpcode("1 -> f 3"));
			Assert.Equal(400, Assembler.GetOpcode("select rom 3"));
			Assert.Equal(500, Assembler.GetOpcode("delayed select rom 3"));
			Assert.Equal(692, Assembler.GetOpcode("delayed select group 1"));
			Assert.Equal(332, Assembler.GetOpcode("p = 5"));
		}

		[Fact]
		public void ArithmeticFieldsAndTheSecondIfC()
		{
			Assert.Equal(462, Assembler.GetOpcode("a + c -> c[w]"));
			Assert.Equal(430, Assembler.GetOpcode("if c[w] = 0"));
			Assert.Equal(110, Assembler.GetOpcode("if c[w] # 0"));
			// q is not a field of this assembler, and the field may not be left out.
			Assert.Equal(-1, Assembler.GetOpcode("a + c -> c[q]"));
			Assert.Equal(-1, Assembler.GetOpcode("a + c -> c"));
		}

		[Fact]
		public void UnknownTextGivesMinusOneAndOnlyTheFirstLineCounts()
		{
			Assert.Equal(-1, Assembler.GetOpcode("???"));
			Assert.Equal(335, Assembler.GetOpcode(" go to 0123\r\nx"));
			Assert.Equal(335, Assembler.GetOpcode(" go to 0123\nx"));
			Assert.Equal("0-0000:       0000 return", Assembler.GetMnemonic("0-0000:       0000 return  ; x"));
			Assert.Equal("0-0000:       0000 p = 5", Assembler.GetMnemonic("0-0000:       0000 p = 5"));
		}

		[Fact]
		public void GetRegsChangedUsesRow10sOwnTable()
		{
			Assert.Equal(68, Assembler.GetRegsChanged(168));
			Assert.Equal(4096, Assembler.GetRegsChanged(4));
			Assert.Equal(2, Assembler.GetRegsChanged(0x2a));
		}
	}

	public class HP01AssemblerTests
	{
		HP01Assembler Assembler = new HP01Assembler();

		[Fact]
		public void JumpTargetsAreRelativeBracketedOrPlainOctal()
		{
			// HP01Assembler takes the row address as well: *-2 at address 10 targets 8, and 8 * 4
			// + 1 = 33.
			Assert.Equal(33, Assembler.GetOpcode("GOSUB *-2", 10));
			// A bracketed target and a plain octal target read alike.
			Assert.Equal(335, Assembler.GetOpcode("GOTO (123)", 0));
			Assert.Equal(335, Assembler.GetOpcode("GONC 123", 0));
		}

		[Fact]
		public void FlagsAreSetClearedAndTestedForZeroOnly()
		{
			Assert.Equal(196, Assembler.GetOpcode("S3= 1", 0));
			Assert.Equal(228, Assembler.GetOpcode("S3= 0", 0));
			Assert.Equal(212, Assembler.GetOpcode("? S3= 0", 0));
			// A flag can be set to 1 or 0 but tested only against 0, so ? S3= 1 gives -1.
			Assert.Equal(-1, Assembler.GetOpcode("? S3= 1", 0));
		}

		[Fact]
		public void MiscArguments()
		{
			Assert.Equal(180, Assembler.GetOpcode("GOROMD 2", 0));
			Assert.Equal(160, Assembler.GetOpcode("GOROM 2", 0));
			Assert.Equal(472, Assembler.GetOpcode("A(P)= 7", 0));
			Assert.Equal(728, Assembler.GetOpcode("A(P)= -", 0));
			Assert.Equal(984, Assembler.GetOpcode("A(P)= BLANK", 0));
			Assert.Equal(140, Assembler.GetOpcode("P= 8", 0));
		}

		[Fact]
		public void ArithmeticFields()
		{
			Assert.Equal(238, Assembler.GetOpcode("C=-C-1 W", 0));
			Assert.Equal(206, Assembler.GetOpcode("C=-C W", 0));
			Assert.Equal(78, Assembler.GetOpcode("C=C+1", 0));
			Assert.Equal(-1, Assembler.GetOpcode("C=C+1 Q", 0));
		}

		[Fact]
		public void UnknownTextGivesMinusOneAndOnlyTheFirstLineCounts()
		{
			Assert.Equal(-1, Assembler.GetOpcode("???", 0));
			Assert.Equal(335, Assembler.GetOpcode("  GOTO 123\r\nx", 0));
			Assert.Equal(78, Assembler.GetOpcode("C=C+1\nx", 0));
		}
	}

	public class LabelTargetTests : MainWindow
	{
		[Fact]
		public void ATargetThatIsNotOctalIsLookedUpAsALabel()
		{
			WriteRom(0, 0, 0);
			// The ACTAnalyzer constructor makes App the Globals.App whose listing the assemblers
			// search for a label.
			App.OpenROM(RomFile);
			SetLabel(2, "LOOP");

			// LOOP is row 2, so jsb LOOP is 2 * 4 + 1 = 9 in each assembler; an unknown label
			// gives -1.
			Assert.Equal(9, new ACTAssembler().GetOpcode("jsb LOOP"));
			Assert.Equal(-1, new ACTAssembler().GetOpcode("jsb NONE"));
			Assert.Equal(9, new ClassicAssembler().GetOpcode("jsb LOOP"));
			Assert.Equal(9, new HP01Assembler().GetOpcode("GOSUB LOOP", 0));
		}
	}

	public class ACTDisassemblerTests
	{
		/// <summary>
		/// xUnit makes a new instance for each Fact, so the disassembler's state runs only through
		/// the calls of one test.
		/// </summary>
		ACTDisassembler Disassembler = new ACTDisassembler();

		[Fact]
		public void JsbStaysWithinItsPage()
		{
			// Address 0x123 is octal 0443 and lies in the page that starts at 0400, so the target
			// 0420 stays in that page.
			Assert.Equal("0-0443: 0101 jsb  0420", Disassembler.woodstock_disassemble_inst(0x123, 0x41));
		}

		[Fact]
		public void DelayedRomMovesTheNextBranchOnly()
		{
			Assert.Equal("0-0000: 0264 delayed rom 02", Disassembler.woodstock_disassemble_inst(0, 180));
			// After delayed rom 02 the next jsb lands in page 2 (01000 + 020); the jsb after it is
			// back in page 0.
			Assert.Equal("0-0001: 0101 jsb  1020", Disassembler.woodstock_disassemble_inst(1, 0x41));
			Assert.Equal("0-0002: 0101 jsb  0020", Disassembler.woodstock_disassemble_inst(2, 0x41));
		}

		[Fact]
		public void ATestMakesTheNextWordItsTarget()
		{
			Assert.Equal("0-0005: 0324 if 1 = s 3", Disassembler.woodstock_disassemble_inst(5, 0xd4));
			Assert.Equal("0-0006: 0123  then go to 0123", Disassembler.woodstock_disassemble_inst(6, 0x53));
			// Without a test before it, 0x53 (83) is a jump with tag 3 and target 83 / 4 = 20,
			// octal 0024; address 8 shows as 0010.
			Assert.Equal("0-0007: 0123 if n/c go to  0024", Disassembler.woodstock_disassemble_inst(7, 0x53));
			Assert.Equal("0-0010: 1332 if b[w] = 0", Disassembler.woodstock_disassemble_inst(8, 730));
			Assert.Equal("0-0011: 0123  then go to 0123", Disassembler.woodstock_disassemble_inst(9, 0x53));
		}
	}
}
