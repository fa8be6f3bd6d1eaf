/*
 * Emits the paging tail of a SQLite query. LimitWrapper holds an optional LimitOffsetClause, set
 * through SetLimitClause, and writes it only when one is present. The clause writes the LIMIT part
 * and then the OFFSET part, each only when its sub-fragment is non-null. It hands the builder and
 * factory on to those fragments to write the actual values.
 */
using System.Security.Permissions;
namespace Devart.Data.SQLite.Entity
{
	internal class LimitWrapper : Devart.Common.Entity.SqlFragment
	{
		private LimitOffsetClause limitClause;
		/// <summary>
		/// Writes nothing when no clause has been set, so a query without paging gets no tail at
		/// all.
		/// </summary>
		protected override void WriteSql(Devart.Common.Entity.SqlBuilder builder, Devart.Common.Entity.CommandFactory factory)
		{
			if (this.GetLimitClause() != null)
			{
				this.GetLimitClause().WriteSql(builder, factory);
			}
		}
		internal LimitOffsetClause GetLimitClause()
		{
			return this.limitClause;
		}
		internal void SetLimitClause(LimitOffsetClause clause)
		{
			this.limitClause = clause;
		}
	}
}
namespace Devart.Data.SQLite.Entity
{
	internal class LimitOffsetClause : Devart.Common.Entity.ISqlFragment
	{
		private Devart.Common.Entity.ISqlFragment offset;
		private Devart.Common.Entity.ISqlFragment limit;
		/// <summary>
		/// Either argument may be null to leave out that keyword.
		/// </summary>
		public LimitOffsetClause(Devart.Common.Entity.ISqlFragment offset, Devart.Common.Entity.ISqlFragment limit)
		{
			this.offset = offset;
			this.limit = limit;
		}
		public void WriteSql(Devart.Common.Entity.SqlBuilder builder, Devart.Common.Entity.CommandFactory factory)
		{
			// A space splits OFFSET from a LIMIT written before it. With a
			// limit of 10 and an offset of 20 the output is " LIMIT 10 OFFSET 20 ".
			if (this.limit != null)
			{
				builder.Write(" LIMIT ");
				this.limit.WriteSql(builder, factory);
			}
			if (this.offset != null)
			{
				if (this.limit != null)
				{
					builder.Write(" ");
				}
				builder.Write("OFFSET ");
				this.offset.WriteSql(builder, factory);
			}
			// This runs even when both parts are null, so a clause with neither limit nor offset
			// writes a single space.
			builder.Write(" ");
		}
	}
}
