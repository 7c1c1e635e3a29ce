// Placeholder until its issue fills it.
using System.Drawing;
using System.Windows.Forms;

namespace Dictionary
{
	public class FrmLanguage : Form
	{
		public string m_sCurrentLanguageFile = "";
		public FrmLanguage(Font tFont, ref ClassOptions tOptions) { }
	}
}
