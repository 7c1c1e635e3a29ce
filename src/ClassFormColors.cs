// $Id: ClassFormColors.cs $

using System.Drawing;
using System.Windows.Forms;

namespace Dictionary
{
	/// <summary>
	/// Holds five colours that AssignColorsToForm pushes onto a form and its controls, while Load
	/// and Save keep them in the settings table as ARGB integers.
	/// </summary>
	public class ClassFormColors
	{
		// The colour set of the forms: the window, the white background panels, the edit boxes
		// and the texts

		public Color	m_tFormBackColor;
		public Color	m_tPanelBackColor;
		public Color	m_tEditBackColor;
		public Color	m_tEditForeColor;
		public Color	m_tTextColor;

		/// <summary>
		/// The defaults follow the system colours, except the panel background, which is a fixed
		/// white.
		/// </summary>
		public ClassFormColors()
		{
			m_tFormBackColor = SystemColors.Control;
			m_tPanelBackColor = Color.White;
			m_tEditBackColor = SystemColors.Window;
			m_tEditForeColor = SystemColors.WindowText;
			m_tTextColor = SystemColors.ControlText;
		}

		/// <summary>
		/// Only the form background and the text colour are taken from the form; the panel and edit
		/// colours keep their values.
		/// </summary>
		public void SetDefaultColorsFromForm( Form tForm )
		{
			m_tFormBackColor = tForm.BackColor;
			m_tTextColor = tForm.ForeColor;
		}

		public void AssignColorsToForm( Form tForm )
		{
			tForm.BackColor = m_tFormBackColor;
			AssignColorsToControls( tForm.Controls );
		}

		/// <summary>
		/// Walks the control tree depth first. The Panel test comes first, so a panel or any
		/// subclass of Panel gets only the panel background. A control outside all three groups
		/// keeps its colours, but its children are still visited.
		/// </summary>
		private void AssignColorsToControls( Control.ControlCollection tControls )
		{
			foreach( Control tControl in tControls )
			{
				if( tControl is Panel )
				{
					tControl.BackColor = m_tPanelBackColor;
				}
				else if( tControl is TextBoxBase || tControl is ComboBox || tControl is ListBox || tControl is DataGridView )
				{
					tControl.BackColor = m_tEditBackColor;
					tControl.ForeColor = m_tEditForeColor;
				}
				else if( tControl is Label || tControl is CheckBox || tControl is RadioButton || tControl is GroupBox )
				{
					tControl.ForeColor = m_tTextColor;
				}
				AssignColorsToControls( tControl.Controls );
			}
		}

		public ClassFormColors CreateCopy()
		{
			ClassFormColors tCopy = new ClassFormColors();
			CopyColorsTo( ref tCopy );
			return tCopy;
		}

		/// <summary>
		/// Fills the fields of the object the target already refers to, so CreateCopy can hand in a
		/// fresh instance.
		/// </summary>
		public void CopyColorsTo( ref ClassFormColors tTarget )
		{
			tTarget.m_tFormBackColor = m_tFormBackColor;
			tTarget.m_tPanelBackColor = m_tPanelBackColor;
			tTarget.m_tEditBackColor = m_tEditBackColor;
			tTarget.m_tEditForeColor = m_tEditForeColor;
			tTarget.m_tTextColor = m_tTextColor;
		}

		public void Load( ClassInit tIni )
		{
			m_tFormBackColor = ReadColor( tIni, "ColorFormBack", m_tFormBackColor );
			m_tPanelBackColor = ReadColor( tIni, "ColorPanelBack", m_tPanelBackColor );
			m_tEditBackColor = ReadColor( tIni, "ColorEditBack", m_tEditBackColor );
			m_tEditForeColor = ReadColor( tIni, "ColorEditFore", m_tEditForeColor );
			m_tTextColor = ReadColor( tIni, "ColorText", m_tTextColor );
		}

		/// <summary>
		/// ToArgb gives a signed integer, e.g. white is written as "-1". Read back through
		/// Color.FromArgb, a system colour becomes the fixed value it had when it was saved.
		/// </summary>
		public void Save( ClassInit tIni )
		{
			tIni.EntryAddString( "ColorFormBack", m_tFormBackColor.ToArgb().ToString() );
			tIni.EntryAddString( "ColorPanelBack", m_tPanelBackColor.ToArgb().ToString() );
			tIni.EntryAddString( "ColorEditBack", m_tEditBackColor.ToArgb().ToString() );
			tIni.EntryAddString( "ColorEditFore", m_tEditForeColor.ToArgb().ToString() );
			tIni.EntryAddString( "ColorText", m_tTextColor.ToArgb().ToString() );
		}

		/// <summary>
		/// A missing key yields "", which fails to parse, so the current colour is kept.
		/// </summary>
		private static Color ReadColor( ClassInit tIni, string sKey, Color tDefault )
		{
			int iValue;
			return int.TryParse( tIni.EntryGetString( sKey, "" ), out iValue ) ? Color.FromArgb( iValue ) : tDefault;
		}
	}
}
