namespace Devart.Common
{
	/// <summary>Quotes match exactly, SQL words in any case.</summary>
	internal class a
	{
		internal static readonly System.Collections.IEqualityComparer @as = System.StringComparer.Ordinal;
		internal static readonly System.Collections.IEqualityComparer at = System.StringComparer.OrdinalIgnoreCase;
	}
}
