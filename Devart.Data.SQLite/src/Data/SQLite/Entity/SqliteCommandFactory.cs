/*
 * Supplies the SQLite command and reader types for the entity layer. CreateCommand wraps a
 * DbCommand, with its column names and types, in a ReaderCommand. That command's CreateReader
 * executes the DbCommand with the given behavior and wraps the resulting DbDataReader in a
 * RecordReader.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
namespace Devart.Data.SQLite.Entity
{
	internal class SqliteCommandFactory : Devart.Common.Entity.CommandFactory
	{
		internal override Devart.Common.Entity.CommandFactory.Command CreateCommand(System.Data.Common.DbCommand command, List<string> names, List<System.Type> types)
		{
			return new Devart.Data.SQLite.Entity.SqliteCommandFactory.ReaderCommand(command, names, types);
		}
		private class ReaderCommand : Devart.Common.Entity.CommandFactory.Command, System.ICloneable
		{
			public ReaderCommand(System.Data.Common.DbCommand command, List<string> names, List<System.Type> types) : base(command, names, types)
			{
			}
			protected override Devart.Common.Entity.CommandFactory.Command.Reader CreateReader(System.Data.CommandBehavior behavior)
			{
				return new Devart.Data.SQLite.Entity.SqliteCommandFactory.ReaderCommand.RecordReader(this.command.ExecuteReader(behavior), this.names, this.types);
			}
			public override object Clone()
			{
				// Cloning succeeds only when the wrapped command implements ICloneable; otherwise
				// null is returned and no exception is thrown. The copy receives the same names
				// and types list references, so both commands share those lists.
				System.ICloneable cloneable = this.command as System.ICloneable;
				if (cloneable != null)
				{
					return new Devart.Data.SQLite.Entity.SqliteCommandFactory.ReaderCommand((System.Data.Common.DbCommand)cloneable.Clone(), this.names, this.types);
				}
				return null;
			}
			object System.ICloneable.Clone()
			{
				return this.Clone();
			}
			private class RecordReader : Devart.Common.Entity.CommandFactory.Command.Reader
			{
				public RecordReader(System.Data.Common.DbDataReader reader, List<string> names, List<Type> types) : base(reader, names, types)
				{
				}
				protected override object GetColumnValue(int i)
				{
					// Returns the value exactly as the underlying reader reports it, with no
					// conversion done here.
					return this.reader.GetValue(i);
				}
			}
		}
	}
}
