// Placeholder until its issue fills it.
using System.Drawing;
using System.Windows.Forms;

namespace Dictionary
{
	public class FrmOverview : Form
	{
		public FrmOverview(Font tFont, ClassInit tLanguage, ref ClassOptions tOptions, ClassDictionary tDictionary) { }
		public void GetAllData(ref ClassDictionary tDictionary) { }
		public int GetSelectedEntry() { return -1; }
		public void ClearAllData() { }
	}
}
