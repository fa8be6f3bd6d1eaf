/*
 * Builds static lookup tables that map SQL words and the quote character to integer token ids.
 * QuoteTokens holds the double quote, and KeywordTokens maps upper-case SQLite words to ids. The
 * named constants 3001 to 3012 mark the specially handled keywords, and all other words get
 * sequential ids from 1 to 77. The static constructor fills every table once. The fields are
 * public and static, so all callers share one copy of each table.
 */
namespace Devart.Data.SQLite
{
	internal class SqlKeywords
	{
		/// <summary>
		/// Token ids of keywords the dialect handles specially.
		/// </summary>
		public const int BeginToken = 3001;
		/// <summary>
		/// Each constant is also the value registered for its word in KeywordTokens, so changing a
		/// number here changes the lookup result as well.
		/// </summary>
		public const int TriggerToken = 3002;
		public const int CascadeToken = 3003;
		public const int ConstraintToken = 3004;
		public const int ForeignToken = 3005;
		public const int KeyToken = 3006;
		public const int ReferencesToken = 3007;
		public const int OffsetToken = 3008;
		public const int ForToken = 3009;
		public const int LimitToken = 3010;
		public const int IntersectToken = 3011;
		public const int ExceptToken = 3012;
		/// <summary>
		/// Holds a single entry, keyed by the double-quote character as a string.
		/// </summary>
		public static System.Collections.Hashtable QuoteTokens;
		/// <summary>
		/// Keys are written in upper case; lookups use the comparer passed to the Hashtable
		/// constructor.
		/// </summary>
		public static System.Collections.Hashtable KeywordTokens;
		/// <summary>
		/// QuoteChars and QuoteTrimChars each hold only the double quote, but they are separate
		/// arrays, so writing into one leaves the other unchanged.
		/// </summary>
		public static char[] QuoteChars;
		public static char[] QuoteTrimChars;
		/// <summary>
		/// Runs once, before any static member is first used, and creates the tables before filling
		/// them.
		/// </summary>
		static SqlKeywords()
		{
			SqlKeywords.QuoteTokens = new System.Collections.Hashtable(Devart.Common.Comparers.Ordinal);
			SqlKeywords.KeywordTokens = new System.Collections.Hashtable(Devart.Common.Comparers.IgnoreCase);
			SqlKeywords.QuoteChars = new char[]{'"'};
			SqlKeywords.QuoteTrimChars = new char[]{'"'};
			SqlKeywords.QuoteTokens.Add("\"", 10002);
			// Hashtable.Add throws ArgumentException on a duplicate key. Adding a word that is
			// already present would make this constructor fail, and the type would then throw
			// TypeInitializationException on every use.
			SqlKeywords.KeywordTokens.Add("BEGIN", SqlKeywords.BeginToken);
			SqlKeywords.KeywordTokens.Add("TRIGGER", SqlKeywords.TriggerToken);
			SqlKeywords.KeywordTokens.Add("CASCADE", SqlKeywords.CascadeToken);
			SqlKeywords.KeywordTokens.Add("CONSTRAINT", SqlKeywords.ConstraintToken);
			SqlKeywords.KeywordTokens.Add("FOREIGN", SqlKeywords.ForeignToken);
			SqlKeywords.KeywordTokens.Add("KEY", SqlKeywords.KeyToken);
			SqlKeywords.KeywordTokens.Add("REFERENCES", SqlKeywords.ReferencesToken);
			SqlKeywords.KeywordTokens.Add("OFFSET", SqlKeywords.OffsetToken);
			SqlKeywords.KeywordTokens.Add("FOR", SqlKeywords.ForToken);
			SqlKeywords.KeywordTokens.Add("LIMIT", SqlKeywords.LimitToken);
			SqlKeywords.KeywordTokens.Add("INTERSECT", SqlKeywords.IntersectToken);
			SqlKeywords.KeywordTokens.Add("EXCEPT", SqlKeywords.ExceptToken);
			// Words outside the special set get ids 1 to 77 in sequence, well below the 3001 to
			// 3012 range, so ids from the two groups never collide.
			SqlKeywords.KeywordTokens.Add("_ROWID_", 1);
			SqlKeywords.KeywordTokens.Add("MAIN", 2);
			SqlKeywords.KeywordTokens.Add("OID", 3);
			SqlKeywords.KeywordTokens.Add("ROWID", 4);
			SqlKeywords.KeywordTokens.Add("SQLITE_MASTER", 5);
			SqlKeywords.KeywordTokens.Add("SQLITE_SEQUENCE", 6);
			SqlKeywords.KeywordTokens.Add("SQLITE_TEMP_MASTER", 7);
			SqlKeywords.KeywordTokens.Add("ABORT", 8);
			SqlKeywords.KeywordTokens.Add("ADD", 9);
			SqlKeywords.KeywordTokens.Add("AFTER", 10);
			SqlKeywords.KeywordTokens.Add("ANALYZE", 11);
			SqlKeywords.KeywordTokens.Add("ASC", 12);
			SqlKeywords.KeywordTokens.Add("ATTACH", 13);
			SqlKeywords.KeywordTokens.Add("AUTOINCREMENT", 14);
			SqlKeywords.KeywordTokens.Add("BEFORE", 15);
			SqlKeywords.KeywordTokens.Add("BETWEEN", 16);
			SqlKeywords.KeywordTokens.Add("CASE", 17);
			SqlKeywords.KeywordTokens.Add("CAST", 18);
			SqlKeywords.KeywordTokens.Add("CHECK", 19);
			SqlKeywords.KeywordTokens.Add("COLLATE", 20);
			SqlKeywords.KeywordTokens.Add("CONFLICT", 21);
			SqlKeywords.KeywordTokens.Add("CURRENT_DATE", 22);
			SqlKeywords.KeywordTokens.Add("CURRENT_TIME", 23);
			SqlKeywords.KeywordTokens.Add("CURRENT_TIMESTAMP", 24);
			SqlKeywords.KeywordTokens.Add("DATABASE", 25);
			SqlKeywords.KeywordTokens.Add("DEFAULT", 26);
			SqlKeywords.KeywordTokens.Add("DEFERRABLE", 27);
			SqlKeywords.KeywordTokens.Add("DEFERRED", 28);
			SqlKeywords.KeywordTokens.Add("DESC", 29);
			SqlKeywords.KeywordTokens.Add("DETACH", 30);
			SqlKeywords.KeywordTokens.Add("EACH", 31);
			SqlKeywords.KeywordTokens.Add("ELSE", 32);
			SqlKeywords.KeywordTokens.Add("END", 33);
			SqlKeywords.KeywordTokens.Add("ESCAPE", 34);
			SqlKeywords.KeywordTokens.Add("EXCLUSIVE", 35);
			SqlKeywords.KeywordTokens.Add("EXISTS", 36);
			SqlKeywords.KeywordTokens.Add("EXPLAIN", 37);
			SqlKeywords.KeywordTokens.Add("FAIL", 38);
			SqlKeywords.KeywordTokens.Add("FALSE", 39);
			SqlKeywords.KeywordTokens.Add("GLOB", 40);
			SqlKeywords.KeywordTokens.Add("IF", 41);
			SqlKeywords.KeywordTokens.Add("IGNORE", 42);
			SqlKeywords.KeywordTokens.Add("IMMEDIATE", 43);
			SqlKeywords.KeywordTokens.Add("IN", 44);
			SqlKeywords.KeywordTokens.Add("INDEX", 45);
			SqlKeywords.KeywordTokens.Add("INITIALLY", 46);
			SqlKeywords.KeywordTokens.Add("INSTEAD", 47);
			SqlKeywords.KeywordTokens.Add("IS", 48);
			SqlKeywords.KeywordTokens.Add("ISNULL", 49);
			SqlKeywords.KeywordTokens.Add("LIKE", 50);
			SqlKeywords.KeywordTokens.Add("MATCH", 51);
			SqlKeywords.KeywordTokens.Add("NATURAL", 52);
			SqlKeywords.KeywordTokens.Add("NOT", 53);
			SqlKeywords.KeywordTokens.Add("NOTNULL", 54);
			SqlKeywords.KeywordTokens.Add("OF", 55);
			SqlKeywords.KeywordTokens.Add("PLAN", 56);
			SqlKeywords.KeywordTokens.Add("PRAGMA", 57);
			SqlKeywords.KeywordTokens.Add("PRIMARY", 58);
			SqlKeywords.KeywordTokens.Add("QUERY", 59);
			SqlKeywords.KeywordTokens.Add("RAISE", 60);
			SqlKeywords.KeywordTokens.Add("REINDEX", 61);
			SqlKeywords.KeywordTokens.Add("RENAME", 62);
			SqlKeywords.KeywordTokens.Add("REPLACE", 63);
			SqlKeywords.KeywordTokens.Add("RESTRICT", 64);
			SqlKeywords.KeywordTokens.Add("ROW", 65);
			SqlKeywords.KeywordTokens.Add("SET", 66);
			SqlKeywords.KeywordTokens.Add("TABLE", 67);
			SqlKeywords.KeywordTokens.Add("TEMP", 68);
			SqlKeywords.KeywordTokens.Add("TEMPORARY", 69);
			SqlKeywords.KeywordTokens.Add("THEN", 70);
			SqlKeywords.KeywordTokens.Add("TO", 71);
			SqlKeywords.KeywordTokens.Add("TRANSACTION", 72);
			SqlKeywords.KeywordTokens.Add("VACUUM", 73);
			SqlKeywords.KeywordTokens.Add("VALUES", 74);
			SqlKeywords.KeywordTokens.Add("VIEW", 75);
			SqlKeywords.KeywordTokens.Add("VIRTUAL", 76);
			// This is the last entry, so a new plain keyword would take id 78 and needs a key not
			// already present.
			SqlKeywords.KeywordTokens.Add("WHEN", 77);
		}
	}
}
