namespace Devart.Common
{
	/// <summary>Quotes match exactly, SQL words in any case.</summary>
	internal class Comparers
	{
		internal static readonly System.Collections.IEqualityComparer Ordinal = System.StringComparer.Ordinal;
		internal static readonly System.Collections.IEqualityComparer IgnoreCase = System.StringComparer.OrdinalIgnoreCase;
	}
}
