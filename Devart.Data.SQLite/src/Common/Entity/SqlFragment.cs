namespace Devart.Common.Entity
{
	internal abstract class SqlFragment : Devart.Common.Entity.ISqlFragment
	{
		protected abstract void WriteSql(Devart.Common.Entity.SqlBuilder builder, Devart.Common.Entity.CommandFactory factory);
		void Devart.Common.Entity.ISqlFragment.WriteSql(Devart.Common.Entity.SqlBuilder builder, Devart.Common.Entity.CommandFactory factory)
		{
			this.WriteSql(builder, factory);
		}
	}
}
