// $Id: ClassWindowPos.cs $

using System.Drawing;
using System.Windows.Forms;

namespace Dictionary
{
	public class ClassWindowPos
	{
		// Position, size and maximized state of one window, kept in the settings file

		private bool		m_bStored;
		/// <summary>
		/// Holds the normal-state bounds even for a maximized or minimized window, because
		/// GetFromForm takes RestoreBounds whenever the state is not Normal.
		/// </summary>
		private Rectangle	m_tBounds;
		private bool		m_bMaximized;

		/// <summary>
		/// Starts as not stored, so SetToForm leaves a new form at its own start position until
		/// GetFromForm or Load sets the flag.
		/// </summary>
		public ClassWindowPos()
		{
			m_bStored = false;
			m_tBounds = Rectangle.Empty;
			m_bMaximized = false;
		}

		public void SetToForm( Form tForm )
		{
			// Nothing is applied before a position was stored
			if( !m_bStored )
			{
				return;
			}
			// With any other start position, the form would place itself when shown and ignore the
			// Bounds set below.
			tForm.StartPosition = FormStartPosition.Manual;
			tForm.Bounds = m_tBounds;
			if( m_bMaximized )
			{
				// Bounds are set first, so un-maximizing later returns the window to the stored
				// size.
				tForm.WindowState = FormWindowState.Maximized;
			}
		}

		/// <summary>
		/// The maximized flag comes from the caller, not from tForm.WindowState.
		/// </summary>
		public void GetFromForm( Form tForm, bool bMaximized )
		{
			m_tBounds = ( tForm.WindowState == FormWindowState.Normal ) ? tForm.Bounds : tForm.RestoreBounds;
			m_bMaximized = bMaximized;
			m_bStored = true;
		}

		public void Load( ClassInit tIni, string sKey )
		{
			m_bStored = ClassOptions.ReadBool( tIni, sKey + "Stored", false );
			// A missing entry reads as 0, so a file without these keys gives an empty rectangle at
			// 0,0.
			m_tBounds = new Rectangle( ClassOptions.ReadInt( tIni, sKey + "Left", 0 ), ClassOptions.ReadInt( tIni, sKey + "Top", 0 ),
				ClassOptions.ReadInt( tIni, sKey + "Width", 0 ), ClassOptions.ReadInt( tIni, sKey + "Height", 0 ) );
			m_bMaximized = ClassOptions.ReadBool( tIni, sKey + "Maximized", false );
		}

		public void Save( ClassInit tIni, string sKey )
		{
			// Every key is the prefix plus a fixed suffix (sKey "Main" gives MainStored, MainLeft
			// and so on), and all six are written even when nothing was stored.
			tIni.EntryAddString( sKey + "Stored", m_bStored.ToString() );
			tIni.EntryAddString( sKey + "Left", m_tBounds.Left.ToString() );
			tIni.EntryAddString( sKey + "Top", m_tBounds.Top.ToString() );
			tIni.EntryAddString( sKey + "Width", m_tBounds.Width.ToString() );
			tIni.EntryAddString( sKey + "Height", m_tBounds.Height.ToString() );
			tIni.EntryAddString( sKey + "Maximized", m_bMaximized.ToString() );
		}
	}
}
