using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ACTEmulator;

namespace HP25LP
{
	public partial class ACTAnalyzer : Form
	{
		/// <summary>
		/// The listing, one row a ROM word: address (0-6), label (7-12), word (14-17) and
		/// mnemonic (19 on).
		/// </summary>
		public string[] opcodebuf = new string[0];
		public int[] programflow = new int[0];
		public bool ShowHex, ShowInstructionCount;
		public opcodedisplay Disassembly;
		/// <summary>
		/// The ROM file that Save writes, null while none is open, and the words read from it.
		/// </summary>
		public string ROMFile;
		private ushort[] ROM = new ushort[0];

		public ACTAnalyzer()
		{
			InitializeComponent();
			Globals.App = this;
		}

		/// <summary>
		/// The word column as the disassembly window writes it: 4 octal digits, or a blank and 3
		/// hex digits when ShowHex is set; "????" for a word below 0, text that did not assemble.
		/// </summary>
		private string WordColumn(int word)
		{
			if (word < 0)
				return "????";
			if (ShowHex)
				return " " + Convert.ToString(word, 16).PadLeft(3, '0').ToUpper();
			return Octal(word);
		}

		/// <summary>
		/// Reads a row's word column back in either form; -1 when it reads as neither ("????").
		/// </summary>
		private int ReadWord(string row)
		{
			try
			{
				string s = row.Substring(14, 4);
				if (s[0] == ' ')
					return Convert.ToInt32(s.Substring(1), 16);
				return Convert.ToInt32(s, 8);
			}
			catch
			{
				return -1;
			}
		}

		/// <summary>
		/// Shows the disassembly window at row, creating it when it is not open.
		/// </summary>
		private void ShowListing(int row)
		{
			if (Disassembly == null || !opcodedisplay.Loaded)
			{
				Disassembly = new opcodedisplay();
				Disassembly.Show();
			}
			else
				Disassembly.SetROMsize(opcodebuf.Length);
			Disassembly.ShowDisassembly(row);
		}

		private void Redraw()
		{
			if (Disassembly != null && opcodedisplay.Loaded)
				Disassembly.ShowDisassembly(Disassembly.FirstLine);
		}

		/// <summary>
		/// Reads the ROM file (two bytes a word, low byte first) and disassembles it in address
		/// order with one disassembler, which keeps state from word to word.
		/// </summary>
		public void OpenROM(string FileName)
		{
			ACTDisassembler disassembler = new ACTDisassembler();
			string inst;

			using (BinaryReader reader = new BinaryReader(File.OpenRead(FileName)))
			{
				ROM = new ushort[reader.BaseStream.Length / 2];
				for (int i = 0; i < ROM.Length; i++)
					ROM[i] = reader.ReadUInt16();
			}
			ROMFile = FileName;
			opcodebuf = new string[ROM.Length];
			for (int i = 0; i < ROM.Length; i++)
			{
				inst = disassembler.woodstock_disassemble_inst(i, ROM[i]);
				opcodebuf[i] = inst.Substring(0, 7) + "".PadRight(6) + " " + WordColumn(ROM[i]) + inst.Substring(12);
			}
			programflow = new int[opcodebuf.Length];
			ShowListing(0);
		}

		public int GetOpcode(string s)
		{
			return Globals.Assembler.GetOpcode(s);
		}

		/// <summary>
		/// Returns the row whose label (columns 7-12) is name, or -1.
		/// </summary>
		public int FindLabel(string name)
		{
			if (name.Length > 0)
				for (int i = 0; i < opcodebuf.Length; i++)
					if (Label(i) == name)
						return i;
			return -1;
		}

		/// <summary>
		/// Writes the open ROM file, each word read back from its row. A row whose word column
		/// does not read ("????") keeps the word it had; a row past the old ROM gets 0.
		/// </summary>
		public void SaveCode()
		{
			int value;

			if (ROMFile == null)
				return;
			Array.Resize(ref ROM, opcodebuf.Length);
			for (int i = 0; i < opcodebuf.Length; i++)
				if ((value = ReadWord(opcodebuf[i])) >= 0)
					ROM[i] = (ushort)value;
			try
			{
				using (BinaryWriter writer = new BinaryWriter(File.Create(ROMFile)))
					foreach (ushort word in ROM)
						writer.Write(word);
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}

		private string Label(int row)
		{
			return opcodebuf[row].Substring(7, 6).Trim();
		}

		private void SetLabel(int row, string label)
		{
			opcodebuf[row] = opcodebuf[row].Substring(0, 7) + label.PadRight(6).Substring(0, 6) + opcodebuf[row].Substring(13);
		}

		private string Octal(int value)
		{
			return Convert.ToString(value, 8).PadLeft(4, '0');
		}

		/// <summary>
		/// Writes one line a labelled row: its address in octal, a blank, the label.
		/// </summary>
		public void SaveMetadata(string FileName)
		{
			List<string> lines = new List<string>();
			for (int i = 0; i < opcodebuf.Length; i++)
				if (Label(i) != "")
					lines.Add(Octal(i) + " " + Label(i));
			try
			{
				File.WriteAllLines(FileName, lines);
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}

		/// <summary>
		/// Puts each label into its row. A line that is not an octal address inside the listing
		/// followed by a label is passed over.
		/// </summary>
		public void LoadMetadata(string FileName)
		{
			try
			{
				foreach (string line in File.ReadAllLines(FileName))
				{
					try
					{
						string[] fields = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
						SetLabel(Convert.ToInt32(fields[0], 8), fields[1]);
					}
					catch { }
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
			Redraw();
		}

		/// <summary>
		/// The disassembly window writes the listing to the file named by its Title.
		/// </summary>
		public void ExportASM(string FileName)
		{
			Disassembly.Title = FileName;
			if (!Disassembly.SaveCode())
				MessageBox.Show("Could not write " + FileName);
		}

		/// <summary>
		/// The file's lines become the listing, so a label is looked up among the file's own rows;
		/// then each row's text from column 19 is assembled into its word column, "????" where it
		/// does not assemble. SaveCode makes the words follow.
		/// </summary>
		public void ImportASM(string FileName)
		{
			string[] rows = File.ReadAllLines(FileName);
			int word;

			for (int i = 0; i < rows.Length; i++)
				rows[i] = rows[i].PadRight(19);
			opcodebuf = rows;
			for (int i = 0; i < rows.Length; i++)
			{
				word = GetOpcode(rows[i].Substring(19));
				rows[i] = rows[i].Substring(0, 14) + WordColumn(word) + rows[i].Substring(18);
			}
			programflow = new int[opcodebuf.Length];
			ShowListing(0);
		}

		/// <summary>
		/// The row's text from column 19 on, trimmed.
		/// </summary>
		private string Mnemonic(int row)
		{
			return opcodebuf[row].Length > 19 ? opcodebuf[row].Substring(19).Trim() : "";
		}

		/// <summary>
		/// A jump target as the assemblers read it: an octal address, or else the row of that label.
		/// </summary>
		private int Target(string s)
		{
			try
			{
				return Convert.ToInt32(s, 8);
			}
			catch
			{
				return FindLabel(s);
			}
		}

		/// <summary>
		/// For each row, the number of jsb rows whose target, octal or a label, it is.
		/// </summary>
		private int[] CountCalls()
		{
			int[] calls = new int[opcodebuf.Length];
			for (int i = 0; i < opcodebuf.Length; i++)
			{
				try
				{
					if (Mnemonic(i).StartsWith("jsb"))
						calls[Target(Mnemonic(i).Substring(3).Trim().Split()[0])]++;
				}
				catch { }
			}
			return calls;
		}

		/// <summary>
		/// Counts the calls into programflow and labels each called row that has no label
		/// "S" and its address. One line a called row: label, address, calls.
		/// </summary>
		public List<string> FindSubroutines()
		{
			List<string> report = new List<string>();
			programflow = CountCalls();
			for (int i = 0; i < opcodebuf.Length; i++)
				if (programflow[i] > 0)
				{
					if (Label(i) == "")
						SetLabel(i, "S" + Octal(i));
					report.Add(Label(i) + " " + Octal(i) + " " + programflow[i]);
				}
			Redraw();
			return report;
		}

		public List<string> FindUnknownSubroutines()
		{
			List<string> report = new List<string>();
			int[] calls = CountCalls();
			for (int i = 0; i < opcodebuf.Length; i++)
				if (calls[i] > 0 && Label(i) == "")
					report.Add(Octal(i) + " " + calls[i]);
			return report;
		}

		/// <summary>
		/// "select rom NN" and "delayed rom NN" switch to page NN (octal), base address NN * 256.
		/// One line a base address: the address and how many rows switch to it.
		/// </summary>
		public List<string> ExploreBaseAddresses()
		{
			List<string> report = new List<string>();
			SortedDictionary<int, int> bases = new SortedDictionary<int, int>();
			int page;
			for (int i = 0; i < opcodebuf.Length; i++)
			{
				try
				{
					if (Mnemonic(i).StartsWith("select rom ") || Mnemonic(i).StartsWith("delayed rom "))
					{
						page = Convert.ToInt32(Mnemonic(i).Substring(11).Trim().Split()[0], 8) * 256;
						bases[page] = bases.ContainsKey(page) ? bases[page] + 1 : 1;
					}
				}
				catch { }
			}
			foreach (KeyValuePair<int, int> entry in bases)
				report.Add(Octal(entry.Key) + " " + entry.Value);
			return report;
		}

		/// <summary>
		/// Assembles each row's text and reports the rows that do not give their word back.
		/// </summary>
		public List<string> TestAssembler()
		{
			List<string> report = new List<string>();
			int word;
			for (int i = 0; i < opcodebuf.Length; i++)
			{
				word = GetOpcode(opcodebuf[i].PadRight(19).Substring(19));
				if (word != ReadWord(opcodebuf[i]))
					report.Add(opcodebuf[i] + " " + WordColumn(word));
			}
			report.Add(report.Count + " of " + opcodebuf.Length + " rows differ");
			return report;
		}

		/// <summary>
		/// Disassembles each ten-bit word on its own at address 0 and assembles its text again.
		/// </summary>
		public List<string> AnyToAny()
		{
			List<string> report = new List<string>();
			string text;
			int word;
			for (int i = 0; i < 1024; i++)
			{
				text = new ACTDisassembler().woodstock_disassemble_inst(0, i).Substring(13);
				word = GetOpcode(text);
				if (word != i)
					report.Add(Octal(i) + " " + text + " " + WordColumn(word));
			}
			report.Add(report.Count + " of 1024 words differ");
			return report;
		}

		private void openROMToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					OpenROM(dialog.FileName);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		private void saveToolStripMenuItem2_Click(object sender, EventArgs e)
		{
			SaveCode();
		}

		private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				ROMFile = dialog.FileName;
				SaveCode();
			}
		}

		private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Preferences preferences = new Preferences();
			preferences.ShowHex = ShowHex;
			preferences.ShowInstructionCount = ShowInstructionCount;
			if (preferences.ShowDialog() == DialogResult.OK)
			{
				ShowHex = preferences.ShowHex;
				ShowInstructionCount = preferences.ShowInstructionCount;
				Redraw();
			}
		}

		private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void loadMetaDataToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (ROMFile != null && File.Exists(Path.ChangeExtension(ROMFile, ".meta")))
				LoadMetadata(Path.ChangeExtension(ROMFile, ".meta"));
		}

		private void saveMetaDataToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (ROMFile != null)
				SaveMetadata(Path.ChangeExtension(ROMFile, ".meta"));
		}

		private void exportMetadataToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			if (dialog.ShowDialog() == DialogResult.OK)
				SaveMetadata(dialog.FileName);
		}

		private void importMetadataToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			if (dialog.ShowDialog() == DialogResult.OK)
				LoadMetadata(dialog.FileName);
		}

		private void exportASMToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			if (opcodebuf.Length > 0 && dialog.ShowDialog() == DialogResult.OK)
				ExportASM(dialog.FileName);
		}

		private void importASMToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					ImportASM(dialog.FileName);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}

		private void ShowReport(string Caption, List<string> Lines)
		{
			ValueDecimal report = new ValueDecimal(Lines);
			report.Text = Caption;
			report.Show();
		}

		private void findSubroutinesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowReport(findSubroutinesToolStripMenuItem.Text, FindSubroutines());
		}

		private void findUnknownSubroutinesToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			ShowReport(findUnknownSubroutinesToolStripMenuItem1.Text, FindUnknownSubroutines());
		}

		private void exploreBaseAddressesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowReport(exploreBaseAddressesToolStripMenuItem.Text, ExploreBaseAddresses());
		}

		private void assemblerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowReport(assemblerToolStripMenuItem.Text, TestAssembler());
		}

		private void anyToAnyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowReport(anyToAnyToolStripMenuItem.Text, AnyToAny());
		}
	}
}
