// Placeholder until its issue fills it.
using System.Drawing;
using System.Windows.Forms;

namespace Dictionary
{
	public class FrmOptions : Form
	{
		public FrmOptions(Font tFont, ClassInit tLanguage, ref ClassOptions tOptions) { Font = tFont; }
		public void StoreOptions() { }
	}
}
