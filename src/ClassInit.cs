// $Id: ClassInit.cs $

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Dictionary
{
	public class ClassInit
	{
		// A text table of key=value lines, in which a key may repeat. It holds the captions of a
		// language file, the language list and the settings file.

		private List<string>			m_slKeys;
		private List<string>			m_slValues;
		private Dictionary<string, int>	m_tNextEntry;		// Per key: the index after the entry read last
		private bool					m_bCaseSensitive;
		private string					m_sCharset;

		public ClassInit( bool bCaseSensitive, string sCharset )
		{
			m_slKeys = new List<string>();
			m_slValues = new List<string>();
			m_tNextEntry = new Dictionary<string, int>();
			m_bCaseSensitive = bCaseSensitive;
			m_sCharset = sCharset;
		}

		public void SetCharset( string sCharset )
		{
			m_sCharset = sCharset;
		}

		public bool LoadFromFile( string sFileName, bool bClear )
		{
			string[] saLines;
			int iPos;

			try
			{
				saLines = File.ReadAllLines( sFileName, Encoding.GetEncoding( m_sCharset ) );
			}
			catch( Exception )
			{
				return false;
			}

			if( bClear )
			{
				m_slKeys.Clear();
				m_slValues.Clear();
			}
			m_tNextEntry.Clear();
			foreach( string sLine in saLines )
			{
				iPos = sLine.IndexOf( '=' );
				if( iPos > 0 )
				{
					m_slKeys.Add( sLine.Substring( 0, iPos ).Trim() );
					m_slValues.Add( sLine.Substring( iPos+1 ).Replace( "\\n", "\n" ) );
				}
			}
			return true;
		}

		public bool SaveToFile( string sFileName )
		{
			StringBuilder sbText = new StringBuilder();

			for( int i = 0; i < m_slKeys.Count; i++ )
			{
				sbText.Append( m_slKeys[i] + "=" + m_slValues[i].Replace( "\r", "" ).Replace( "\n", "\\n" ) + "\r\n" );
			}
			try
			{
				File.WriteAllText( sFileName, sbText.ToString(), Encoding.GetEncoding( m_sCharset ) );
			}
			catch( Exception )
			{
				return false;
			}
			return true;
		}

		public string EntryGetString( string sKey, string sDefault )
		{
			// The key's first value, else the default
			int iIndex = FindKey( sKey, 0 );

			if( iIndex == -1 )
			{
				return sDefault;
			}
			m_tNextEntry[KeyOf( sKey )] = iIndex+1;
			return m_slValues[iIndex];
		}

		public string EntryGetNextString( string sKey )
		{
			// The value of the key's next entry after the one read last, "" after the last one
			int iStart;
			int iIndex;

			if( !m_tNextEntry.TryGetValue( KeyOf( sKey ), out iStart ) )
			{
				iStart = 0;
			}
			iIndex = FindKey( sKey, iStart );
			if( iIndex == -1 )
			{
				m_tNextEntry[KeyOf( sKey )] = m_slKeys.Count;
				return "";
			}
			m_tNextEntry[KeyOf( sKey )] = iIndex+1;
			return m_slValues[iIndex];
		}

		public void EntryAddString( string sKey, string sValue )
		{
			m_slKeys.Add( sKey );
			m_slValues.Add( sValue == null ? "" : sValue );
		}

		private int FindKey( string sKey, int iStart )
		{
			for( int i = iStart; i < m_slKeys.Count; i++ )
			{
				if( String.Equals( m_slKeys[i], sKey, m_bCaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase ) )
				{
					return i;
				}
			}
			return -1;
		}

		private string KeyOf( string sKey )
		{
			return m_bCaseSensitive ? sKey : sKey.ToLowerInvariant();
		}
	}
}
