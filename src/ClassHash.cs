// $Id: ClassHash.cs $

using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Dictionary
{
	public class ClassHash
	{
		// Hash values of files, as hex strings

		public enum HASH_TYPE { HTP_MD5, HTP_SHA1, HTP_SHA2_256, HTP_SHA2_384, HTP_SHA2_512 };

		/// <summary>
		/// Gives the digest as lowercase hex, two characters a byte, e.g. 64 characters for
		/// SHA-256. Any error, such as a missing or locked file, yields "".
		/// </summary>
		public string GetHashStringFromFile( string sFileName, HASH_TYPE tType )
		{
			StringBuilder sbHash = new StringBuilder();

			try
			{
				using( HashAlgorithm tAlgorithm = CreateAlgorithm( tType ) )
				using( FileStream tStream = File.OpenRead( sFileName ) )
				{
					// ComputeHash reads the stream to its end.
					foreach( byte b in tAlgorithm.ComputeHash( tStream ) )
					{
						sbHash.Append( b.ToString( "x2" ) );
					}
				}
			}
			catch( Exception )
			{
				return "";
			}
			return sbHash.ToString();
		}

		/// <summary>
		/// HTP_MD5 and any value outside the enum both fall to the default, MD5.
		/// </summary>
		private static HashAlgorithm CreateAlgorithm( HASH_TYPE tType )
		{
			switch( tType )
			{
				case HASH_TYPE.HTP_SHA1: return SHA1.Create();
				case HASH_TYPE.HTP_SHA2_256: return SHA256.Create();
				case HASH_TYPE.HTP_SHA2_384: return SHA384.Create();
				case HASH_TYPE.HTP_SHA2_512: return SHA512.Create();
				default: return MD5.Create();
			}
		}
	}
}
