// Placeholder until its issue fills it.
using System.Drawing;
using System.Windows.Forms;

namespace Dictionary
{
	public class FrmHelp : Form
	{
		public FrmHelp(Font tFont, ClassInit tLanguage, ClassOptions tOptions) { }
	}
}
