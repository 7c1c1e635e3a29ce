// Placeholder until its issue fills it.
using System.Drawing;
using System.Windows.Forms;

namespace Dictionary
{
	public class FrmPrintPreview : Form
	{
		public FrmPrintPreview(Font tFont, ClassInit tLanguage, ClassOptions tOptions, ClassTable tContent, ClassTable tColumnWidth, string sTitle) { }
	}
}
