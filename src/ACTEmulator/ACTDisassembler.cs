/*
 * Turns one instruction word at a time into listing text: the bank number, the 12-bit offset and
 * the opcode in octal, then the mnemonic. woodstock_disassemble_inst chooses a decoder from the
 * opcode's low two bits. Two fields carry state from one call to the next: gotoaddr marks the word
 * after a test as that test's branch target, and delayedromaddr hands a page to the next branch.
 * Words must therefore be passed in ascending address order without gaps for either to line up.
 */
using System;

namespace ACTEmulator
{
    public class ACTDisassembler
    {
        /// <summary>
        /// Address of the word to print as the target of the preceding test, or 0 for none; the
        /// test decoders set it to addr + 1.
        /// </summary>
        private int gotoaddr;
        /// <summary>
        /// Page from the last 'delayed rom' word, or -1 when none is pending; the next jsb or
        /// conditional branch uses it and clears it.
        /// </summary>
        private int delayedromaddr=-1;
        /// <summary>
        /// Pointer value printed by 'p =' for each operand op1 &gt;&gt; 6.
        /// </summary>
        private byte[] p_set_map = new byte[16] { 14, 4, 7, 8, 11, 2, 10, 12,
                                                  1, 3, 13, 6, 0, 9, 5, 14 };
        /// <summary>
        /// Pointer value printed by the 'if p =' and 'if p #' tests.
        /// </summary>
        private byte[] p_test_map = new byte[16] { 4, 8, 12, 2, 9, 1, 6, 3, 
                                                   1, 13, 5, 0, 11, 10 ,7, 4 };
        /// <summary>
        /// Tables for class-0 rows 0, 2, 4 and 12, each indexed by op1 &gt;&gt; 6.
        /// </summary>
        private string[] woodstock_misc_00_mnem = new string[]{ "nop","crc motor on?","???","crc test f1","???",
       "crc test f2","???","crc test f3","rom address -> buffer","crc test f4","crc set f0",
        "crc clear f0","crc set f1","crc clear f1","???","crc wr prot?"};
        private string[] woodstock_misc_10_mnem = new string[]{ "clear regs","clear s","display toggle","display off","m exch c",
         "m -> c","n exch c","n -> c","stack -> a","down rotate","y -> a","c -> stack","decimal",
         "???","f -> a","f exch a" };
        private string[] woodstock_misc_20_mnem = new string[]{ "keys -> rom address","keys -> a","a -> rom address","reset twf",
        "binary","rotate a left","p - 1 -> p","p + 1 -> p","return","pik home?","pik cr?","pik keys?","pik ?C4?",
        "pik ?D4?","pik ?E4?","pik print3" };
        private string[] woodstock_misc_60_mnem = new string[]{ "crc ?0C?","crc ?1C?","crc motor on","crc motor off","crc ?4C?",
        "crc card in?","crc test prot","crc ?7C?","bank switch","c -> addr","clear data registers",
        "c -> data","rom checksum","crc ?DC?","pik print6","hi i'm woodstock" };
        /// <summary>
        /// Two entries per operation k: entry 2k goes before the bracketed field and entry 2k+1,
        /// when not null, after it, so k = 22 with field 6 prints 'if b[w] = 0'.
        /// </summary>
        private string[] woodstock_arith_mnem = new string[]{ "0 -> a",null,"0 -> b",null,"a exchange b",null,"a -> b",null,
        "a exchange c",null,"c -> a",null,"b -> c",null,"b exchange c",null,"0 -> c",null,
        "a + b -> a",null,"a + c -> a",null,"c + c -> c",null,"a + c -> c",null,"a + 1 -> a",
        null,"shift left a",null,"c + 1 -> c",null,"a - b -> a",null,"a - c -> c",null,"a - 1 -> a",
        null,"c - 1 -> c",null,"0 - c -> c",null,"0 - c - 1 -> c",null,"if b"," = 0","if c"," = 0",
        "if a >= c",null,"if a >= b",null,"if a"," # 0","if c"," # 0","a - c -> a",null,
        "shift right a",null,"shift right b",null,"shift right c",null };
        /// <summary>
        /// Field names, indexed by bits 2..4 of an arithmetic opcode.
        /// </summary>
        private string[] woodstock_field_mnem = new string[8] { "p", "wp", "xs", "x", "s", "m", "w", "ms" };

        /// <summary>
        /// Class-0 opcodes (low bits 00): op1 &amp; 60 picks one of sixteen rows from bits 2..5,
        /// and op1 &gt;&gt; 6 is the row's operand or table index. For op1 = 148, 148 &amp; 60 =
        /// 0x14 and k = 2, giving 'if 1 = s 2'. Rows that print a test set gotoaddr, so the next
        /// word is read as the branch target.
        /// </summary>
        private string woodstock_disassemble_00(int addr,int op1, int op2)
        {
            int k = op1 >> 6;
            string mnem = null;
            switch (op1 & 60)
            {
                case 0x00:
                    mnem = String.Format("{0}", woodstock_misc_00_mnem[k]);
                    break;
                case 0x04:
                    mnem = String.Format("1 -> s {0}", k);
                    break;
                case 0x08:
                    mnem = String.Format("{0}", woodstock_misc_10_mnem[k]);
                    break;
                case 0x0c:
                    mnem = String.Format("0 -> s {0}", k);
                    break;
                case 0x10:
                    mnem = String.Format("{0}", woodstock_misc_20_mnem[k]);
                    break;
                case 0x14:
                    mnem = String.Format("if 1 = s {0}", k);
                    gotoaddr = addr + 1;
                    break;
                case 0x18:
                    mnem = String.Format("load constant {0}", k);
                    break;
                case 0x1c:
                    mnem = String.Format("if 0 = s {0}", k);
                    gotoaddr = addr + 1;
                    break;
                case 0x20:
                    mnem = String.Format("select rom {0}", Convert.ToString(k, 8).PadLeft(2, '0'));
                    break;
                case 0x24:
                    mnem = String.Format("if p = {0}", p_test_map[k]);
                    gotoaddr = addr + 1;
                    break;
                case 0x28:
                    mnem = String.Format("c -> data register {0}", k);
                    break;
                case 0x2c:
                    mnem = String.Format("if p # {0}", p_test_map[k]);
                    gotoaddr = addr + 1;
                    break;
                case 0x30:
                    mnem = String.Format("{0}", woodstock_misc_60_mnem[op1 >> 6]);
                    break;
                case 0x34:
                    mnem = String.Format("delayed rom {0}", Convert.ToString(k, 8).PadLeft(2, '0'));
                    // Kept so that the next branch lands in page k.
                    delayedromaddr = k;
                    break;
                case 0x38:
                    mnem = String.Format("data register -> c {0}", k);
                    break;
                case 0x3c:
                    mnem = String.Format("p = {0}", p_set_map[k]);
                    break;
            }
            return mnem;
        }

        /// <summary>
        /// op1 &gt;&gt; 5 picks the operation and bits 2..4 the field; for op1 = 730, k = 22 and j
        /// = 6. Operations 22..27 are tests, so the word after them is a branch target.
        /// </summary>
        private string woodstock_disassemble_arith(int addr,int op1, int op2)
        {
            int k = op1 >> 5;
            int j = (op1 >> 2) & 7;
            string mnem = String.Format("{0}[{1}]", woodstock_arith_mnem[k * 2], woodstock_field_mnem[j]);
            if (woodstock_arith_mnem[k * 2 + 1] != null)
                mnem += String.Format("{0}", woodstock_arith_mnem[k * 2 + 1]);
            if (k >= 22 && k <= 27)
                gotoaddr = addr + 1;
            return mnem;
        }

        /// <summary>
        /// The target is op1 &gt;&gt; 2 within a 256-word page: either the current page, addr &amp;
        /// 0xff00, or the page left by 'delayed rom'. With addr = 0x123 and op1 = 0xa5 this gives
        /// 0x100 + 0x29 = 0x129, printed as 0451.
        /// </summary>
        private string woodstock_disassemble_branch(string mnem,int addr,int op1)
        {
            int k;
            if (delayedromaddr >= 0)
                k = (delayedromaddr << 8) + (op1 >> 2);
            else 
                k = (addr & 0xff00) + (op1 >> 2);
            // Cleared here so that a delayed page applies to one branch only.
            delayedromaddr = -1;
            return String.Format("{0} {1}",mnem, Convert.ToString(k, 8).PadLeft(4, '0'));
        }

        public string woodstock_disassemble_inst(int addr, int op1)
        {
            string inst = String.Format("{0}-{1}: {2} ", addr >> 12,Convert.ToString(addr & 0xfff, 8).PadLeft(4, '0'),
                Convert.ToString(op1, 8).PadLeft(4, '0'));
            // The word after a test is not decoded as an instruction but as its target, kept
            // inside the same 1K block through (addr & 0xc00) | op1.
            if (gotoaddr != 0 && addr == gotoaddr)
            {
                String r = Convert.ToString((addr & 0xc00) | op1, 8);
                inst += String.Format(" then go to {0}", r.PadLeft(4, '0'));
                gotoaddr = 0;
            }
            else
            {
                // Cleared before decoding so that a stale target never matches a later address;
                // the test decoders set it again.
                gotoaddr = 0;
                switch (op1 & 3)
                {
                    case 0:
                        inst += woodstock_disassemble_00(addr, op1, 0);
                        break;
                    case 1:
                        inst += woodstock_disassemble_branch("jsb ",addr, op1);
                        break;
                    case 2:
                        inst += woodstock_disassemble_arith(addr, op1, 0);
                        break;
                    case 3:
                        inst += woodstock_disassemble_branch("if n/c go to ", addr, op1);
                        break;
                }
            }
            return inst;
        }
    }
}
