/*
 * Turns one line of assembler text into an opcode number, or -1 when it cannot be read. GetOpcode
 * tries the mnemonic tables in a fixed order, matching each entry as a prefix of the line. It
 * builds the result from the table index, an operand or field, and class bits in the low two
 * positions, and stores the canonical text in the inherited Mnemonic member. GetMnemonic depends
 * on that side effect to rewrite a listing line. GetRegsChanged reads the trace tables using the
 * same bit layout.
 */
using System;

namespace HP25LP
{
    public class ClassicAssembler : Assembler
    {
        /// <summary>
        /// Trace values for class-0 opcodes, indexed by bits 2..5; row 10 is read from
        /// TraceRegisters10 instead.
        /// </summary>
        private int[] TraceRegisters00 = new int[16] {
                                                   0,
											       4096,
											       0,
											       0,
											       0,
											       0,
											       4,
											       2048,
											       1024,
											       4096,
											       0,
											       0,
											       0,
											       0,
											       40960,
											       2048};
        /// <summary>
        /// Trace values for row 10 (low six bits 0x28), indexed by opcode &gt;&gt; 6 in the order
        /// of classic_misc_50_mnem.
        /// </summary>
        private int[] TraceRegisters10 = new int[16] {
											       0,0,68,0,56,0,25,0,
											       0,4,
											       0,0,60,0,0,0};
        /// <summary>
        /// Trace values for arithmetic opcodes, indexed by opcode &gt;&gt; 5 in the order of
        /// classic_arith_mnem.
        /// </summary>
        private int[] TraceRegistersArithmetik = new int[32] {
											         2,2,
											         0,0,
											         4,4,4,4,
											         1,2,
											         4,4,
											         1,0,
											         4,4,
											         0,6,
											         4,0,
											         2,4,
											         1,1,1,3,
											         1,1,1,5,
											         1,1};
        private string[] classic_misc_00_mnem = new string[16]
            {
                "nop",
                "buffer -> romaddr",
                "memory insert",
                "???",
                "mark and search",
                "???",
                "memory delete",
                "???",
                "rom address -> buffer",
                "???",
                "search for label",
                "???",
                "pointer advance",
                "???",
                "memory initialize",
                "???"
            };
        /// <summary>
        /// Row-10 instructions; GetOpcode encodes index i as (i &lt;&lt; 6) | 0x28.
        /// </summary>
        private string[] classic_misc_50_mnem = new string[16] {"display toggle","???","m exch c","???","c -> stack","???","stack -> a","???","display off","???","m -> c","???","down rotate","???","clear regs","???"};
        /// <summary>
        /// Instructions followed by a decimal operand; the trailing space in these entries is part
        /// of the match, so the line must contain it.
        /// </summary>
        private string[] classic_misc_xx_mnem = new string[16] {"???","1 -> s ","???","p = ","select rom ","if 0 = s ",
											   "load constant ","0 -> f ","1 -> f ","0 -> s ","???","if p # ",
											   "???","delayed select rom ","delayed select group ","???"};
        /// <summary>
        /// Row numbers paired by position with classic_misc_mnem; GetOpcode shifts them left by
        /// two, so 'return' becomes 12 &lt;&lt; 2 = 48.
        /// </summary>
        private int[] miscopcode = new int[9] { 7, 15, 12, 13, 52, 156, 188, 30, 190 };
        private string[] classic_misc_mnem = new string[9] {"p - 1 -> p","p + 1 -> p","return","clear s","keys -> rom address","c -> addr",
											   "c -> data","memory full","data register -> c"};
        private string[] classic_arith_mnem = new string[32] {"if b","0 -> b","if a >= c","if c","b -> c","0 - c -> c","0 -> c","0 - c - 1 -> c",
										     "shift left a","a -> b","a - c -> c","c - 1 -> c","c -> a","if c","a + c -> c","c + 1 -> c",
										     "if a >= b","b exchange c","shift right c","if a","shift right b","c + c -> c","shift right a",
										     "0 -> a","a - b -> a","a exchange b","a - c -> a","a - 1 -> a","a + b -> a","a exchange c",
										     "a + c -> a","a + 1 -> a"};
        /// <summary>
        /// Both 'go to' and 'goto' are accepted; every entry except 'jsb' encodes with class bits
        /// 11.
        /// </summary>
        private string[] jump_mnem = new string[5] { "jsb", "if n/c go to", "go to", "goto", "then goto" };
        /// <summary>
        /// Field names, where the position is the field code placed in bits 2..4.
        /// </summary>
        private string[] classic_field_mnem = new string[8] {"p","m","x","w","wp","ms","xs","s"};

        /// <summary>
        /// Keeps the first 19 characters of a listing line and parses the rest. If the rest
        /// assembles, it is replaced by the Mnemonic that GetOpcode just set; otherwise the line is
        /// returned as is. The input must be at least 19 characters long for Substring.
        /// </summary>
        public string GetMnemonic(string opcodestring)
        {
            if (GetOpcode(opcodestring.Substring(19)) >= 0)
                opcodestring = opcodestring.Substring(0, 19) + Mnemonic;
            return opcodestring;
        }

        /// <summary>
        /// Returns a trace value for class-0 and arithmetic opcodes, and 0 for both branch classes.
        /// Opcode 0xa8 has row (0xa8 &gt;&gt; 2) &amp; 15 = 10 and index 2, giving
        /// TraceRegisters10[2] = 68. The indexes stay inside the tables only for opcodes below
        /// 1024.
        /// </summary>
        public int GetRegsChanged(ushort opcode)
        {
            int reg = 0;
            if ((opcode & 3) == 0)
            {
                int row = (opcode >> 2) & 15;
                if (row == 10)
                    reg = TraceRegisters10[opcode >> 6];
                else
                    reg = TraceRegisters00[row];
            }
            if ((opcode & 3) == 2)
                reg = TraceRegistersArithmetik[opcode >> 5];
            return reg;
        }

        /// <summary>
        /// Parses only the first line of opcodestring. Table order matters because entries match as
        /// prefixes: classic_misc_mnem is tried before classic_arith_mnem so that 'c -&gt; addr' is
        /// not taken as 'c -&gt; a'. Returns -1 for unknown text, a bad operand, or any exception.
        /// </summary>
        public int GetOpcode(string opcodestring)
        {
            int i, j, imnem, val, fieldLength;
            string line;
            char[] separator = new char[4] { ' ', '\r', '\n', '\t' };

            try
            {
                line = opcodestring.Trim();
                if ((i = line.IndexOf('\n')) > 0)
                    line = line.Substring(0, i).Trim();

                // Rejecting '???' here also means that the '???' entries in the tables below can
                // never match.
                if (line.Length >= 3 && line.Substring(0, 3) == "???")
                    return -1;
                i = 0;
                while (i < jump_mnem.Length)
                {
                    imnem = jump_mnem[i].Length;
                    if (line.Length >= imnem && line.Substring(0, imnem) == jump_mnem[i])
                    {
                        line = line.Substring(imnem).Trim();
                        string[] adr = line.Split();
                        Mnemonic = jump_mnem[i] + " " + adr[0];

                        // The operand is first read as octal up to the first space and masked to
                        // 12 bits. If that throws, the text up to the next whitespace is looked up
                        // as a label through Globals.App.FindLabel, and a negative result ends in
                        // -1.
                        try
                        {
                            if ((j = line.IndexOf(' ')) < 0)
                                j = line.Length;
                            val = Convert.ToInt32(line.Substring(0, j), 8) & 0xfff;
                        }
                        catch
                        {
                            if ((j = line.IndexOfAny(separator)) > 0)
                                line = line.Substring(0, j);
                            if ((val = Globals.App.FindLabel(line)) < 0)
                                return -1;
                        }
                        // Only the low 8 bits of the target are encoded: 'go to 0123' gives 83, so
                        // (83 << 2) | 3 = 335; jsb uses class bits 01 instead.
                        if (i == 0)
                            return ((val & 0xff) << 2) | 1;
                        return ((val & 0xff) << 2) | 3;
                    }
                    i++;
                }

                i = 0;
                while (i < classic_misc_00_mnem.Length)
                {
                    imnem = classic_misc_00_mnem[i].Length;
                    if (line.Length >= imnem && line.Substring(0, imnem) == classic_misc_00_mnem[i])
                    {
                        Mnemonic = classic_misc_00_mnem[i];
                        // Row 0 of class 0, with the index in bits 6..9.
                        return i << 6;
                    }
                    i++;
                }

                i = 0;
                while (i < classic_misc_50_mnem.Length)
                {
                    imnem = classic_misc_50_mnem[i].Length;
                    if (line.Length >= imnem && line.Substring(0, imnem) == classic_misc_50_mnem[i])
                    {
                        Mnemonic = classic_misc_50_mnem[i];
                        return (i << 6) | 0x28;
                    }
                    i++;
                }

                i = 0;
                while (i < classic_misc_mnem.Length)
                {
                    imnem = classic_misc_mnem[i].Length;
                    if (line.Length >= imnem && line.Substring(0, imnem) == classic_misc_mnem[i])
                    {
                        Mnemonic = classic_misc_mnem[i];
                        return (miscopcode[i] << 2);
                    }
                    i++;
                }

                i = 0;
                while (i < classic_misc_xx_mnem.Length)
                {
                    imnem = classic_misc_xx_mnem[i].Length;
                    if (line.Length >= imnem && line.Substring(0, imnem) == classic_misc_xx_mnem[i])
                    {
                        // The operand is the decimal number right after the mnemonic, so '1 -> s
                        // 5' with i = 1 gives (1 << 2) | (5 << 6) = 324.
                        string[] parms = line.Substring(imnem).Split(' ');
                        val = Convert.ToInt32(parms[0]);
                        Mnemonic = classic_misc_xx_mnem[i] + val;
                        // Some entries share a row and differ in higher bits. '0 -> f' and '1 ->
                        // f' both use row 8 and are told apart by bit 6. The two delayed selects
                        // both use row 13 and are told apart by bit 6 or bit 9. These entries and
                        // 'select rom' put the operand at bit 7.
                        if (i == 7)
                            return ((i + 1) << 2) | (val << 7) | 0x40;
                        if (i == 8)
                            return (i << 2) | (val << 7);
                        if (i == 4)
                            return (i << 2) | (val << 7);
                        if (i == 13)
                            return (i << 2) | (val << 7) | 0x40;
                        if (i == 14)
                            return ((i - 1) << 2) | (val << 7) | 0x200;
                        return (i << 2) | (val << 6);
                    }
                    i++;
                }

                i = 0;
                while (i < classic_arith_mnem.Length)
                {
                    imnem = classic_arith_mnem[i].Length;
                    if (line.Length >= imnem && line.Substring(0, imnem) == classic_arith_mnem[i])
                    {
                        // The field is the text between '[' and ']'; a line without '[' throws,
                        // and the catch returns -1.
                        string[] parms = line.Split('[');
                        int ibrack = parms[1].IndexOf(']');
                        string field = parms[1].Substring(0, ibrack);
                        Mnemonic = classic_arith_mnem[i] + '[' + field + ']';
                        for (j = 0; j < classic_field_mnem.Length; j++)
                        {
                            fieldLength = classic_field_mnem[j].Length;
                            if (field == classic_field_mnem[j])
                            {
                                // Entries 3 and 13 are both 'if c'. The character three places
                                // after the field tells them apart: in 'if c[w] = 0' the character
                                // at index 8 is '=', which selects 13, while '#' keeps 3.
                                if (i == 3 && line.Substring(imnem + fieldLength + 3, 1) == "=")
                                    i = 13;
                                // For 'a + c -> c[x]', i = 14 and j = 2 give (14 << 5) | (2 << 2)
                                // | 2 = 458.
                                return (i << 5) | (j << 2) | 2;
                            }
                        }
                    }
                    // A field that matches no name moves the search on to the next mnemonic rather
                    // than failing at once.
                    ++i;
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
