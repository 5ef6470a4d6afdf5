/*
 * Base class whose Mnemonic field receives the spelling that ACTAssembler.GetOpcode parses.
 */
namespace HP25LP
{
	public class Assembler
	{
		public string Mnemonic;
	}
}
