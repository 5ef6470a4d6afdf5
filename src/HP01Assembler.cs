/*
 * Turns one line of uppercase mnemonic text into an opcode number, returning -1 when the line
 * cannot be read. GetOpcode tries the tables in this order: jumps, the three fixed groups, status
 * set, status test, operand forms, then arithmetic. Each entry is matched as a prefix of the line,
 * so a longer spelling must be reached before a shorter one that begins it. The two p maps turn a
 * written pointer value back into its encoded index, and addr is used only for relative jump
 * targets. The Mnemonic text is not recorded.
 */
using System;

namespace HP25LP
{
    public class HP01Assembler
    {
        /// <summary>
        /// Written 'P=' value for each encoded index; GetOpcode takes the first index that holds
        /// the value given.
        /// </summary>
        byte[] p_set_map = new byte[16] {0xff, 11 ,8, 0, 5, 0xff, 9, 1 ,4, 2,
                                        0xff, 3, 7, 6, 10, 0xff };
        /// <summary>
        /// The same search, used for '? P#' tests.
        /// </summary>
        byte[] p_test_map = new byte[16] {1, 11 ,8, 0, 5, 0xff, 9,0xff ,4, 2,
                                        0xff, 3, 7, 6, 10, 0xff };
        /// <summary>
        /// Characters accepted by 'A(P)=' in index order. Index 15, the space, can only be given as
        /// BLANK, because the operand is split on spaces.
        /// </summary>
        char[] alphacharacters = new char[16] {'0','1','2','3','4','5','6','7','8','9','.','-',':',
                      'o','#',' '};
        /// <summary>
        /// The array names give the low six bits that GetOpcode ORs in (010000 is 0x10, 011100 is
        /// 0x1c, 111100 is 0x3c), with the index in bits 6..9.
        /// </summary>
        string[] hp01_010000_mnem = new string[16] {"S1-7=","S8-15=","GOKEYS","P=P+1",
         "P=P-1","RETURN","SLEEP","???","???","???","???","???","???","???","???","???" };
        string[] hp01_011100_mnem = new string[16] {"CLRREG","CD EX","C=M","C=D",
       "M=C","???","???","DSPON","DSPOFF","BLINK","A(P)=F","F=A(P)","ENSCWP","DSSCWP","???","A=DSP" };
        string[] hp01_111100_mnem = new string[16] {"A=CL","CLRS=A","CL=A","DSP=CL","AL=A","A=SW","SW=A",
           "DSP=SW","SW-","DSP=AL","SW+","DSP=A","A=AL","SWSTRT","SWSTOP","ALTOG"};
        string[] hp01_misc_xx_mnem = new string[16] {"NOP","???","???","P=","???","???",
                     "A(P)=","???","GOROM","???","???","? P#","???",
         "GOROMD","???","???" };
        /// <summary>
        /// Each entry ends in a space, so 'S1= ' does not match the start of 'S10= 1' and each
        /// number finds its own entry.
        /// </summary>
        string[] hp01_misc_mnem = new string[16] {"S0= ","S1= ","S2= ","S3= ","S4= ","S5= ","S6= ",
         "S7= ","S8= ","S9= ","S10= ","S11= ","S12= ","S13= ","S14= ","S15= "};
        /// <summary>
        /// '? S1=' and '? S10=' differ in their fifth character, so prefix matching picks the right
        /// entry.
        /// </summary>
        string[] hp01_SEQ_mnem = new string[16] {"? S0=","? S1=","? S2=","? S3=","? S4=","? S5=","? S6=",
         "? S7=","? S8=","? S9=","? S10=","? S11=","? S12=","? S13=","? S14=","? S15=" };
        /// <summary>
        /// 'C=-C' comes before 'C=-C-1' and would match it too, so GetOpcode rechecks entry 7
        /// whenever entry 6 matches.
        /// </summary>
        string[] hp01_arith_mnem = new string[32] {"? C=0","C=0","C=C+1", "C=C-1", "? C#0","C=C+C","C=-C","C=-C-1",
        "AC EX","A=C","A=A+C","A=A-C","? A>=C","? A#0",
        "C=A+C","C=A-C","? A>=B","A=0","A=A+1","A=A-1","B=A",
        "AB EX","A=A+B","A=A-B","B=0","? B=0","C=B",
        "BC EX","A SR","A SL","B SR","C SR"};
        string[] hp01_field_mnem = new string[8] { "P", "M", "X", "W", "WP", "MS", "XS", "S" };
        /// <summary>
        /// 'GOTOX' must come before 'GOTO', which would otherwise match it as a prefix; only GOSUB
        /// encodes with class bits 01.
        /// </summary>
        string[] jump_mnem = new string[5] { "GOSUB", "GONC", "GOTOX", "GOTO", "GOYES" };

        /// <summary>
        /// Reads the first line of opcodestring and returns the opcode with its class in bits 0..1.
        /// Any exception, such as a missing operand, ends in -1.
        /// </summary>
        public int GetOpcode(string opcodestring, int addr)
        {
            int i, j, imnem,val;
            string line;
            char[] separator = new char[4] { ' ', '\r', '\n', '\t' };

            try
            {
                line = opcodestring.Trim();
                if ((i = line.IndexOf('\n')) > 0)
                    line = line.Substring(0, i).Trim();

                if (line.Length >= 3 && line.Substring(0, 3) == "???")
                    return -1;
                i = 0;
                while (i < jump_mnem.Length)
                {
                    imnem = jump_mnem[i].Length;
                    if (line.Length >= imnem && line.Substring(0, imnem) == jump_mnem[i])
                    {
                        line = line.Substring(imnem).Trim();

                        try
                        {
                            // Three target forms are accepted: '*' plus a signed decimal offset
                            // from addr, an octal number in parentheses, or the first three
                            // characters read as octal. For example, 'GOTO *-2' at addr 64 gives
                            // 62.
                            if (line[0] == '*')
                                val = addr + Convert.ToInt32(line.Substring(1));
                            else if (line[0] == '(')
                            {
                                j = line.IndexOf(')');
                                val = Convert.ToInt32(line.Substring(1, j - 1), 8) & 0xff;
                            }
                            else
                                val = Convert.ToInt32(line.Substring(0, 3), 8) & 0xff;
                        }
                        catch
                        {
                            // If the target cannot be parsed, the text up to the first whitespace
                            // is looked up as a label, and a negative result ends in -1.
                            if ((j = line.IndexOfAny(separator)) > 0)
                                line = line.Substring(0, j);
                            if ((val = Globals.App.FindLabel(line)) < 0)
                                return -1;
                        }

                        // Only the low 8 bits of the target are kept: 62 gives (62 << 2) | 3 = 251
                        // for GOTO.
                        if (i == 0)
                            return ((val & 0xff) << 2) | 1;
                        return ((val & 0xff) << 2) | 3;
                    }
                    i++;
                }

                // Tried before the operand forms so that 'P=P+1' is not read as 'P=' with an
                // operand.
                i = 0;
                while (i < hp01_010000_mnem.Length)
                {
                    imnem = hp01_010000_mnem[i].Length;
                    if (line.Length >= imnem && line.Substring(0, imnem) == hp01_010000_mnem[i])
                        return (i << 6) | 0x10;
                    i++;
                }

                i = 0;
                while (i < hp01_011100_mnem.Length)
                {
                    imnem = hp01_011100_mnem[i].Length;
                    if (line.Length >= imnem && line.Substring(0, imnem) == hp01_011100_mnem[i])
                        return (i << 6) | 0x1c;
                    i++;
                }

                // Tried before the arithmetic table so that 'A=CL' is not taken as the arithmetic
                // 'A=C'.
                i = 0;
                while (i < hp01_111100_mnem.Length)
                {
                    imnem = hp01_111100_mnem[i].Length;
                    if (line.Length >= imnem && line.Substring(0, imnem) == hp01_111100_mnem[i])
                        return (i << 6) | 0x3c;
                    i++;
                }

                i = 0;
                while (i < hp01_misc_mnem.Length)
                {
                    imnem = hp01_misc_mnem[i].Length;
                    if (line.Length >= imnem && line.Substring(0, imnem) == hp01_misc_mnem[i])
                    {
                        // The value after 'Sn= ' chooses the encoding: 0 gives (i << 6) | 36 and
                        // any other value gives (i << 6) | 4, so 'S3= 1' becomes 196 and 'S3= 0'
                        // becomes 228.
                        string[] p = line.Substring(imnem).Split(separator, System.StringSplitOptions.RemoveEmptyEntries);
                        val = Convert.ToInt32(p[0]);
                        if (val == 0)
                            return (i << 6) | 36;
                        else
                            return (i << 6) | 4;
                    }
                    i++;
                }

                // Tokens of the whole line, so in '? S3= 0' the value is parms[2]; written without
                // spaces that token is missing, and the catch returns -1.
                string[] parms = line.Split(separator, System.StringSplitOptions.RemoveEmptyEntries);

                i = 0;
                while (i < hp01_SEQ_mnem.Length)
                {
                    imnem = hp01_SEQ_mnem[i].Length;
                    if (line.Length >= imnem && line.Substring(0, imnem) == hp01_SEQ_mnem[i])
                    {
                        // Only a test against 0 has an encoding; any other value returns -1.
                        val = Convert.ToInt32(parms[2]);
                        if (val == 0)
                            return (i << 6) | 20;
                        else
                            return -1;
                    }
                    i++;
                }

                i = 0;
                while (i < hp01_misc_xx_mnem.Length)
                {
                    imnem = hp01_misc_xx_mnem[i].Length;
                    if (line.Length >= imnem && line.Substring(0, imnem) == hp01_misc_xx_mnem[i])
                    {
                        val = 0;
                        if (i == 0)
                            return 0;
                        // 'GOROM' is a prefix of 'GOROMD', so one more character decides which
                        // entry applies.
                        if (i == 8 && line.Substring(0, imnem + 1) == hp01_misc_xx_mnem[13])
                            i = 13;
                        if (i == 5)
                        {
                            j = line.IndexOf('=');
                            val = Convert.ToInt32(parms[0].Substring(0, j));
                        }
                        else
                            if (i == 6)
                            {
                                // Accepts a decimal value, the word BLANK for 15, or one of the
                                // first fifteen alphacharacters. 'A(P)= -' fails the number parse
                                // and finds '-' at index 11, giving (6 << 2) | (11 << 6) = 728.
                                try
                                {
                                    val = Convert.ToInt32(parms[1]);
                                }
                                catch
                                {
                                    if (parms[1] == "BLANK")
                                        val = 15;
                                    else
                                    {
                                        j = 0;
                                        while (j < 15)
                                        {
                                            if (parms[1][0] == alphacharacters[j])
                                            {
                                                val = j;
                                                break;
                                            }
                                            j++;
                                        }
                                    }
                                }
                            }
                            else
                                if (i == 11)
                                {
                                    // '? P# 5' reads parms[2] = 5, finds it at index 4 of
                                    // p_test_map, and encodes (11 << 2) | (4 << 6) = 300.
                                    val = Convert.ToInt32(parms[2]);
                                    j = 0;
                                    while (j < p_test_map.Length)
                                    {
                                        if (val == p_test_map[j])
                                        {
                                            val = j;
                                            break;
                                        }
                                        j++;
                                    }
                                }
                                else
                                    if (i == 3)
                                    {
                                        // 'P= 5' finds 5 at index 4 of p_set_map, giving (3 << 2)
                                        // | (4 << 6) = 268.
                                        val = Convert.ToInt32(parms[1]);
                                        j = 0;
                                        while (j < p_set_map.Length)
                                        {
                                            if (val == p_set_map[j])
                                            {
                                                val = j;
                                                break;
                                            }
                                            j++;
                                        }
                                    }
                                    else
                                        val = Convert.ToInt32(parms[1]);
                        // Entry index goes in bits 2..5 and the operand from bit 6 up.
                        return (i << 2) | (val << 6);
                    }
                    ++i;
                }

                i = 0;
                while (i < hp01_arith_mnem.Length)
                {
                    imnem = hp01_arith_mnem[i].Length;
                    if (line.Length >= imnem && line.Substring(0, imnem) == hp01_arith_mnem[i])
                    {
                        // When 'C=-C' matched, 'C=-C-1' is tried as well; if it fits, it wins and
                        // the field start moves past its longer text.
                        if (i == 6)
                        {
                            j = hp01_arith_mnem[7].Length;
                            if (line.Length >= j && line.Substring(0, j) == hp01_arith_mnem[7])
                            {
                                i = 7;
                                imnem = j;
                            }
                        }
                        // The field follows the mnemonic, and a missing field means W, so 'C=0'
                        // alone gives (1 << 5) | (3 << 2) | 2 = 46.
                        string field = line.Substring(imnem).Trim();
                        if (field == "")
                            field = "W";
                        if ((j = field.IndexOfAny(separator)) > 0)
                            field = field.Substring(0, j);
                        for (j = 0; j < hp01_field_mnem.Length; j++)
                            if (field == hp01_field_mnem[j])
                                return (i << 5) | (j << 2) | 2;
                        // A field outside the list stops the search, and the method returns -1.
                        break;
                    }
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
