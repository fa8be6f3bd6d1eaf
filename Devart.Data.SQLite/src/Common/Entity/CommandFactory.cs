using System.Collections.Generic;
namespace Devart.Common.Entity
{
	/// <summary>Wraps commands so that their rows come back with the listed names and types.</summary>
	internal abstract class CommandFactory
	{
		internal abstract Devart.Common.Entity.CommandFactory.Command CreateCommand(System.Data.Common.DbCommand command, List<string> names, List<System.Type> types);
		internal abstract class Command
		{
			protected System.Data.Common.DbCommand command;
			protected List<string> names;
			protected List<System.Type> types;
			protected Command(System.Data.Common.DbCommand command, List<string> names, List<System.Type> types)
			{
				this.command = command;
				this.names = names;
				this.types = types;
			}
			protected abstract Devart.Common.Entity.CommandFactory.Command.Reader CreateReader(System.Data.CommandBehavior behavior);
			public abstract object Clone();
			public Devart.Common.Entity.CommandFactory.Command.Reader ExecuteReader(System.Data.CommandBehavior behavior)
			{
				return this.CreateReader(behavior);
			}
			internal abstract class Reader
			{
				protected System.Data.Common.DbDataReader reader;
				private List<string> names;
				private List<System.Type> types;
				protected Reader(System.Data.Common.DbDataReader reader, List<string> names, List<System.Type> types)
				{
					this.reader = reader;
					this.names = names;
					this.types = types;
				}
				protected abstract object GetColumnValue(int i);
				public bool Read()
				{
					return this.reader.Read();
				}
				public object GetValue(int i)
				{
					object value = this.GetColumnValue(i);
					return value is System.DBNull ? value : System.Convert.ChangeType(value, this.types[i]);
				}
				public string GetName(int i)
				{
					return this.names[i];
				}
			}
		}
	}
}
