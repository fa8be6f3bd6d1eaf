/*
 * Defines the contract for a piece of SQL that appends its own text to a builder, with access to a
 * command factory.
 */
namespace Devart.Common.Entity
{
	internal interface ISqlFragment
	{
		void WriteSql(Devart.Common.Entity.SqlBuilder builder, Devart.Common.Entity.CommandFactory factory);
	}
}
