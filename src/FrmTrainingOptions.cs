// Placeholder until its issue fills it.
using System.Drawing;
using System.Windows.Forms;

namespace Dictionary
{
	public class FrmTrainingOptions : Form
	{
		public FrmTrainingOptions(Font tFont, ClassInit tLanguage, ref ClassOptions tOptions, ref FrmChild tChild) { }
	}
}
