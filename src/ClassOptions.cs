// $Id: ClassOptions.cs $

using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Dictionary
{
	/// <summary>
	/// LoadIniFile reads and SaveIniFile writes the fields under the same key names, and a field
	/// keeps its constructor default when its key is missing or cannot be parsed.
	/// </summary>
	public class ClassOptions
	{
		// The one options object of the program: every form gets it, the settings file fills it.

		public const string		DICTIONARY_TITLE = "Dictionary";
		public const string		DICTIONARY_VERSION = "1.0";
		public const string		DICTIONARY_VERSION_CHECK_WEBLINK = "http://www.dornenia.example/";
		/// <summary>
		/// The constant is composed at compile time, so it reads "update?version=1.0" and follows
		/// DICTIONARY_VERSION.
		/// </summary>
		public const string		DICTIONARY_VERSION_CHECK = "update?version=" + DICTIONARY_VERSION;
		public const string		DICTIONARY_FILE = "Dictionary.ini";
		public const string		DICTIONARY_LICENSE_FILE = "license.txt";
		public const string		DICTIONARY_README_FILE = "readme.txt";
		public const string		DICTIONARY_EXTENSION = ".adc";
		public const string		DICTIONARY_EXTENSION_CSV = ".csv";
		public const string		DICTIONARY_DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
		/// <summary>
		/// Used as a DateTime format string: an underscore, eight date digits, an underscore and
		/// six time digits, so names built with it sort by time.
		/// </summary>
		public const string		DICTIONARY_DATETIME_BACKUP = "_yyyyMMdd_HHmmss";
		// Shown as a link by the rich text box; the term follows it, e.g. http://entry/house
		public const string		DICTIONARY_INTERNAL_LINK = "http://entry/";
		/// <summary>
		/// Sets both the length of m_saRecentFiles and the keys RecentFile0 to RecentFile9 that are
		/// read and written in the settings file.
		/// </summary>
		public const int		DICTIONARY_MAX_RECENT = 10;
		public const string		LANGUAGE_FILE = "languages.ini";
		public const string		LANGUAGE_NAME = "LanguageName";
		public const string		LANGUAGE_FILENAME = "LanguageFile";
		public const string		LANGUAGE_DEFAULT = "LanguageDefault";

		// Paths
		public string			m_sHomeBase;
		public string			m_sAppDir;
		public string			m_sIniFile;
		public string			m_sLicenseFile;
		public string			m_sReadMeFile;
		public string			m_sLanguagesFile;
		public string			m_sLanguageFile;
		public string			m_sLanguageName;
		public string			m_sStartupDictionary;
		/// <summary>
		/// Environment.GetCommandLineArgs puts the program path at index 0, so the real arguments
		/// start at index 1.
		/// </summary>
		public string[]			m_saArgs;
		public string[]			m_saRecentFiles;

		// General
		public string			m_sCharset;
		/// <summary>
		/// Only the encoding of the settings file itself; unlike m_sCharset it is not read from
		/// that file, so decoding the file does not depend on its content.
		/// </summary>
		public string			m_sCharsetInternal;
		public string			m_sCSVSeparator;
		public string			m_sCategoryPresets;
		public bool				m_bCategoriesFromDictionary;
		public string			m_sPresetTerm;
		public string			m_sPresetExplanation;
		public bool				m_bNoIniLanguageName;

		// Search
		public int				m_iMaxSearchResults;
		public string			m_sSearchWildcard;
		public bool				m_bNoSubstringSearch;
		public bool				m_bNoViceVersaSearch;
		public bool				m_bUpdateIndexOnSearch;
		public bool				m_bUpdateIndexFirstRowFound;
		public bool				m_bShowDateCategoryInSearchResult;

		// Entries and clipboard
		public bool				m_bUniqueTerms;
		public bool				m_bUniqueTermsAppend;
		public string			m_sUniqueTermAppendText;
		public bool				m_bUniqueTermsDeleteAll;
		public bool				m_bClearAfterAdding;
		public bool				m_bClipboardWatch;
		public bool				m_bClipboardCollect;
		public string			m_sClipboardCollectExplanation;
		public int				m_iClipboardMinTermLength;
		public int				m_iClipboardTimerInterval;
		public bool				m_bClipboardShowWindowOnWatch;

		// View and window
		public bool				m_bShowTabfolders;
		public bool				m_bShowButtons;
		public bool				m_bShowTrayIcon;
		public bool				m_bShowDate;
		public bool				m_bShowCategory;
		public bool				m_bAllowMultipleWindows;
		public bool				m_bOneInstance;
		public bool				m_bAlwaysOnTop;
		public bool				m_bDeactivateRecent;

		// Fonts and colours
		public bool				m_bUseBuildInFont;
		public bool				m_bUseFontSettings;
		public string			m_sFontName;
		public float			m_fFontSize;
		public string			m_sEditorFontName;
		public float			m_fEditorFontSize;
		public Font				m_tFont;
		public Font				m_tEditorFont;
		public ClassFormColors	m_tFormColors;

		// Window positions
		public ClassWindowPos	m_tWindowPos;
		public ClassWindowPos	m_tOverviewDataPos;
		public ClassWindowPos	m_tTrainingOptionsPos;
		public ClassWindowPos	m_tTranslatorPos;

		/// <summary>
		/// Static, so all instances share one measured DPI; 0 means it has not been measured yet.
		/// </summary>
		private static float	m_fDPI = 0;

		public ClassOptions()
		{
			m_sHomeBase = "";
			m_sAppDir = "";
			m_sIniFile = "";
			m_sLicenseFile = "";
			m_sReadMeFile = "";
			m_sLanguagesFile = "";
			m_sLanguageFile = "";
			m_sLanguageName = "";
			m_sStartupDictionary = "";
			m_saArgs = Environment.GetCommandLineArgs();
			m_saRecentFiles = new string[DICTIONARY_MAX_RECENT];
			for( int i = 0; i < DICTIONARY_MAX_RECENT; i++ )
			{
				m_saRecentFiles[i] = "";
			}

			m_sCharset = "utf-8";
			m_sCharsetInternal = "utf-8";
			m_sCSVSeparator = ";";
			m_sCategoryPresets = "";
			m_bCategoriesFromDictionary = true;
			m_sPresetTerm = "";
			m_sPresetExplanation = "";
			m_bNoIniLanguageName = false;

			m_iMaxSearchResults = 50;
			m_sSearchWildcard = "*";
			m_bNoSubstringSearch = false;
			m_bNoViceVersaSearch = false;
			m_bUpdateIndexOnSearch = true;
			m_bUpdateIndexFirstRowFound = true;
			m_bShowDateCategoryInSearchResult = false;

			m_bUniqueTerms = false;
			m_bUniqueTermsAppend = false;
			m_sUniqueTermAppendText = "; ";
			m_bUniqueTermsDeleteAll = false;
			m_bClearAfterAdding = true;
			m_bClipboardWatch = false;
			m_bClipboardCollect = false;
			m_sClipboardCollectExplanation = "?";
			m_iClipboardMinTermLength = 2;
			m_iClipboardTimerInterval = 500;
			m_bClipboardShowWindowOnWatch = true;

			m_bShowTabfolders = true;
			m_bShowButtons = true;
			m_bShowTrayIcon = false;
			m_bShowDate = false;
			m_bShowCategory = false;
			m_bAllowMultipleWindows = true;
			m_bOneInstance = false;
			m_bAlwaysOnTop = false;
			m_bDeactivateRecent = false;

			m_bUseBuildInFont = true;
			m_bUseFontSettings = false;
			m_sFontName = "";
			m_fFontSize = 9F;
			m_sEditorFontName = "";
			m_fEditorFontSize = 9F;
			m_tFont = new Font( "Microsoft Sans Serif", 9F );
			// Both fields refer to the same Font object until one of them is replaced.
			m_tEditorFont = m_tFont;
			m_tFormColors = new ClassFormColors();

			m_tWindowPos = new ClassWindowPos();
			m_tOverviewDataPos = new ClassWindowPos();
			m_tTrainingOptionsPos = new ClassWindowPos();
			m_tTranslatorPos = new ClassWindowPos();
		}

		public void InitHomeFolders( bool bCreate )
		{
			// The program folder holds the language files, license and readme; the settings
			// folder is the user's own
			m_sHomeBase = AddPathSeparator( Path.GetDirectoryName( typeof( ClassOptions ).Assembly.Location ) );
			// Both paths get a trailing separator, so a file name can be appended directly.
			m_sAppDir = AddPathSeparator( Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ), DICTIONARY_TITLE ) );
			if( bCreate )
			{
				try
				{
					// A failure is swallowed, and InitHomeFolders gives no sign of it.
					Directory.CreateDirectory( m_sAppDir );
				}
				catch( Exception ) { }
			}
		}

		// Settings file
		public bool LoadIniFile( string sFileName )
		{
			// Keys match without regard to case, so "fontsize" in the file still fills
			// m_fFontSize.
			ClassInit tIni = new ClassInit( false, m_sCharsetInternal );

			// On a missing or unreadable file nothing below runs, and every field keeps its value.
			if( !tIni.LoadFromFile( sFileName, true ) )
			{
				return false;
			}

			// Each key is read with the current value as its default, so a key absent from the
			// file leaves its field unchanged.
			m_sLanguageFile = tIni.EntryGetString( "LanguageFile", m_sLanguageFile );
			m_sLanguageName = tIni.EntryGetString( "LanguageName", m_sLanguageName );
			m_bNoIniLanguageName = ReadBool( tIni, "NoIniLanguageName", m_bNoIniLanguageName );
			m_sStartupDictionary = tIni.EntryGetString( "StartupDictionary", m_sStartupDictionary );
			for( int i = 0; i < DICTIONARY_MAX_RECENT; i++ )
			{
				// Unlike the other keys, a missing RecentFile entry clears its slot to "" instead
				// of keeping the old name.
				m_saRecentFiles[i] = tIni.EntryGetString( "RecentFile" + i.ToString(), "" );
			}

			// m_sCharset is read here, but this file itself was decoded with m_sCharsetInternal.
			m_sCharset = tIni.EntryGetString( "Charset", m_sCharset );
			m_sCSVSeparator = tIni.EntryGetString( "CSVSeparator", m_sCSVSeparator );
			m_sCategoryPresets = tIni.EntryGetString( "CategoryPresets", m_sCategoryPresets );
			m_bCategoriesFromDictionary = ReadBool( tIni, "CategoriesFromDictionary", m_bCategoriesFromDictionary );
			m_sPresetTerm = tIni.EntryGetString( "PresetTerm", m_sPresetTerm );
			m_sPresetExplanation = tIni.EntryGetString( "PresetExplanation", m_sPresetExplanation );

			m_iMaxSearchResults = ReadInt( tIni, "MaxSearchResults", m_iMaxSearchResults );
			m_sSearchWildcard = tIni.EntryGetString( "SearchWildcard", m_sSearchWildcard );
			m_bNoSubstringSearch = ReadBool( tIni, "NoSubstringSearch", m_bNoSubstringSearch );
			m_bNoViceVersaSearch = ReadBool( tIni, "NoViceVersaSearch", m_bNoViceVersaSearch );
			m_bUpdateIndexOnSearch = ReadBool( tIni, "UpdateIndexOnSearch", m_bUpdateIndexOnSearch );
			m_bUpdateIndexFirstRowFound = ReadBool( tIni, "UpdateIndexFirstRowFound", m_bUpdateIndexFirstRowFound );
			m_bShowDateCategoryInSearchResult = ReadBool( tIni, "ShowDateCategoryInSearchResult", m_bShowDateCategoryInSearchResult );

			m_bUniqueTerms = ReadBool( tIni, "UniqueTerms", m_bUniqueTerms );
			m_bUniqueTermsAppend = ReadBool( tIni, "UniqueTermsAppend", m_bUniqueTermsAppend );
			m_sUniqueTermAppendText = tIni.EntryGetString( "UniqueTermAppendText", m_sUniqueTermAppendText );
			m_bUniqueTermsDeleteAll = ReadBool( tIni, "UniqueTermsDeleteAll", m_bUniqueTermsDeleteAll );
			m_bClearAfterAdding = ReadBool( tIni, "ClearAfterAdding", m_bClearAfterAdding );
			m_bClipboardWatch = ReadBool( tIni, "ClipboardWatch", m_bClipboardWatch );
			m_bClipboardCollect = ReadBool( tIni, "ClipboardCollect", m_bClipboardCollect );
			m_sClipboardCollectExplanation = tIni.EntryGetString( "ClipboardCollectExplanation", m_sClipboardCollectExplanation );
			m_iClipboardMinTermLength = ReadInt( tIni, "ClipboardMinTermLength", m_iClipboardMinTermLength );
			m_iClipboardTimerInterval = ReadInt( tIni, "ClipboardTimerInterval", m_iClipboardTimerInterval );
			m_bClipboardShowWindowOnWatch = ReadBool( tIni, "ClipboardShowWindowOnWatch", m_bClipboardShowWindowOnWatch );

			m_bShowTabfolders = ReadBool( tIni, "ShowTabfolders", m_bShowTabfolders );
			m_bShowButtons = ReadBool( tIni, "ShowButtons", m_bShowButtons );
			m_bShowTrayIcon = ReadBool( tIni, "ShowTrayIcon", m_bShowTrayIcon );
			m_bShowDate = ReadBool( tIni, "ShowDate", m_bShowDate );
			m_bShowCategory = ReadBool( tIni, "ShowCategory", m_bShowCategory );
			m_bAllowMultipleWindows = ReadBool( tIni, "AllowMultipleWindows", m_bAllowMultipleWindows );
			m_bOneInstance = ReadBool( tIni, "OneInstance", m_bOneInstance );
			m_bAlwaysOnTop = ReadBool( tIni, "AlwaysOnTop", m_bAlwaysOnTop );
			m_bDeactivateRecent = ReadBool( tIni, "DeactivateRecent", m_bDeactivateRecent );

			m_bUseBuildInFont = ReadBool( tIni, "UseBuildInFont", m_bUseBuildInFont );
			m_bUseFontSettings = ReadBool( tIni, "UseFontSettings", m_bUseFontSettings );
			m_sFontName = tIni.EntryGetString( "FontName", m_sFontName );
			// Parsed with the invariant culture to match SaveIniFile, so "9.5" reads back the same
			// under a locale with a decimal comma.
			m_fFontSize = ReadFloat( tIni, "FontSize", m_fFontSize );
			m_sEditorFontName = tIni.EntryGetString( "EditorFontName", m_sEditorFontName );
			m_fEditorFontSize = ReadFloat( tIni, "EditorFontSize", m_fEditorFontSize );
			// The colour set and the window position objects read their own entries from this same
			// table.
			m_tFormColors.Load( tIni );

			m_tWindowPos.Load( tIni, "WindowPos" );
			m_tOverviewDataPos.Load( tIni, "OverviewDataPos" );
			m_tTrainingOptionsPos.Load( tIni, "TrainingOptionsPos" );
			m_tTranslatorPos.Load( tIni, "TranslatorPos" );
			return true;
		}

		/// <summary>
		/// Writes every field into a fresh table, in the order and under the keys LoadIniFile
		/// reads, then writes the file once. The result is false only when that write fails.
		/// </summary>
		public bool SaveIniFile( string sFileName )
		{
			ClassInit tIni = new ClassInit( false, m_sCharsetInternal );

			tIni.EntryAddString( "LanguageFile", m_sLanguageFile );
			tIni.EntryAddString( "LanguageName", m_sLanguageName );
			// bool.ToString gives "True" or "False", which Boolean.TryParse in ReadBool accepts
			// back.
			tIni.EntryAddString( "NoIniLanguageName", m_bNoIniLanguageName.ToString() );
			tIni.EntryAddString( "StartupDictionary", m_sStartupDictionary );
			for( int i = 0; i < DICTIONARY_MAX_RECENT; i++ )
			{
				tIni.EntryAddString( "RecentFile" + i.ToString(), m_saRecentFiles[i] );
			}

			tIni.EntryAddString( "Charset", m_sCharset );
			tIni.EntryAddString( "CSVSeparator", m_sCSVSeparator );
			tIni.EntryAddString( "CategoryPresets", m_sCategoryPresets );
			tIni.EntryAddString( "CategoriesFromDictionary", m_bCategoriesFromDictionary.ToString() );
			tIni.EntryAddString( "PresetTerm", m_sPresetTerm );
			tIni.EntryAddString( "PresetExplanation", m_sPresetExplanation );

			tIni.EntryAddString( "MaxSearchResults", m_iMaxSearchResults.ToString() );
			tIni.EntryAddString( "SearchWildcard", m_sSearchWildcard );
			tIni.EntryAddString( "NoSubstringSearch", m_bNoSubstringSearch.ToString() );
			tIni.EntryAddString( "NoViceVersaSearch", m_bNoViceVersaSearch.ToString() );
			tIni.EntryAddString( "UpdateIndexOnSearch", m_bUpdateIndexOnSearch.ToString() );
			tIni.EntryAddString( "UpdateIndexFirstRowFound", m_bUpdateIndexFirstRowFound.ToString() );
			tIni.EntryAddString( "ShowDateCategoryInSearchResult", m_bShowDateCategoryInSearchResult.ToString() );

			tIni.EntryAddString( "UniqueTerms", m_bUniqueTerms.ToString() );
			tIni.EntryAddString( "UniqueTermsAppend", m_bUniqueTermsAppend.ToString() );
			tIni.EntryAddString( "UniqueTermAppendText", m_sUniqueTermAppendText );
			tIni.EntryAddString( "UniqueTermsDeleteAll", m_bUniqueTermsDeleteAll.ToString() );
			tIni.EntryAddString( "ClearAfterAdding", m_bClearAfterAdding.ToString() );
			tIni.EntryAddString( "ClipboardWatch", m_bClipboardWatch.ToString() );
			tIni.EntryAddString( "ClipboardCollect", m_bClipboardCollect.ToString() );
			tIni.EntryAddString( "ClipboardCollectExplanation", m_sClipboardCollectExplanation );
			tIni.EntryAddString( "ClipboardMinTermLength", m_iClipboardMinTermLength.ToString() );
			tIni.EntryAddString( "ClipboardTimerInterval", m_iClipboardTimerInterval.ToString() );
			tIni.EntryAddString( "ClipboardShowWindowOnWatch", m_bClipboardShowWindowOnWatch.ToString() );

			tIni.EntryAddString( "ShowTabfolders", m_bShowTabfolders.ToString() );
			tIni.EntryAddString( "ShowButtons", m_bShowButtons.ToString() );
			tIni.EntryAddString( "ShowTrayIcon", m_bShowTrayIcon.ToString() );
			tIni.EntryAddString( "ShowDate", m_bShowDate.ToString() );
			tIni.EntryAddString( "ShowCategory", m_bShowCategory.ToString() );
			tIni.EntryAddString( "AllowMultipleWindows", m_bAllowMultipleWindows.ToString() );
			tIni.EntryAddString( "OneInstance", m_bOneInstance.ToString() );
			tIni.EntryAddString( "AlwaysOnTop", m_bAlwaysOnTop.ToString() );
			tIni.EntryAddString( "DeactivateRecent", m_bDeactivateRecent.ToString() );

			tIni.EntryAddString( "UseBuildInFont", m_bUseBuildInFont.ToString() );
			tIni.EntryAddString( "UseFontSettings", m_bUseFontSettings.ToString() );
			tIni.EntryAddString( "FontName", m_sFontName );
			// The invariant culture keeps a point as the decimal separator, e.g. 9.5 stays "9.5"
			// rather than "9,5".
			tIni.EntryAddString( "FontSize", m_fFontSize.ToString( CultureInfo.InvariantCulture ) );
			tIni.EntryAddString( "EditorFontName", m_sEditorFontName );
			tIni.EntryAddString( "EditorFontSize", m_fEditorFontSize.ToString( CultureInfo.InvariantCulture ) );
			m_tFormColors.Save( tIni );

			m_tWindowPos.Save( tIni, "WindowPos" );
			m_tOverviewDataPos.Save( tIni, "OverviewDataPos" );
			m_tTrainingOptionsPos.Save( tIni, "TrainingOptionsPos" );
			m_tTranslatorPos.Save( tIni, "TranslatorPos" );

			return tIni.SaveToFile( sFileName );
		}

		/// <summary>
		/// Boolean.TryParse ignores case and surrounding spaces. A missing key yields "", which
		/// fails to parse, so the default is returned.
		/// </summary>
		public static bool ReadBool( ClassInit tIni, string sKey, bool bDefault )
		{
			bool bValue;
			return Boolean.TryParse( tIni.EntryGetString( sKey, "" ), out bValue ) ? bValue : bDefault;
		}

		/// <summary>
		/// E.g. "50" gives 50, while "", "abc" or a number beyond the int range return the default.
		/// </summary>
		public static int ReadInt( ClassInit tIni, string sKey, int iDefault )
		{
			int iValue;
			return Int32.TryParse( tIni.EntryGetString( sKey, "" ), out iValue ) ? iValue : iDefault;
		}

		private static float ReadFloat( ClassInit tIni, string sKey, float fDefault )
		{
			float fValue;
			return Single.TryParse( tIni.EntryGetString( sKey, "" ), NumberStyles.Float, CultureInfo.InvariantCulture, out fValue ) ? fValue : fDefault;
		}

		// Helpers
		public int CalcDPIValue( int iValue )
		{
			// Scales a layout value by the screen's DPI / 96
			if( m_fDPI <= 0 )
			{
				// The DPI is measured once through a Graphics for the whole screen and cached in
				// the static field.
				try
				{
					using( Graphics tGraphics = Graphics.FromHwnd( IntPtr.Zero ) )
					{
						m_fDPI = tGraphics.DpiX;
					}
				}
				catch( Exception )
				{
					// Without a measurement 96 is assumed, so values pass through unscaled.
					m_fDPI = 96;
				}
			}
			// E.g. at 144 DPI, 10 becomes 15; at 120 DPI, 10 gives 12.5, which Math.Round rounds
			// to the even 12.
			return (int)Math.Round( iValue * m_fDPI / 96 );
		}

		/// <summary>
		/// A null or empty name, a size of zero or less, or a name the Font constructor rejects all
		/// return tFallback, so the caller receives either a new font or the fallback.
		/// </summary>
		public Font CreateFont( string sName, float fSize, Font tFallback )
		{
			if( sName == null || sName == "" || fSize <= 0 )
			{
				return tFallback;
			}
			try
			{
				return new Font( sName, fSize );
			}
			catch( Exception )
			{
				return tFallback;
			}
		}

		public string[] GetArrayFromString( string sText, string sSeparator )
		{
			// The non-empty parts of the text
			if( sText == null )
			{
				return new string[0];
			}
			// Empty parts are dropped, e.g. "a;;b;" split at ";" gives {"a", "b"}.
			return sText.Split( new string[] { sSeparator }, StringSplitOptions.RemoveEmptyEntries );
		}

		/// <summary>
		/// Null becomes "". A path ending in the system separator or in "/" is returned as is;
		/// otherwise one system separator is added, e.g. "/home/x" becomes "/home/x/" on Unix.
		/// </summary>
		public string AddPathSeparator( string sPath )
		{
			if( sPath == null )
			{
				return "";
			}
			if( !sPath.EndsWith( Path.DirectorySeparatorChar.ToString() ) && !sPath.EndsWith( "/" ) )
			{
				sPath += Path.DirectorySeparatorChar;
			}
			return sPath;
		}

		/// <summary>
		/// The extension is lowered first, so "WORDS.ADC" counts as a dictionary file, while ".csv"
		/// does not.
		/// </summary>
		public bool IsDictionaryFile( string sFileName )
		{
			return Path.GetExtension( sFileName ).ToLower() == DICTIONARY_EXTENSION;
		}

		/// <summary>
		/// Both the Unix and the MacOSX platform IDs count as non-Windows.
		/// </summary>
		public bool IsNonWindowsSystem()
		{
			return Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX;
		}

		public void StartProcess( string sTarget )
		{
			// Opens a file, folder or address with the system's opener
			try
			{
				// On those systems xdg-open is started with the target in quotes, so a path with
				// spaces stays one argument. Elsewhere Process.Start hands the target to the shell
				// directly. Failures, such as a missing opener, are ignored.
				if( IsNonWindowsSystem() )
				{
					Process.Start( "xdg-open", "\"" + sTarget + "\"" );
				}
				else
				{
					Process.Start( sTarget );
				}
			}
			catch( Exception ) { }
		}

		// Rich edit helpers
		public void RichEditSetText( ref RichTextBox tEdit, string sText, Font tFont )
		{
			// The font is applied after the text is set and to the whole selection, so it covers
			// all the new text. The caret then goes to the start with nothing selected.
			tEdit.Text = sText;
			tEdit.SelectAll();
			tEdit.SelectionFont = tFont;
			tEdit.Select( 0, 0 );
		}

		/// <summary>
		/// Normalising to \n first keeps an existing \r\n from becoming \r\r\n, e.g. "a\r\nb\nc"
		/// becomes "a\r\nb\r\nc".
		/// </summary>
		public string RichEditCorrectLineFeed( string sText )
		{
			// The box holds \n, the dictionary \r\n
			return sText.Replace( "\r\n", "\n" ).Replace( "\n", "\r\n" );
		}

		public void RichEditCopy( ref RichTextBox tEdit )
		{
			// Clipboard.SetText throws on an empty string, so an empty selection leaves the
			// clipboard unchanged.
			if( tEdit.SelectedText != "" )
			{
				Clipboard.SetText( tEdit.SelectedText );
			}
		}

		/// <summary>
		/// The selection is copied even from a read-only box, but it is removed only from an
		/// editable one.
		/// </summary>
		public void RichEditCut( ref RichTextBox tEdit )
		{
			RichEditCopy( ref tEdit );
			if( !tEdit.ReadOnly )
			{
				tEdit.SelectedText = "";
			}
		}

		public void RichEditPaste( ref RichTextBox tEdit )
		{
			// The pasted text replaces the current selection, or goes in at the caret when nothing
			// is selected.
			if( Clipboard.ContainsText() && !tEdit.ReadOnly )
			{
				tEdit.SelectedText = Clipboard.GetText();
			}
		}
	}
}
