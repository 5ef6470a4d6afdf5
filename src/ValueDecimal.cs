using System.Windows.Forms;

namespace HP25LP
{
	public partial class ValueDecimal : Form
	{
		public ValueDecimal()
		{
			InitializeComponent();
		}
	}
}
