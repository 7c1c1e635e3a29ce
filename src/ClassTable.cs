// $Id: ClassTable.cs $

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Dictionary
{
	/// <summary>
	/// Row additions, deletions, real value changes and sorts that move rows set the modified flag.
	/// InitTable, EraseTable, loading and a successful .adc save clear it.
	/// </summary>
	public class ClassTable
	{
		// A table of strings: rows of cells, all rows with the same column count. It is the base of
		// the dictionary and the training, and it reads and writes the .adc format and writes CSV.

		public enum TAB_SEARCHMODE
		{
			TAB_SEARCHMODE_EXACTCASE,
			TAB_SEARCHMODE_NOCASE,
			/// <summary>
			/// Whole-word match: no letter may stand just before or just after the value.
			/// </summary>
			TAB_SEARCHMODE_SUBSTRINGWORD,
			/// <summary>
			/// Word-start match: no letter may stand just before the value, and anything may follow
			/// it.
			/// </summary>
			TAB_SEARCHMODE_SUBWORD,
			TAB_SEARCHMODE_SUBSTRING,
			TAB_SEARCHMODE_SUBSTRING_FIRST,
			TAB_SEARCHMODE_SUBSTRING_LAST
		};

		/// <summary>
		/// Each row holds m_iColumns strings, and a null value is stored as "".
		/// </summary>
		private List<string[]>			m_tRows;
		private int						m_iColumns;
		private bool					m_bModified;
		private string					m_sCharset;
		/// <summary>
		/// The encoding the reader ended up using, which a byte order mark can change from
		/// m_sCharset. It is given as a WebName, e.g. "utf-8".
		/// </summary>
		private string					m_sCharsetLoaded;
		private string					m_sCSVSeparator;

		public ClassTable( string sCharset )
		{
			m_tRows = new List<string[]>();
			m_iColumns = 0;
			m_bModified = false;
			m_sCharset = sCharset;
			m_sCharsetLoaded = sCharset;
			m_sCSVSeparator = ";";
		}

		public void InitTable( int iColumns, int iRows )
		{
			// Makes an empty table of the given size
			m_tRows = new List<string[]>();
			m_iColumns = iColumns;
			AddRowsInternal( iRows );
			m_bModified = false;
		}

		/// <summary>
		/// E.g. 3 columns by 5 rows redefined to 2 by 7: each row keeps its first two cells, and
		/// two empty rows follow. Only a change in the row count sets the modified flag.
		/// </summary>
		public void RedefineTable( int iColumns, int iRows )
		{
			// Resizes the table; the cells that still fit keep their values
			if( iRows != m_tRows.Count )
			{
				m_bModified = true;
			}
			// Rows are copied only when the width changes.
			for( int i = 0; i < m_tRows.Count && iColumns != m_iColumns; i++ )
			{
				string[] saRow = NewRow( iColumns );
				Array.Copy( m_tRows[i], saRow, Math.Min( iColumns, m_iColumns ) );
				m_tRows[i] = saRow;
			}
			m_iColumns = iColumns;
			if( iRows < m_tRows.Count )
			{
				m_tRows.RemoveRange( iRows, m_tRows.Count-iRows );
			}
			// A zero or negative count adds no rows, so after a truncation this does nothing.
			AddRowsInternal( iRows-m_tRows.Count );
		}

		public void EraseTable()
		{
			m_tRows.Clear();
			m_iColumns = 0;
			m_bModified = false;
		}

		public int GetRows()
		{
			return m_tRows.Count;
		}

		public int GetColumns()
		{
			return m_iColumns;
		}

		public void AddRows( int iRows )
		{
			if( iRows > 0 )
			{
				AddRowsInternal( iRows );
				m_bModified = true;
			}
		}

		public bool InsertRow( int iRow )
		{
			// An iRow equal to the row count is allowed and appends the row at the end.
			if( iRow < 0 || iRow > m_tRows.Count )
			{
				return false;
			}
			m_tRows.Insert( iRow, NewRow( m_iColumns ) );
			m_bModified = true;
			return true;
		}

		public bool DeleteRow( int iRow )
		{
			if( iRow < 0 || iRow >= m_tRows.Count )
			{
				return false;
			}
			m_tRows.RemoveAt( iRow );
			m_bModified = true;
			return true;
		}

		public string GetValue( int iColumn, int iRow )
		{
			// Out-of-range cells read as "" instead of throwing, so a search over a column past
			// the table's width simply finds nothing.
			if( iColumn < 0 || iColumn >= m_iColumns || iRow < 0 || iRow >= m_tRows.Count )
			{
				return "";
			}
			return m_tRows[iRow][iColumn];
		}

		public int GetValueAsInt( int iColumn, int iRow )
		{
			int iValue;
			// A non-numeric or empty cell counts as 0, so in a numeric sort it sorts among the
			// zeros.
			if( Int32.TryParse( GetValue( iColumn, iRow ), out iValue ) )
			{
				return iValue;
			}
			return 0;
		}

		public bool SetValue( int iColumn, int iRow, string sValue )
		{
			if( iColumn < 0 || iColumn >= m_iColumns || iRow < 0 || iRow >= m_tRows.Count )
			{
				return false;
			}
			if( sValue == null )
			{
				sValue = "";
			}
			// Writing the same value again leaves the modified flag untouched.
			if( m_tRows[iRow][iColumn] != sValue )
			{
				m_tRows[iRow][iColumn] = sValue;
				m_bModified = true;
			}
			return true;
		}

		public bool SetValue( int iColumn, int iRow, int iValue )
		{
			return SetValue( iColumn, iRow, iValue.ToString() );
		}

		public bool IsModified()
		{
			return m_bModified;
		}

		public void UnsetModified()
		{
			m_bModified = false;
		}

		// Searching
		public int FindValueInColumn( int iColumn, string sValue, TAB_SEARCHMODE tMode )
		{
			return FindNextValueInColumn( iColumn, 0, sValue, tMode );
		}

		public int FindNextValueInColumn( int iColumn, int iFromRow, string sValue, TAB_SEARCHMODE tMode )
		{
			// Returns the first row from iFromRow on whose cell matches, -1 if there is none
			for( int i = Math.Max( iFromRow, 0 ); i < m_tRows.Count; i++ )
			{
				if( IsMatch( GetValue( iColumn, i ), sValue, tMode ) )
				{
					return i;
				}
			}
			return -1;
		}

		public int FindValueInColumn2( int iColumn, string sBegin, string sEnd, bool bMultiCase )
		{
			return FindNextValueInColumn2( iColumn, 0, sBegin, sEnd, bMultiCase );
		}

		public int FindNextValueInColumn2( int iColumn, int iFromRow, string sBegin, string sEnd, bool bMultiCase )
		{
			// The cell starts with sBegin and ends with sEnd (a search for "begin*end")
			StringComparison tComparison = bMultiCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
			string sCell;

			for( int i = Math.Max( iFromRow, 0 ); i < m_tRows.Count; i++ )
			{
				sCell = GetValue( iColumn, i );
				// The length test keeps the two ends from overlapping. E.g. "ab" starts with "ab"
				// and ends with "b", but it is shorter than 3, so it does not match "ab*b". With
				// bMultiCase, case is ignored.
				if( sCell.Length >= sBegin.Length+sEnd.Length && sCell.StartsWith( sBegin, tComparison ) && sCell.EndsWith( sEnd, tComparison ) )
				{
					return i;
				}
			}
			return -1;
		}

		private static bool IsMatch( string sCell, string sValue, TAB_SEARCHMODE tMode )
		{
			int iPos;

			switch( tMode )
			{
				case TAB_SEARCHMODE.TAB_SEARCHMODE_EXACTCASE:
					return sCell == sValue;

				case TAB_SEARCHMODE.TAB_SEARCHMODE_NOCASE:
					return String.Equals( sCell, sValue, StringComparison.OrdinalIgnoreCase );

				case TAB_SEARCHMODE.TAB_SEARCHMODE_SUBSTRING_FIRST:
					return sCell.StartsWith( sValue, StringComparison.OrdinalIgnoreCase );

				case TAB_SEARCHMODE.TAB_SEARCHMODE_SUBSTRING_LAST:
					return sCell.EndsWith( sValue, StringComparison.OrdinalIgnoreCase );

				case TAB_SEARCHMODE.TAB_SEARCHMODE_SUBSTRING:
					return sCell.IndexOf( sValue, StringComparison.OrdinalIgnoreCase ) != -1;

				default:
					// The value has to start a word; for SUBSTRINGWORD it has to end one as well
					iPos = sCell.IndexOf( sValue, StringComparison.OrdinalIgnoreCase );
					while( iPos != -1 )
					{
						// E.g. with the value "use": in "house" the match follows the letter "o"
						// and fails. In "to use" it passes in both modes. In "users" it passes
						// SUBWORD but fails SUBSTRINGWORD, because "r" follows.
						if( ( iPos == 0 || !Char.IsLetter( sCell[iPos-1] ) ) &&
							( tMode == TAB_SEARCHMODE.TAB_SEARCHMODE_SUBWORD || iPos+sValue.Length == sCell.Length || !Char.IsLetter( sCell[iPos+sValue.Length] ) ) )
						{
							return true;
						}
						// Each later occurrence is tried as well, so "house use" still matches at
						// its second "use".
						iPos = sCell.IndexOf( sValue, iPos+1, StringComparison.OrdinalIgnoreCase );
					}
					return false;
			}
		}

		// Sorting
		public void TableSort( int iColumn, bool bAscending, bool bNumeric, bool bCaseSensitive )
		{
			// Stable sort of whole rows by one column
			List<int> liOrder = new List<int>();
			List<string[]> tSorted = new List<string[]>();

			for( int i = 0; i < m_tRows.Count; i++ )
			{
				liOrder.Add( i );
			}
			// List.Sort is not stable by itself, so equal keys are ordered by their original row
			// index. The descending flip happens before this tie-break, so equal rows keep their
			// order in both directions.
			liOrder.Sort( delegate( int iRow1, int iRow2 )
			{
				int iResult;
				if( bNumeric )
				{
					iResult = GetValueAsInt( iColumn, iRow1 ).CompareTo( GetValueAsInt( iColumn, iRow2 ) );
				}
				else
				{
					// String.Compare with the ignore-case flag compares by the current culture,
					// not ordinally as the searches do.
					iResult = String.Compare( GetValue( iColumn, iRow1 ), GetValue( iColumn, iRow2 ), !bCaseSensitive );
				}
				if( !bAscending )
				{
					iResult = -iResult;
				}
				return iResult != 0 ? iResult : iRow1.CompareTo( iRow2 );
			} );
			for( int i = 0; i < liOrder.Count; i++ )
			{
				// The modified flag is set only if some row ends up at a new position.
				if( liOrder[i] != i )
				{
					m_bModified = true;
				}
				tSorted.Add( m_tRows[liOrder[i]] );
			}
			m_tRows = tSorted;
		}

		// Charset and separator
		public void SetCharset( string sCharset )
		{
			m_sCharset = sCharset;
		}

		public string GetCharset()
		{
			return m_sCharset;
		}

		public string GetCharsetLoaded()
		{
			return m_sCharsetLoaded;
		}

		public void SetCSVSeparator( string sSeparator )
		{
			m_sCSVSeparator = sSeparator;
		}

		// Files
		public bool LoadFromFile2( string sFileName, bool bAppend )
		{
			// .adc format: one row a line, cells separated by tabs, backslash escapes inside a cell
			List<string[]>	tRows = new List<string[]>();
			int				iColumns = 0;
			string			sLine;

			// The file is read into a separate list first, so a failed read returns false and
			// leaves the table unchanged.
			try
			{
				// The last argument lets a byte order mark override m_sCharset.
				using( StreamReader tReader = new StreamReader( sFileName, Encoding.GetEncoding( m_sCharset ), true ) )
				{
					while( ( sLine = tReader.ReadLine() ) != null )
					{
						// A tab inside a cell was written as a backslash and "t", so every real
						// tab here separates cells.
						string[] saCells = sLine.Split( '\t' );
						for( int i = 0; i < saCells.Length; i++ )
						{
							saCells[i] = Unescape( saCells[i] );
						}
						// The widest line sets the column count, and shorter rows are padded with
						// "" when they are copied below.
						iColumns = Math.Max( iColumns, saCells.Length );
						tRows.Add( saCells );
					}
					m_sCharsetLoaded = tReader.CurrentEncoding.WebName;
				}
			}
			catch( Exception )
			{
				return false;
			}

			// Without bAppend the table is replaced. With it, the table can only widen, and the
			// rows of a narrower file are padded.
			if( !bAppend )
			{
				InitTable( iColumns, 0 );
			}
			else if( iColumns > m_iColumns )
			{
				RedefineTable( iColumns, GetRows() );
			}
			for( int i = 0; i < tRows.Count; i++ )
			{
				string[] saRow = NewRow( m_iColumns );
				Array.Copy( tRows[i], saRow, Math.Min( tRows[i].Length, m_iColumns ) );
				m_tRows.Add( saRow );
			}
			// The modified flag is cleared after an append as well.
			m_bModified = false;
			return true;
		}

		public bool SaveToFile2( string sFileName, bool bAppend )
		{
			StringBuilder sbText = new StringBuilder();

			for( int i = 0; i < m_tRows.Count; i++ )
			{
				for( int j = 0; j < m_iColumns; j++ )
				{
					if( j > 0 )
					{
						sbText.Append( '\t' );
					}
					// Escaping keeps tabs and line breaks inside a cell from breaking the
					// one-row-a-line format.
					sbText.Append( Escape( m_tRows[i][j] ) );
				}
				sbText.Append( "\r\n" );
			}
			if( !WriteText( sFileName, sbText.ToString(), bAppend ) )
			{
				return false;
			}
			// The flag is cleared only after a successful write.
			m_bModified = false;
			return true;
		}

		public bool SaveToCSVFile( string sFileName, bool bAppend )
		{
			// A field holding the separator, a quote or a line break is quoted, quotes doubled
			StringBuilder sbText = new StringBuilder();
			string sCell;

			for( int i = 0; i < m_tRows.Count; i++ )
			{
				for( int j = 0; j < m_iColumns; j++ )
				{
					if( j > 0 )
					{
						sbText.Append( m_sCSVSeparator );
					}
					sCell = m_tRows[i][j];
					// E.g. with ";" the cell a;b "x" is written as "a;b ""x""". The
					// empty-separator test is needed because every string contains "", which would
					// quote each cell.
					if( ( m_sCSVSeparator != "" && sCell.Contains( m_sCSVSeparator ) ) || sCell.IndexOfAny( new char[] { '"', '\r', '\n' } ) != -1 )
					{
						sCell = "\"" + sCell.Replace( "\"", "\"\"" ) + "\"";
					}
					sbText.Append( sCell );
				}
				sbText.Append( "\r\n" );
			}
			return WriteText( sFileName, sbText.ToString(), bAppend );
		}

		private bool WriteText( string sFileName, string sText, bool bAppend )
		{
			try
			{
				// With bAppend the text is added to an existing file. Both the .adc and the CSV
				// text are written in m_sCharset.
				using( StreamWriter tWriter = new StreamWriter( sFileName, bAppend, Encoding.GetEncoding( m_sCharset ) ) )
				{
					tWriter.Write( sText );
				}
			}
			catch( Exception )
			{
				return false;
			}
			return true;
		}

		private static string Escape( string sValue )
		{
			// Backslashes are doubled first, so the escapes added afterwards are not doubled
			// again. E.g. C:\temp is written as C:\\temp and reads back as C:\temp. Without the
			// doubling it would read back as C:, a tab and emp.
			return sValue.Replace( "\\", "\\\\" ).Replace( "\t", "\\t" ).Replace( "\r", "\\r" ).Replace( "\n", "\\n" );
		}

		private static string Unescape( string sValue )
		{
			// A cell without a backslash is returned as it is, skipping the builder.
			if( sValue.IndexOf( '\\' ) == -1 )
			{
				return sValue;
			}

			StringBuilder sbValue = new StringBuilder();
			for( int i = 0; i < sValue.Length; i++ )
			{
				if( sValue[i] == '\\' && i+1 < sValue.Length )
				{
					i++;
					switch( sValue[i] )
					{
						case 't': sbValue.Append( '\t' ); break;
						case 'r': sbValue.Append( '\r' ); break;
						case 'n': sbValue.Append( '\n' ); break;
						// Any other escaped character stands for itself, so two backslashes give
						// one. A backslash as the last character is kept as it is.
						default: sbValue.Append( sValue[i] ); break;
					}
				}
				else
				{
					sbValue.Append( sValue[i] );
				}
			}
			return sbValue.ToString();
		}

		private void AddRowsInternal( int iRows )
		{
			for( int i = 0; i < iRows; i++ )
			{
				m_tRows.Add( NewRow( m_iColumns ) );
			}
		}

		/// <summary>
		/// Cells start as "" rather than null, so reads and string tests get empty text.
		/// </summary>
		private static string[] NewRow( int iColumns )
		{
			string[] saRow = new string[iColumns];
			for( int i = 0; i < iColumns; i++ )
			{
				saRow[i] = "";
			}
			return saRow;
		}
	}
}
