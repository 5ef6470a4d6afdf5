/*
 * Base for tests that need the main window: each test instance gets a fresh ACTAnalyzer and its
 * own temporary ROM file, written and read as 16-bit words, low byte first, as OpenROM and
 * SaveCode use them, and disposed afterwards.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HP25LP.Tests
{
	/// <summary>
	/// The main window as the program creates it, with a small ROM file written for each test.
	/// </summary>
	public class MainWindow : IDisposable
	{
		/// <summary>
		/// The constructor sets Globals.App to this window, one static shared by all tests, so
		/// parallel runs are turned off.
		/// </summary>
		protected ACTAnalyzer App = new ACTAnalyzer();
		protected string RomFile = Path.GetTempFileName();

		protected void WriteRom(params int[] words)
		{
			using (BinaryWriter writer = new BinaryWriter(File.Create(RomFile)))
				foreach (int word in words)
					writer.Write((ushort)word);
		}

		protected ushort[] ReadRom()
		{
			byte[] bytes = File.ReadAllBytes(RomFile);
			ushort[] words = new ushort[bytes.Length / 2];
			Buffer.BlockCopy(bytes, 0, words, 0, bytes.Length);
			return words;
		}

		protected void SetLabel(int row, string label)
		{
			App.opcodebuf[row] = App.opcodebuf[row].Substring(0, 7) + label.PadRight(6) + App.opcodebuf[row].Substring(13);
		}

		public void Dispose()
		{
			if (App.Disassembly != null)
				App.Disassembly.Close();
			App.Dispose();
			File.Delete(RomFile);
		}
	}
}
