using System.Security.Permissions;
namespace Devart.Data.SQLite.Entity
{
	internal class LimitWrapper : Devart.Common.Entity.SqlFragment
	{
		private LimitOffsetClause ds;
		/// <summary>
		/// Writes nothing when no limit clause is set.
		/// </summary>
		protected override void WriteSql(Devart.Common.Entity.SqlBuilder A_0, Devart.Common.Entity.CommandFactory A_1)
		{
			if (this.GetLimitClause() != null)
			{
				this.GetLimitClause().WriteSql(A_0, A_1);
			}
		}
		internal LimitOffsetClause GetLimitClause()
		{
			return this.ds;
		}
		internal void SetLimitClause(LimitOffsetClause A_0)
		{
			this.ds = A_0;
		}
	}
}
namespace Devart.Data.SQLite.Entity
{
	/// <summary>
	/// Writes the LIMIT and OFFSET tail of a query; either part may be null and is then left out.
	/// </summary>
	internal class LimitOffsetClause : Devart.Common.Entity.ISqlFragment
	{
		private Devart.Common.Entity.ISqlFragment dt;
		private Devart.Common.Entity.ISqlFragment b;
		public LimitOffsetClause(Devart.Common.Entity.ISqlFragment A_0, Devart.Common.Entity.ISqlFragment A_1) : base()
		{
			this.dt = A_0;
			this.b = A_1;
		}
		public void WriteSql(Devart.Common.Entity.SqlBuilder A_0, Devart.Common.Entity.CommandFactory A_1)
		{
			// Tracks whether LIMIT was written, so OFFSET is split from it by a space. With a
			// limit of 10 and an offset of 20 the output is " LIMIT 10 OFFSET 20 ".
			bool flag = false;
			if (this.b != null)
			{
				A_0.Write(" LIMIT ");
				this.b.WriteSql(A_0, A_1);
				flag = true;
			}
			if (this.dt != null)
			{
				if (flag)
				{
					A_0.Write(" ");
				}
				A_0.Write("OFFSET ");
				this.dt.WriteSql(A_0, A_1);
			}
			// The trailing space keeps the next fragment from running into the clause, and is
			// written even when both parts are null.
			A_0.Write(" ");
		}
	}
}
