using System;
using System.Collections.Generic;
using System.Data.Common;
namespace Devart.Data.SQLite.Entity
{
	internal class SqliteCommandFactory : Devart.Common.Entity.CommandFactory
	{
		internal override Devart.Common.Entity.CommandFactory.Command CreateCommand(System.Data.Common.DbCommand A_0, List<string> A_1, List<System.Type> A_2)
		{
			return new Devart.Data.SQLite.Entity.SqliteCommandFactory.ReaderCommand(A_0, A_1, A_2);
		}
		private class ReaderCommand : Devart.Common.Entity.CommandFactory.Command, System.ICloneable
		{
			public ReaderCommand(System.Data.Common.DbCommand A_0, List<string> A_1, List<System.Type> A_2) : base(A_0, A_1, A_2)
			{
			}
			protected override Devart.Common.Entity.CommandFactory.Command.Reader CreateReader(System.Data.CommandBehavior A_0)
			{
				// Wraps the inner command's reader so its values come back through RecordReader.
				return new Devart.Data.SQLite.Entity.SqliteCommandFactory.ReaderCommand.RecordReader(this.ca.ExecuteReader(A_0), this.cb, this.cc);
			}
			public override object Clone()
			{
				// Only a command that can clone itself can be copied; otherwise Clone returns
				// null, so callers must check for null.
				System.ICloneable r3_4 = this.ca as System.ICloneable;
				if (r3_4 != null)
				{
					// The clone shares the same two lists with the original rather than copies of
					// them.
					return new Devart.Data.SQLite.Entity.SqliteCommandFactory.ReaderCommand((System.Data.Common.DbCommand)r3_4.Clone(), this.cb, this.cc);
				}
				return null;
			}
			object System.ICloneable.Clone()
			{
				return this.Clone();
			}
			private class RecordReader : Devart.Common.Entity.CommandFactory.Command.Reader
			{
				public RecordReader(System.Data.Common.DbDataReader A_0, List<string> A_1, List<Type> A_2) : base(A_0, A_1, A_2)
				{
				}
				protected override object GetColumnValue(int A_0)
				{
					// Returns the raw provider value for the column, with no conversion here.
					return this.cd.GetValue(A_0);
				}
			}
		}
	}
}
