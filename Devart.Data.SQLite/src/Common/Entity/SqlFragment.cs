namespace Devart.Common.Entity
{
	internal abstract class SqlFragment : Devart.Common.Entity.ISqlFragment
	{
		protected abstract void WriteSql(Devart.Common.Entity.SqlBuilder A_0, Devart.Common.Entity.CommandFactory A_1);
		void Devart.Common.Entity.ISqlFragment.WriteSql(Devart.Common.Entity.SqlBuilder A_0, Devart.Common.Entity.CommandFactory A_1)
		{
			this.WriteSql(A_0, A_1);
		}
	}
}
