// $Id: ClassDictionary.cs $

using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Dictionary
{
	public class ClassDictionary : ClassTable
	{
		// This class implements the dictionary logic and is derived from a table.

		public static int				ciColumnTerm = 0;
		public static int				ciColumnExplanation = 1;
		public static int				ciColumnDate = 2;
		public static int				ciColumnCategory = 3;
		public static int				ciMaxResults = 50;
		public static int				ciColumnUndoAction = 4;
		public static int				ciColumnUndoRow = 5;
		public static int				ciColumnWidth = ciColumnCategory+1;

		private	static string			csLineFeed = "\r\n";
		private	static string			csOutputLineBreak = csLineFeed+"----------------------"+csLineFeed;
		private	static string			csOutputTermStart = "[";
		private	static string			csOutputTermEnd = "]";
		private	static string			csAddTermsBeginDef = "<add_exp>";
		private	static string			csAddTermsEndDef = "</add_exp>";
		private	static string			csAddTermsPositiveBegin = "<exp_pos>";
		private	static string			csAddTermsPositiveEnd = "</exp_pos>";
		private	static string			csAddTermsNegativeBegin = "<exp_neg>";
		private	static string			csAddTermsNegativeEnd = "</exp_neg>";
		public static string			csClipboardBreak = csLineFeed+"<-|-|-|-|-|-|-|-|-|-|->"+csLineFeed;
		public static string			csWildcardDef = "*";
		public static string			csDateFormatDef = "yyyy-MM-dd HH:mm:ss";

		private int						m_iCurrentIndex;		// Current index
		private int						m_iMaxResults;			// Maximum results caller wants to return

		private int						m_iColumnWidth;			// The column count, meaning the amount of columns that have to be the same in d7d dictionaries
		private bool					m_bNoSubstringSearch;	// True means we don't want to do a substring search
		private bool					m_bNoViceVersaSearch;	// True means we don't want to do a vice versa search
	  	
		// Additional explanations for users

		private string 					m_sAddExplsBegin;
		public string 					m_sAddExplsEnd;
		private string 					m_sAddExplsPositiveBegin;
		private string 					m_sAddExplsPositiveEnd;
		private string 					m_sAddExplsNegativeBegin;
		private string 					m_sAddExplsNegativeEnd;
														
		private string					m_sWildcard;			// Character(s) that mark something as a wildcard, e.g. * means a search for mirr* will also return mirror, mirroring and so on

		// The undo buffer
		public enum UndoType { Added = 0, Modified = 1, Deleted = 2 };
		private ClassTable				m_tUndoBuffer;

		public ClassDictionary( string sCharset ) : base( sCharset )
		{
			// This is the constructor
			m_iColumnWidth = ciColumnWidth;
			InitTable( m_iColumnWidth, 0 );
			m_iCurrentIndex = 0;
			m_bNoSubstringSearch = false;
			m_bNoViceVersaSearch = false;

			// Additional explanations for users
			m_sAddExplsBegin = csAddTermsBeginDef;
			m_sAddExplsEnd = csAddTermsEndDef;
			m_sAddExplsPositiveBegin = csAddTermsPositiveBegin;
			m_sAddExplsPositiveEnd = csAddTermsPositiveEnd;
			m_sAddExplsNegativeBegin = csAddTermsNegativeBegin;
			m_sAddExplsNegativeEnd = csAddTermsNegativeEnd;

			// Wildcard
			m_sWildcard = csWildcardDef;

			m_tUndoBuffer = new ClassTable( sCharset );
			m_tUndoBuffer.InitTable( ciColumnUndoRow+1, 1 );

			m_iMaxResults = ciMaxResults;
		}

		public void NewDictionary()
		{
			ClearDictionary();
		}

		public void ClearDictionary()
		{
			// Clears dictionary and releases memory
			RedefineTable( m_iColumnWidth, 0 );
			System.GC.Collect();
			UnsetModified();
			ClearUndoBuffer();
			m_iCurrentIndex = 0;
		}

		public bool LoadDictionary( string sFileName )
		{
			if( !LoadFromFile2( sFileName, false ) )
			{
				return false;
			}

			if( GetColumns() != ciColumnWidth )
			{
				// This an incorrect d7d dictionary, redefine the columns
				RedefineTable( ciColumnWidth, GetRows() );
			}
			return true;
		}

		public bool SaveDictionary( string sFileName, bool bSaveAsCSV )
		{
			// Saves the d7d table

			if( GetColumns() != ciColumnWidth )
			{
				// This an incorrect d7d dictionary, redefine the columns
				RedefineTable( ciColumnWidth, GetRows() );
			}

			if( bSaveAsCSV )
			{
				return SaveToCSVFile( sFileName, false );
			}

			return SaveToFile2( sFileName, false );
		}

		public void SetRowCount( int iRowCount )
		{
			// Sorry, but rows may not be resized manually in order to ensure exclusion of empty lines
		}

		public int GetCurrentIndex()
		{
			return m_iCurrentIndex;
		}

		public void SetCurrentIndex( int iIndex )
		{
			// iIndex = 0 means row = 1 , ...
			m_iCurrentIndex = iIndex;
		}

		public void SetNoSubStringSearch( bool bNoSubstringSearch )
		{
			m_bNoSubstringSearch = bNoSubstringSearch;
		}

		public bool GetNoSubStringSearch()
		{
			return m_bNoSubstringSearch;
		}

		public void SetNoViceVersaSearch( bool bNoViceVersaSearch )
		{
			m_bNoViceVersaSearch = bNoViceVersaSearch;
		}

		public bool GetNoViceVersaSearch()
		{
			return m_bNoViceVersaSearch;
		}

		public void SetMaxResults( int iResults )
		{
			if( iResults < 0 || iResults > ciMaxResults )
			{
				iResults = ciMaxResults;
			}
			m_iMaxResults = iResults;
		}

		public int GetMaxResults()
		{
			return m_iMaxResults;
		}

		public void SetWildcard( string sWildcard )
		{
			// Empty 0-length wildcard will be ignored!
 			if( sWildcard != null && sWildcard.Length > 0 )
			{
				m_sWildcard = sWildcard;
			}
		}

		public string GetWildcard()
		{
			return m_sWildcard;
		}

		// Getters
		public string GetTerm( int iRow )
		{
			return GetValue( ciColumnTerm, iRow );
		}

		public string GetTermPlain( int iRow )
		{
			return GetPlainExplanation( GetValue( ciColumnTerm, iRow ) );
		}

		// Setters
		public bool SetTerm( string sTerm, int iRow )
		{
			FillUndoBuffer( UndoType.Modified, iRow );
			return SetValue( ciColumnTerm, iRow, sTerm );
		}

		public string GetExplanation( int iRow )
		{
			return GetValue( ciColumnExplanation, iRow );
		}

		public string GetExplanationPlain( int iRow )
		{
			// Additional explanations for users will be removed here
			return GetPlainExplanation( GetValue( ciColumnExplanation, iRow ) );
		}

		// Setters
		public bool SetExplanation( string sExplanation, int iRow )
		{
			FillUndoBuffer( UndoType.Modified, iRow );
			return SetValue( ciColumnExplanation, iRow, sExplanation );
		}

		public string GetDate( int iRow )
		{
			return GetValue( ciColumnDate, iRow );
		}

		public bool SetDate( string sDate, int iRow )
		{
			FillUndoBuffer( UndoType.Modified, iRow );
			return SetValue( ciColumnDate, iRow, sDate );
		}

		public string GetCategory( int iRow )
		{
			return GetValue( ciColumnCategory, iRow );
		}

		public bool SetCategory( string sCategory, int iRow )
		{
			FillUndoBuffer( UndoType.Modified, iRow );
			return SetValue( ciColumnCategory, iRow, sCategory );
		}

		public List<string> GetAllCategories()
		{
			// Returns all categories contained in the dictionary, only loops through the column
			List<string>			liResults = new List< string >();
			string					sValue;

			for( int i = 0; i < GetRows(); i++ )
			{
				sValue = GetValue( ciColumnCategory, i );

				// Add every entry only once!
				if( sValue != "" && !liResults.Contains( sValue ) )
				{
					liResults.Add( sValue );
				}
			}
			return liResults;
		}

		// Clipboard/dropping functions
		public string GetAsClipboardText( int iRow )
		{
			// Returns the content of a row delimited by the clipboard delimiter
			StringBuilder	sReturn = new StringBuilder("");

			if( iRow < 0 || iRow >= GetRows() )
			{
				return "";
			}

			sReturn.Append( GetTermPlain( iRow ) );
			sReturn.Append( ClassDictionary.csClipboardBreak );
			sReturn.Append( GetExplanationPlain( iRow ) );
			sReturn.Append( ClassDictionary.csClipboardBreak );
			sReturn.Append( GetDate( iRow ) );
			sReturn.Append( ClassDictionary.csClipboardBreak );
			sReturn.Append( GetCategory( iRow ) );

			return sReturn.ToString();
		}

		public bool SetFromClipboardText( string sText, int iRow )
		{
			// Sets the line from a clipboard text, returns false if this was not possible

			string[]			saValues = sText.Split( new string[] { ClassDictionary.csClipboardBreak }, StringSplitOptions.None );
						
			// Incorrect values? May not be added, expects exactly ciColumnWidth values
			if( iRow < 0 || iRow >= GetRows() )
			{
				return false;
			}

			if( saValues.Length != ciColumnWidth )
			{
				return false;
			}

			// Term or explanation is missing
			if( saValues[0] == "" || saValues[1] == "" )
			{
				return false;
			}

			// Everything is ok, the row before the paste is kept for undo
			FillUndoBuffer( UndoType.Modified, iRow );
			SetValue( ciColumnTerm, iRow, saValues[0] );
			SetValue( ciColumnExplanation, iRow, saValues[1] );
			SetValue( ciColumnDate, iRow, saValues[2] );
			SetValue( ciColumnCategory, iRow, saValues[3] );

			return true;
		}

		// Sorting
		public void SortDictionary( int iColumn, bool bAscending )
		{
			// Sorting always takes the whole line
			if( iColumn >= m_iColumnWidth || iColumn < 0 )
			{
				iColumn = ciColumnTerm;
			}
			TableSort( iColumn, bAscending, false, false );
		}

		// Operations
		public void SwapColumns()
		{
			// Swaps column 1 and 2
			string tmp;

			for( int i = 0; i < GetRows(); i++ )
			{
				tmp = GetTerm( i );
				SetTerm( GetExplanation( i ), i );
				SetExplanation( tmp, i );
			}
		}

		public void RemoveDates()
		{
			// Removes all dates of the dictionary
			for( int i = 0; i < GetRows(); i++ )
			{
				SetDate( "", i );
			}
		}

		public void SetDatesNow()
		{
			// Set all empty dates to now
			string sDate = DateTime.Now.ToString( csDateFormatDef );

			string sOldValue;
			for( int i = 0; i < GetRows(); i++ )
			{
				sOldValue = GetDate( i );
				if( sOldValue == null || sOldValue.Equals( "" ) )
				{
					SetDate( sDate, i );
				}
			}
		}

		public void RemoveCategories()
		{
			// Removes all categories
			for( int i = 0; i < GetRows(); i++ )
			{
				SetCategory( "", i );
			}
		}

		// Adding terms
		public bool AddEntry( string sTerm, string sExplanation )
		{
			return AddEntry( sTerm, sExplanation, "" );
		}

		public bool AddEntry( string sTerm, string sExplanation, string sCategory )
		{
			// Forced adding, always returns true
			AddRows( 1 );

			// Now set the value
			int iIndex = GetRows()-1;
			string sDate = DateTime.Now.ToString( csDateFormatDef );

			SetValue( ciColumnTerm, iIndex, sTerm );
			SetValue( ciColumnExplanation, iIndex, sExplanation );
			SetValue( ciColumnDate, iIndex, sDate );
			SetValue( ciColumnCategory, iIndex, sCategory );

			FillUndoBuffer( UndoType.Added, iIndex );

			m_iCurrentIndex = iIndex;
			return true;
		}

		// Set an entry
		public bool SetEntry( string sTerm, string sExplanation )
		{
			return SetEntry( sTerm, sExplanation, "" );
		}

		public bool SetEntry( string sTerm, string sExplanation, string sCategory )
		{
			// Adding entry with date stamping, adds entry if it does not exist
			int iRow = FindValueInColumn( ciColumnTerm, sTerm, TAB_SEARCHMODE.TAB_SEARCHMODE_EXACTCASE );

			if( iRow == -1 )
			{
				// New entry
				return AddEntry( sTerm, sExplanation, sCategory );
			}
			
			return SetEntry( sTerm, sExplanation, sCategory, iRow );
		}

		public bool SetEntry( string sTerm, string sExplanation, int iRow )
		{
			return SetEntry( sTerm, sExplanation, "", iRow );
		}

		public bool SetEntry( string sTerm, string sExplanation, string sCategory, int iRow )
		{
			// Changes a row to the new values and sets date

			// Cancel if the row is to big
			if( iRow >= GetRows() )
			{
				return false;
			}

			string sDate = DateTime.Now.ToString( csDateFormatDef );

			FillUndoBuffer( UndoType.Modified, iRow );
			
			// Add entry
			SetValue( ciColumnTerm, iRow, sTerm );
			SetValue( ciColumnExplanation, iRow, sExplanation );
			SetValue( ciColumnDate, iRow, sDate );
			SetValue( ciColumnCategory, iRow, sCategory );

			// Current Index
			m_iCurrentIndex = iRow;
			return true;
		}

		public bool DeleteEntry( string sTerm )
		{
			// Deletes the current entry when it has this term, else the first entry with it
			int iRow = ( GetTerm( m_iCurrentIndex ) == sTerm ) ? m_iCurrentIndex : FindValueInColumn( ciColumnTerm, sTerm, TAB_SEARCHMODE.TAB_SEARCHMODE_EXACTCASE );

			if( iRow == -1 )
			{
				// Nothing found
				return false;
			}

			FillUndoBuffer( UndoType.Deleted, iRow );
			DeleteRow( iRow );

			m_iCurrentIndex = iRow-1;
			if( m_iCurrentIndex < 0 )
			{
				m_iCurrentIndex = 0;
			}
			
			return true;
		}

		// Navigating through the dictionary
		public int GetNextEntry()
		{
			// Get next entry, stays at the last entry if there are no more entries
			if( m_iCurrentIndex < GetRows()-1 )
			{
				m_iCurrentIndex += 1;
			}
			else
			{
				// Stay at last entry
				m_iCurrentIndex = GetRows()-1;
			}
			return m_iCurrentIndex;
		}

		public int GetPreviousEntry()
		{
			// Get previous entry, stays at the first entry if there are no more entries
			if( m_iCurrentIndex > 0 )
			{
				m_iCurrentIndex -= 1;
			}
			else
			{
				// Stay at first one
				m_iCurrentIndex = 0;
			}
			return m_iCurrentIndex;
		}

		// Searching
		public string SearchEntry( string sTerm, bool bUpdateIndex, bool bFirstRowFound, bool bAddDate, bool bAddCategory )
		{
			// This list holds the results
			List<int>				liResults = new List<int>();

			// Normal search, exact matches go first, then substring searches
			// Substring searching can be disabled, and so can the vice versa search in the explanation column

			if( SearchEntryInDictionary( liResults, sTerm, ciColumnTerm, ciColumnExplanation, false ) )
			{
				// Something found in term column
				if( ! m_bNoSubstringSearch )
				{
					SearchEntryInDictionary( liResults, sTerm, ciColumnTerm, ciColumnExplanation, true );
				}
				// Continue with the rest
				if( ! m_bNoViceVersaSearch )
				{
					SearchEntryInDictionary( liResults, sTerm, ciColumnExplanation, ciColumnTerm, false );
				}
				if( ! m_bNoSubstringSearch && ! m_bNoViceVersaSearch )
				{
					SearchEntryInDictionary( liResults, sTerm, ciColumnExplanation, ciColumnTerm, true );
				}
			}
			else
			{
				// Continue with the rest
				if( ! m_bNoViceVersaSearch )
				{
					SearchEntryInDictionary( liResults, sTerm, ciColumnExplanation, ciColumnTerm, false );
				}
				if( ! m_bNoSubstringSearch && ! m_bNoViceVersaSearch )
				{
					SearchEntryInDictionary( liResults, sTerm, ciColumnExplanation, ciColumnTerm, true );
				}
				if( ! m_bNoSubstringSearch )
				{
					SearchEntryInDictionary( liResults, sTerm, ciColumnTerm, ciColumnExplanation, true );
				}
			}

			// iCurrentIndex=0 is exact the same row as 1, so it is easier to count from 1 instead of 0!
			if( bUpdateIndex && liResults.Count > 0 )
			{
				m_iCurrentIndex = Math.Abs( liResults[ liResults.Count-1 ] ) - 1;

				// Set index to the first found row
				if( bFirstRowFound )
				{
					m_iCurrentIndex = Math.Abs( liResults[ 0 ] ) - 1;
				}
			}

			// Return all found values
			return BuildSearchResultString( liResults, bAddDate, bAddCategory );
		}

		public string SearchEntryByCategory( string sCategory, bool bUpdateIndex, bool bFirstRowFound, bool bAddDate, bool bAddCategory )
		{
			// Searches only for a category, returns the found entries as text

			// This list holds the results
			List<int>				liResults = new List<int>();
			if( SearchEntryInDictionary( liResults, sCategory, ciColumnCategory, ciColumnExplanation, false ) )
			{
				// Also do a substring search?
				if( ! m_bNoSubstringSearch )
				{
					SearchEntryInDictionary( liResults, sCategory, ciColumnCategory, ciColumnExplanation, true );
				}
			}
			
			// Update current index?
			// iCurrentIndex=0 is exact the same row as 1, so it is easier to count from 1 instead of 0!
			if( bUpdateIndex && liResults.Count > 0 )
			{
				m_iCurrentIndex = Math.Abs( liResults[ liResults.Count-1 ] ) - 1;

				// Set index to the first found row
				if( bFirstRowFound )
				{
					m_iCurrentIndex = Math.Abs( liResults[ 0 ] ) - 1;
				}
			}

			// Return all found values
			return BuildSearchResultString( liResults, bAddDate, bAddCategory );
		}

		public int FindEntryIndex( string sTerm, int iStartRow )
		{
			// Searches from the given row for the term, returns the row where the search result was found, -1 if not
			// No substring or vice-versa search
			return FindNextValueInColumn( ciColumnTerm, iStartRow, sTerm, TAB_SEARCHMODE.TAB_SEARCHMODE_EXACTCASE );
		}

		// Additional explanation functions for users
		public string GetPlainExplanation( string sExplanation )
		{
			// Retrieves the plain explanation
			// (everything that is not between the marks for additional explanations
			int iAddExplsBegin = sExplanation.IndexOf( m_sAddExplsBegin );
			if( iAddExplsBegin == -1 )
			{
				// No additional explanations for users given
				return sExplanation;
			}
			return sExplanation.Substring( 0, iAddExplsBegin );
		}

		public string GetPlainValue( int iColumn, int iRow )
		{
			// Returns the value as plain value (substitutes things like additional explanations
			string sValue = GetValue( iColumn, iRow );
			sValue = GetPlainExplanation( sValue );
			return sValue;
		}

		// Additional explanations support
		public bool HasAdditionalExplanations( string sValue )
		{
			// Returns true if the given explanation has additional explanations
			bool bResult = false;

			if( sValue.IndexOf( m_sAddExplsBegin, 0 ) == -1 )
			{
				// No additional explanations
				return false;
			}

			// Additional explanations either positive or negative
			if( sValue.IndexOf( m_sAddExplsPositiveBegin, 0 ) != -1 )
			{
				// Positive ones
				bResult = true;
			}

			if( sValue.IndexOf( m_sAddExplsNegativeBegin, 0 ) != -1 )
			{
				// Negative ones
				bResult = true;
			}

			// Done
			return bResult;
		}

		public bool GetAdditionalExplanations( string sValue, bool bPositive, ref ClassTable tRefResult )
		{
			// Returns a clss table with additional positive or negative explanations
			// Table will be empty on error

			// Cancel if there are no additional explanations
			tRefResult.RedefineTable( 1, 0 );
			if( ! HasAdditionalExplanations( sValue ) )
			{
				return false;
			}

			// Search for begin expression
			int iPos = sValue.IndexOf( m_sAddExplsBegin, 0 );

			// Continue searching
			int iAddExplBegin, iAddExplEnd;
			string sAddExplBegin, sAddExplEnd;

			if( bPositive )
			{
				sAddExplBegin = m_sAddExplsPositiveBegin;
				sAddExplEnd = m_sAddExplsPositiveEnd;
			}
			else
			{
				sAddExplBegin = m_sAddExplsNegativeBegin;
				sAddExplEnd = m_sAddExplsNegativeEnd;
			}

			iAddExplBegin = sValue.IndexOf( sAddExplBegin, iPos );
			while( iAddExplBegin != -1 )
			{
				iAddExplEnd = sValue.IndexOf( sAddExplEnd, iAddExplBegin );
				if( iAddExplEnd == -1 )
				{
					break;
				}
				iAddExplBegin += sAddExplBegin.Length;

				// Got to expression, save
				string sTMP = sValue.Substring( iAddExplBegin, iAddExplEnd-iAddExplBegin );
				tRefResult.AddRows( 1 );
				tRefResult.SetValue( 0, tRefResult.GetRows()-1, sTMP );

				// Now search again
				iPos = iAddExplEnd;
				iAddExplBegin = sValue.IndexOf( sAddExplBegin, iPos );
			}
			return true;
		}

		private bool SearchEntryInDictionary( List<int> ilResult,
			string	sTerm, int iTermColumn, int iExplanationColumn,
			bool bMultiCase )
		{
			// Searches for an entry in the dictionary
			// ILResult will hold the line number(s) of the result. Negative ones are results found where sTerm was not found in the term column.
			// Returns false if the term wasn't found

			// The functions adds themself (uses the  += operator) new search results to the result array

			// Wildcard search? Wildcards may only appear at the beginning or the end of the expression, no additional wildcars in the middle of the expression

			// Wildcard search
			string			sBegin = "";
			string			sEnd = "";
			int				iRow;
			int				iFound = 0;
			int				iWildcardMark;
			bool			bIsWildcard = false;

			// Search term can be empty
			if( sTerm == null || sTerm.Length == 0 )
			{
				return false;
			}
			
			// Default search mode
			TAB_SEARCHMODE		tabSearchMode = TAB_SEARCHMODE.TAB_SEARCHMODE_SUBSTRING;
			if( ( m_sWildcard != null && m_sWildcard.Length > 0 ) || ilResult == null )
			{
				iWildcardMark = sTerm.IndexOf( m_sWildcard );
				if( iWildcardMark >= 0 )
				{
					// Do a wildcard search on the right side or left side?
					if( iWildcardMark == sTerm.Length-1 )
					{
						// Wildcard at the end, e.g. file* will match file, files and filed
						bMultiCase = true;
						tabSearchMode = TAB_SEARCHMODE.TAB_SEARCHMODE_SUBSTRING_FIRST;
						sTerm = sTerm.Substring( 0, sTerm.Length-1 );
					}
					else if( iWildcardMark == 0 )
					{
						// Wildcard at the beginning
						bMultiCase = true;
						if( tabSearchMode == TAB_SEARCHMODE.TAB_SEARCHMODE_SUBSTRING_FIRST )
						{
							tabSearchMode = TAB_SEARCHMODE.TAB_SEARCHMODE_SUBSTRING;
						}
						else
						{
							tabSearchMode = TAB_SEARCHMODE.TAB_SEARCHMODE_SUBSTRING_LAST;
						}
						sTerm = sTerm.Substring( 1, sTerm.Length-1 );
					}
					else
					{
						// File *.txt will match File1.txt and file2.txt
						sBegin = sTerm.Substring( 0, iWildcardMark );
						sEnd = sTerm.Substring( iWildcardMark+1, sTerm.Length-(iWildcardMark+1) );

						if( sBegin.Length > 0 && sEnd.Length > 0 )
						{
							bIsWildcard = true;
						}
					}
				}
				// else there is no wildcard, it is a normal search
			}
			
			if( !bIsWildcard )
			{
				// Normal search
				if( bMultiCase )
				{
					iRow = FindValueInColumn( iTermColumn, sTerm, tabSearchMode );
				}
				else
				{
					iRow = FindValueInColumn( iTermColumn, sTerm, TAB_SEARCHMODE.TAB_SEARCHMODE_NOCASE );
				}
			}
			else
			{
				// Find row where we have to start
				iRow = FindValueInColumn2( iTermColumn, sBegin, sEnd, bMultiCase );
			}

			if( iRow == -1 )
			{
				// Try again ignoring the case
				iRow = FindValueInColumn( iTermColumn, sTerm, TAB_SEARCHMODE.TAB_SEARCHMODE_NOCASE );
			}

			// Handle multiple results. Repeat until no more results are found or the maximum is reached
			while( iRow != -1 )
			{
				if( m_iMaxResults > 0 && ilResult.Count >= m_iMaxResults )
				{
					// Maximum amount of results reached
					break;
				}

				// Attach row to result
				iFound = iRow+1; // Results are counted from 1

				// Handling for matches where sValue was found in explanation column
				if( iTermColumn == ciColumnExplanation )
				{
					iFound *= -1;
				}

				// I want only unique values
				if( ! ilResult.Contains( iFound ) )
				{
					ilResult.Add( iFound );
				}

				// Search again
				iRow = iRow+1;
				if( !bIsWildcard )
				{
					if( bMultiCase )
					{
						iRow = FindNextValueInColumn( iTermColumn, iRow, sTerm, tabSearchMode );
					}
					else
					{
						iRow = FindNextValueInColumn( iTermColumn, iRow, sTerm, TAB_SEARCHMODE.TAB_SEARCHMODE_NOCASE );
					}
				}
				else
				{
					iRow = FindNextValueInColumn2( iTermColumn, iRow, sBegin, sEnd, bMultiCase );
				}
			}

			return iFound != 0;
		}

		private string BuildSearchResultString( List<int> ilFoundRows, bool bAddDate, bool bAddCategory )
		{
			// Builds the search result string depending on the wanted value of bAddDate and bAddCategory and to the ilFoundRows
			string					sValue, sExplanation;
			StringBuilder			sbResult = new StringBuilder();
			int						iRow;
			string					sDate;
			string					sCategory;
			string					sOutput;

			for( int i = 0; i < ilFoundRows.Count; i++ )
			{
				iRow = Math.Abs( ilFoundRows[ i ] )-1;
				if( ilFoundRows[ i ] > 0 )
				{
					sValue = GetValue( ciColumnTerm, iRow );
					sExplanation = GetValue( ciColumnExplanation, iRow );
				}
				else
				{
					// Negative result means it was found in the explanation column
					sValue = GetValue( ciColumnExplanation, iRow );
					sExplanation = GetValue( ciColumnTerm, iRow );
				}
				sDate = GetValue( ciColumnDate, iRow );
				sCategory = GetValue( ciColumnCategory, iRow );

				sOutput = csOutputTermStart+sValue+csOutputTermEnd+csLineFeed+sExplanation;
				if( bAddDate && sDate != "" )
				{
					sOutput += csLineFeed+sDate;
				}
				
				if( bAddCategory && sCategory != "" )
				{
					sOutput += csLineFeed+sCategory;
				}

				// Only add line feed when there is another result found
				if( i < ilFoundRows.Count-1 )
				{
					sOutput += csOutputLineBreak;
				}

				sbResult.Append( sOutput );
			}
			return sbResult.ToString();
		}

		// Undo buffer for clean undo operations
		public bool FillUndoBuffer( UndoType tType, int iRow )
		{
			// Fills the undo buffer from the given row with the original values

			// Only fill when not empty
			if( iRow < 0 || iRow >= GetRows() )
			{
				return false;
			}

			//set the new values
			m_tUndoBuffer.SetValue( ciColumnTerm, 0, GetTerm( iRow ) );
			m_tUndoBuffer.SetValue( ciColumnExplanation, 0, GetExplanation( iRow ) );
			m_tUndoBuffer.SetValue( ciColumnDate, 0, GetDate( iRow ) );
			m_tUndoBuffer.SetValue( ciColumnCategory, 0, GetCategory( iRow ) );
			m_tUndoBuffer.SetValue( ciColumnUndoAction, 0, (int)tType );
			m_tUndoBuffer.SetValue( ciColumnUndoRow, 0, iRow );
			return true;
		}

		public bool DoUndo()
		{
			// Sets the old values stored in the undo buffer to the table

			// Do nothing when empty
			if( m_tUndoBuffer.GetValue( ciColumnTerm, 0 ) == "" )
			{
				return false;
			}

			// Get line
			int iRow = m_tUndoBuffer.GetValueAsInt( ciColumnUndoRow, 0 );
			if( iRow < 0 || iRow > GetRows() )
			{
				// Error
				return false;
			}

			// Operate accoring to action
			switch( (UndoType)m_tUndoBuffer.GetValueAsInt( ciColumnUndoAction, 0 ) )
			{
				case UndoType.Added:
				{
					// Undo an add operations = deleted the row
					DeleteRow( iRow );
					break;
				}

				case UndoType.Deleted:
				{
					// Insert the row again
					InsertRow( iRow );
					SetValue( ciColumnTerm, iRow, m_tUndoBuffer.GetValue( ciColumnTerm, 0 ) );
					SetValue( ciColumnExplanation, iRow, m_tUndoBuffer.GetValue( ciColumnExplanation, 0 ) );
					SetValue( ciColumnDate, iRow, m_tUndoBuffer.GetValue( ciColumnDate, 0 ) );
					SetValue( ciColumnCategory, iRow, m_tUndoBuffer.GetValue( ciColumnCategory, 0 ) );
					break;
				}

				default:
				{
					// Default stuff, e.g. modified
					SetValue( ciColumnTerm, iRow, m_tUndoBuffer.GetValue( ciColumnTerm, 0 ) );
					SetValue( ciColumnExplanation, iRow, m_tUndoBuffer.GetValue( ciColumnExplanation, 0 ) );
					SetValue( ciColumnDate, iRow, m_tUndoBuffer.GetValue( ciColumnDate, 0 ) );
					SetValue( ciColumnCategory, iRow, m_tUndoBuffer.GetValue( ciColumnCategory, 0 ) );
					break;
				}
			}

			// A step is undone once only
			ClearUndoBuffer();
			return true;
		}

		private void ClearUndoBuffer()
		{
			// Clears the undo buffer
			for( int i = 0; i < ciColumnUndoRow+1; i++ )
			{
				m_tUndoBuffer.SetValue( i, 0, "" );
			}
		}
	}
}
