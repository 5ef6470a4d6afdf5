/*
 * Static fields shared program-wide; the ACTAssembler instance is created once at type
 * initialization.
 */
namespace HP25LP
{
	public class Globals
	{
		public static ACTAnalyzer App;
		public static Assembler Dump;
		public static ACTAssembler Assembler=new ACTAssembler();
	}
}
