using System.Collections.Generic;
using System.Windows.Forms;

namespace HP25LP
{
	public partial class ValueDecimal : Form
	{
		public ValueDecimal()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The report window of the Analysis menu, one line a row of the report.
		/// </summary>
		public ValueDecimal(List<string> Lines) : this()
		{
			richTextBox1.Lines = Lines.ToArray();
		}
	}
}
