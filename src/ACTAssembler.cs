/*
 * Turns one line of assembler text into a numeric opcode, and maps opcodes to trace bitmasks.
 * GetOpcode tries the jump words, the misc tables, the misc forms that take a number, and both
 * arithmetic spellings in a fixed order; the first prefix match wins. It also stores the accepted
 * spelling in the inherited Mnemonic field, which GetMnemonic reads straight after the call.
 * GetRegsChanged decodes the layout GetOpcode writes: bits 0-1 give the class, and for class 0
 * bits 2-5 pick the table.
 */
using System;

namespace HP25LP
{
	public class ACTAssembler : Assembler
	{
		/// <summary>
		/// Opcodes of class 1 or 3, which are the jump encodings, return 0. Arithmetic opcodes are
		/// indexed by bits 5-9: for example, 314 gives 9, so the result is entry 1.
		/// </summary>
		public int GetRegsChanged(ushort opcode)
		{
			int reg=0;

			// Subgroups 2, 4 and 12 use bits 6-9 as the index, so 0x108 selects
			// TraceRegisters2[4]. Any other subgroup indexes TraceRegisters00 by the subgroup
			// number itself.
			if ((opcode & 3) == 0)
				if ((opcode>>2 & 15) == 2)
					reg = TraceRegisters2[opcode >> 6];
				else if ((opcode >> 2 & 15) == 4)
					reg = TraceRegisters4[opcode >> 6];
				else if ((opcode>>2 & 15) == 12)
					reg = TraceRegisters12[opcode >> 6];
				else
					reg=TraceRegisters00[opcode>>2 & 15];
			if ((opcode & 3) == 2)
				reg = TraceRegistersArithmetik[opcode >> 5];
			return reg;
		}

		/// <summary>
		/// The mnemonic must start at column 19, and a shorter string makes Substring throw. If
		/// GetOpcode accepts the tail, the tail is replaced by the spelling GetOpcode stored.
		/// Otherwise the line comes back unchanged.
		/// </summary>
		public string GetMnemonic(string opcodestring)
		{
			if(GetOpcode(opcodestring.Substring(19)) >= 0)
				opcodestring = opcodestring.Substring(0, 19) + Mnemonic;
			return opcodestring;
		}

		/// <summary>
		/// Covers the class-0 opcodes outside subgroups 2, 4 and 12, so opcodes built from
		/// misc_xx_mnem land here. For example, "REG=C" has subgroup 10, and every misc_00 opcode
		/// reads entry 0.
		/// </summary>
		private int[] TraceRegisters00 =
		{
			0,	//0 "NOP"
			1 << 12,	//1 "MOTON?"
			0,	//2 "CRC0200"
			1 << 12,	//3 "CRCF1?"
			0,	//4 "CRC0400"
			0,	//5 "CRCF2?"
			1 << 2,	//6 "CRCSF3"
			0,	//7 "CRCF3?"
			0,	//8 "BUF=ROM"
			0,	//9 "CRCF4?"
			(1 << 13) + (1 << 2),	//a "CRCSF0"
			0,	//b "CRCCF0"
			0,	//c "CRCSF1"
			0,	//d "CRCCF1"
			1 << 2,	//e "CRC1600"
			0	//f "WRPROT?"
		};
		private int[] TraceRegisters2 =
		{
			0,	//00 "REG=0"
			1 << 12,	//01 "S=0"
			0,	//02 "DISTOG"
			0,	//03 "DISOFF"
			(1 << 6) + (1 << 2),	//04 "C<>M"
			4,	//05 "C=M"
			(1 << 7) + (1 << 2),	//06 "C<>N"
			4,	//07 "C=N"
			25,	//08 "A=STK"
			0x3c,	//09 "ROTDN"
			1 << 0,	//0A "A=Y"
			0x38,	//0B "STK=C"
			1 << 15,	//0C "SETDEC"
			0,	//0D "???"
			1,	//0E "A=F"
			0x401,	//0F "A<>F"
		};

		private int[] TraceRegisters4 =
			{
				0,	//40 "GTOKEY"
				1 << 0,	//41 "A=KEY"
				0,	//42 "ROM=A"
				0,	//43 "RESTWF"
				1 << 15,	//44 "SETHEX"
				1,	//45 "RAL"
				1 << 11,	//46 "-PT"
				1 << 11,	//47 "+PT"
				0,	//48 "RTN"
				0,	//49 "PIKHOME?"
				0,	//4a "PIKCR?"
				0,	//4b "PIKKEYS?"
				0,	//4c "???"
				0,	//4d "???"
				0,	//4e "???"
				0	//4f "PIKPRINT3"
			};
		private int[] TraceRegisters12 =
			{
				0,	//c0 "CRC?0C"
				0,	//c1 "CRC?1C"
				0,	//c2 "MOTON"
				0,	//c3 "MOTOFF"
				0,	//c4 "???"
				0,	//c5 "CARDIN?"
				0,	//c6 "TESTPROT"
				0,	//c7 "CLWRMODE"
				0,	//c8 "BANKSW"
				1 << 13,	//c9 "ADDR=C"
				1 << 13,	//ca "CLREGS"
				(1<<13)+(1<<2),	//cb "DATA=C"
				0,	//cc "CHKSUM"
				0,	//cd "???"
				0,	//ce "PIKPRINT6"
				0,	//cf "WOODSTOCK"
			};
		/// <summary>
		/// Holds one entry per arithmetic operation, in the same index order that both arithmetic
		/// mnemonic tables encode.
		/// </summary>
		private int[] TraceRegistersArithmetik =
			{
				1,	//00 "A=0
				2,	//01 "B=0
				3,	//02 "A<>B
				2,	//03 "B=A
				5,	//04 "A<>C
				1,	//05 "A=C
				4,	//06 "C=B
				6,	//07 "B<>C
				4,	//08 "C=0
				1,	//09 "A=A+B
				1,	//0a "A=A+C
				4,	//0b "C=C+C
				4,	//0c "C=A+C
				1,	//0d "A=A+1
				1,	//0e "ASL
				4,	//0f "C=C+1
				1,	//10 "A=A-B
				4,	//11 "C=A-C
				1,	//12 "A=A-1
				4,	//13 "C=C-1
				4,	//14 "C=-C
				4,	//15 "C=-C-1
				0,	//16 "?B=0
				0,	//17 "?C=0
				0,	//18 "?A>=C
				0,	//19 "?A>=B
				0,	//1a "?A#0
				0,	//1b "?C#0
				1,	//1c "A=A-C
				1,	//1d "SRA
				2,	//1e "SRB
				4,	//1f "SRC
			};

		/// <summary>
		/// Entries i and i+16 are two spellings of one opcode, because GetOpcode uses i &amp; 0xf.
		/// The two halves of every misc table must therefore stay in matching order.
		/// </summary>
		private string[] misc_00_mnem =
			{
				"nop",
				"crc motor on?",
				"crc 0200",
				"crc test f1",
				"crc 0400",
				"crc test f2",
				"crc set f3",
				"crc test f3",
				"rom address -> buffer",
				"crc test f4",
				"crc set f0",
				"crc clear f0",
				"crc set f1",
				"crc clear f1",
				"crc 1600",
				"crc wr prot?",
				
				"NOP",
				"MOTON?",
				"CRC0200",
				"CRCF1?",
				"CRC0400",
				"CRCF2?",
				"CRCSF3",
				"CRCF3?",
				"BUF=ROM",
				"CRCF4?",
				"CRCSF0",
				"CRCCF0",
				"CRCSF1",
				"CRCCF1",
				"CRC1600",
				"WRPROT?"
			};
		private string[] misc_10_mnem =
			{
				"clear regs",
				"clear s",
				"display toggle",
				"display off",
				"m exch c",
				"m -> c",
				"n exch c",
				"n -> c",
				"stack -> a",
				"down rotate",
				"y -> a",
				"c -> stack",
				"decimal",
				"???",
				"f -> a",
				"f exch a",
			
				"REG=0",
				"S=0",
				"DISTOG",
				"DISOFF",
				"C<>M",
				"C=M",
				"C<>N",
				"C=N",
				"A=STK",
				"ROTDN",
				"A=Y",
				"STK=C",
				"SETDEC",
				"???",
				"A=F",
				"A<>F"
			};
		private string[] misc_20_mnem =
			{
				"keys -> rom address",
				"keys -> a",
				"a -> rom address",
				"reset twf",
				"binary",
				"rotate a left",
				"p - 1 -> p",
				"p + 1 -> p",
				"return",
				"pik home?",
				"pik cr?",
				"pik keys?",
				"???",
				"???",
				"???",
				"pik print3",
			
				"GTOKEY",
				"A=KEY",
				"ROM=A",
				"RESTWF",
				"SETHEX",
				"RAL",
				"-PT",
				"+PT",
				"RTN",
				"PIKHOME?",
				"PIKCR?",
				"PIKKEYS?",
				"???",
				"???",
				"???",
				"PIKPRINT3",
			};

		private string[] misc_60_mnem = 
		    {
		        "crc ?0C?",
		        "crc ?1C?",
		        "crc motor on",
		        "crc motor off",
		        "???",
		        "crc card in?",
		        "crc test prot",
		        "crc clear write mode",
		        "bank switch",
		        "c -> addr",
		        "clear data registers",
		        "c -> data",
		        "rom checksum",
		        "???",
		        "pik print6",
		        "hi i'm woodstock",
			
		        "CRC?0C",
		        "CRC?1C",
		        "MOTON",
		        "MOTOFF",
		        "???",
		        "CARDIN?",
		        "TESTPROT",
		        "CLWRMODE",
		        "BANKSW",
		        "ADDR=C",
		        "CLREGS",
		        "DATA=C",
		        "CHKSUM",
		        "???",
		        "PIKPRINT6",
		        "WOODSTOCK",
				};

		/// <summary>
		/// The number must follow the trailing space directly. An extra space leaves an empty
		/// token, Convert throws, and the result is -1. The "???" entries are rejected before this
		/// table is searched.
		/// </summary>
		private string[] misc_xx_mnem =
			{
				"???",
				"1 -> s ",
				"???",
				"0 -> s ",
				"???",
				"if 1 = s ",
				"load constant ",
				"if 0 = s ",
				"select rom ",
				"if p = ",
				"c -> data register ",
				"if p # ",
				"data -> c",
				"delayed rom ",
				"data register -> c ",
				"p = ",

				"???",
				"SF ",
				"???",
				"CF ",
				"???",
				"?FS ",
				"LC ",
				"?FC ",
				"SELROM ",
				"?PT= ",
				"REG=C ",
				"?PT# ",
				"???",
				"DELROM ",
				"C=REG ",
				"P= "
			};
		/// <summary>
		/// Entries 32-35 are shorthands that GetOpcode remaps: "if b" becomes 22, "if a" becomes
		/// 26, and "if c" becomes 23 or 27. Entry 35 is never reached, because entry 33 has the
		/// same text and is tried first.
		/// </summary>
		private string[] act_arith_mnem =
			{
				"0 -> a",
				"0 -> b",
				"a exchange b",
				"a -> b",
				"a exchange c",
				"c -> a",
				"b -> c",
				"b exchange c",

				"0 -> c",
				"a + b -> a",
				"a + c -> a",
				"c + c -> c",
				"a + c -> c",
				"a + 1 -> a",
				"shift left a",
				"c + 1 -> c",
				"a - b -> a",
				"a - c -> c",
				"a - 1 -> a",
				"c - 1 -> c",
				"0 - c -> c",
				"0 - c - 1 -> c",					
				"if 0 = b",
				"if 0 = c",
				"if a >= c",
				"if a >= b",
				"if 0 # a",
				"if 0 # c",
				"a - c -> a",
				"shift right a",
				"shift right b",
				"shift right c",					
				"if b",
				"if c",					
				"if a",
				"if c"
			};

		private string[] nut_arith_mnem =
			{
				"A=0",
				"B=0",
				"A<>B",
				"B=A",
				"A<>C",
				"A=C",
				"C=B",
				"B<>C",
				"C=0",
				"A=A+B",
				"A=A+C",
				"C=C+C",
				"C=A+C",
				"A=A+1",
				"ASL",
				"C=C+1",
				"A=A-B",
				"C=A-C",
				"A=A-1",
				"C=C-1",
				"C=-C",
				"C=-C-1",					
				"?B=0",
				"?C=0",
				"?A>=C",
				"?A>=B",
				"?A#0",
				"?C#0",
				"A=A-C",
				"SRA",
				"SRB",
				"SRC"
			};

		private string[] act_field_mnem =
			{
				"p",
				"wp",
				"xs",
				"x",
				"s",
				"m",
				"w",
				"ms"
			};
		/// <summary>
		/// Indices 0-1 give class 1 and indices 2-6 give class 3, both keeping 8 address bits.
		/// Indices 7-9 return the 10-bit address alone, so moving an entry changes its encoding.
		/// </summary>
		private string[] jump_mnem =
			{
				"jsb",
				"XSUB",
				"if n/c go to",
				"if n/c goto",
				"go to",
				"goto",
				"NCGO",
				"then go to",
				"then goto",
				"CGO",
			};

		/// <summary>
		/// GetOpcode takes the first index that holds the operand. So 14 resolves to 0, and 15,
		/// which is not listed, passes through unchanged.
		/// </summary>
		private byte[] p_set_map =
			{
				14,
				4,
				7,
				8,
				11,
				2,
				10,
				12,
				1,
				3,
				13,
				6,
				0,
				9,
				5,
				14
			};

		/// <summary>
		/// Searched the same way: 4 resolves to 0, 1 resolves to 5, and 14 or 15 pass through
		/// unchanged.
		/// </summary>
		private byte[] p_test_map =
			{
				4,
				8,
				12,
				2,
				9,
				1,
				6,
				3,
				1,
				13,
				5,
				0,
				11,
				10,
				7,
				4
			};

		/// <summary>
		/// Returns -1 when nothing matches, an operand is out of range, or any step throws.
		/// Mnemonic can still be set in that case, because the jump and bracketed arithmetic
		/// branches assign it before their checks.
		/// </summary>
		public int GetOpcode(string opcodestring)
		{
			int i, j, k, fieldLength, l;
			string s, s2;
			char[] Spaces = { ' ', '\r', '\n', '\t' };

			try
			{
				s = opcodestring.Trim();
				if ((i = s.IndexOf('\n')) > 0)
					s = s.Substring(0, i).Trim();
				if (s.Length >= 3)
					if (s.Substring(0, 3) == "???")
						return -1;
				for (i = 0; i < jump_mnem.Length; i++)
				{
					j = jump_mnem[i].Length;
					if (s.Length >= j)
						if (s.Substring(0, j) == jump_mnem[i])
						{
							s = s.Substring(j).Trim();
							var SplitOperands = s.Split();
							Mnemonic = jump_mnem[i] + " " + SplitOperands[0];
							try
							{
								// Targets are read as octal and kept to 12 bits. A token that is
								// not octal is looked up as a label, and a negative lookup result
								// gives -1. For example, "jsb 0123" gives 83, then (83 << 2) | 1 =
								// 333.
								if ((j = s.IndexOf(' ')) < 0)
									j = s.Length;
								k = Convert.ToInt32(s.Substring(0, j), 8) & 0xfff;
							}
							catch
							{
								if ((j = s.IndexOfAny(Spaces)) > 0)
									s = s.Substring(0, j);
								if ((k = Globals.App.FindLabel(s)) < 0)
									return -1;
							}
							if (i >= 0 && i < 2)
								return ((k & 0xff) << 2) | 1;
							if (i >= 2 && i < 7)
								return ((k & 0xff) << 2) | 3;
							return k & 0x3ff;
						}
				}

				for (i = 0; i < misc_00_mnem.Length; i++)
				{
					j = misc_00_mnem[i].Length;
					if (s.Length >= j)
						if (s.Substring(0, j) == misc_00_mnem[i])
						{
							Mnemonic = misc_00_mnem[i];
							// Bits 2-5 hold the subgroup: 0 here, and 2, 4 and 12 through |8, |16
							// and |48 below. GetRegsChanged uses that subgroup to choose its
							// table. For example, "BUF=ROM" is entry 24, and 24 & 15 = 8, so the
							// opcode is 512.
							return ((i & 0xf) << 6);
						}
				}

				for (i = 0; i < misc_10_mnem.Length; i++)
				{
					j = misc_10_mnem[i].Length;
					if (s.Length >= j)
						if (s.Substring(0, j) == misc_10_mnem[i])
						{
							Mnemonic = misc_10_mnem[i];
							return ((i & 0xf) << 6) | 8;
						}
				}

				for (i = 0; i < misc_20_mnem.Length; i++)
				{
					j = misc_20_mnem[i].Length;
					if (s.Length >= j)
						if (s.Substring(0, j) == misc_20_mnem[i])
						{
							Mnemonic = misc_20_mnem[i];
							return ((i & 0xf) << 6) | 16;
						}
				}

				// This table is searched before misc_60, so "c -> data register 3" matches here
				// instead of misc_60's shorter prefix "c -> data".
				for (i = 0; i < misc_xx_mnem.Length; i++)
				{
					j = misc_xx_mnem[i].Length;
					if (s.Length >= j)
						if (s.Substring(0, j) == misc_xx_mnem[i])
						{
							s = s.Substring(j);
							var SplitOperands = s.Split();
							Mnemonic = misc_xx_mnem[i] + SplitOperands[0];
							// 56 is the "data register -> c" layout, subgroup 14, with operand 0.
							if ((l = i & 0xf) == 12) // "data -> c"
								return 56;
							var operands = s.Split(' ');
							if (l == 8 || l == 13) // "select rom", "delayed rom"
								k = Convert.ToInt32(operands[0], 8);
							else
								k = Convert.ToInt32(operands[0]);

							// for return values between 0 and 15
							if (k > 15)
								return -1;

							switch (l)
							{
								case 9: // "if p ="
								case 11: // "if p #"
									// For example, "if p = 12" finds 12 at index 2, giving (9 <<
									// 2) | (2 << 6) = 164.
									for (j = 0; j < p_test_map.Length; j++)
										if (k == p_test_map[j])
										{
											k = j;
											break;
										}
									break;
								case 15: // "p ="
									for (j = 0; j < p_set_map.Length; j++)
										if (k == p_set_map[j])
										{
											k = j;
											break;
										}
									break;
							}
							// For example, "p = 5" maps to 14 and gives 60 | 896 = 956.
							return ((l << 2) | (k << 6));
						}
				}

				for (i = 0; i < misc_60_mnem.Length; i++)
				{
					j = misc_60_mnem[i].Length;
					if (s.Length >= j)
						if (s.Substring(0, j) == misc_60_mnem[i])
						{
							Mnemonic = misc_60_mnem[i];
							return ((i & 0xf) << 6) | 48;
						}
				}

				for (i = 0; i < act_arith_mnem.Length; i++)
				{
					j = act_arith_mnem[i].Length;
					if (s.Length >= j)
						if (s.Substring(0, j) == act_arith_mnem[i])
						{
							// A match without '[' throws here, and the whole call returns -1. The
							// field is lowercased, and an unknown field falls through to the next
							// entry. For example, "a + b -> a[w]" gives (9 << 5) | (6 << 2) | 2 =
							// 314.
							var splitString = s.Split('[');
							var bracketPos = splitString[1].IndexOf(']');
							var fieldString = splitString[1].Substring(0, bracketPos).ToLower();
							Mnemonic = act_arith_mnem[i] + "[" + fieldString + "]";
							for (k = 0; k < act_field_mnem.Length; k++)
							{
								fieldLength = act_field_mnem[k].Length;
								if (fieldString == act_field_mnem[k])
								{
									// special cases
									if (i == 32) i = 22;
									if (i == 34) i = 26;
									// In "if c[x] = 0" the character at 4 + 1 + 3 = 8 is '=',
									// which chooses 23. Any other character there gives 27.
									if (i == 33)
										if (s.Substring(j + fieldLength + 3, 1) == "=") 
											i = 23; 
										else 
											i = 27; 

									return (i << 5) | (k << 2) | 2;
								}
							}
						}
				}

				for (i = 0; i < nut_arith_mnem.Length; i++)
				{
					j = nut_arith_mnem[i].Length;
					if (s.Length >= j)
						if (s.Split(' ')[0] == nut_arith_mnem[i])
						{
							// In this spelling the mnemonic is matched as a whole word, so "C=-C"
							// does not claim "C=-C-1". The field follows it after one space and
							// takes no brackets.
							var s1 = s.Split(' ');
							// If the field token is missing, s1[1] throws, so the result is -1.
							Mnemonic = nut_arith_mnem[i] + " " + s1[1];
							s2 = s1[1].ToLower();
							for (k = 0; k < act_field_mnem.Length; k++)
								if (s2 == act_field_mnem[k])
									return (i << 5) | (k << 2) | 2;
						}
				}

				return -1;
			}
			catch
			{
				return -1;
			}
		}
	}
}
