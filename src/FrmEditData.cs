// Placeholder until its issue fills it.
using System.Drawing;
using System.Windows.Forms;

namespace Dictionary
{
	public class FrmEditData : Form
	{
		public FrmEditData(Font tFont, ClassInit tLanguage, ref ClassOptions tOptions, ref ClassDictionary tDictionary) { }
	}
}
