namespace Devart.Common.Entity
{
	/// <summary>
	/// A piece of SQL that writes itself into the output builder.
	/// </summary>
	internal interface ISqlFragment
	{
		void WriteSql(Devart.Common.Entity.SqlBuilder A_0, Devart.Common.Entity.CommandFactory A_1);
	}
}
