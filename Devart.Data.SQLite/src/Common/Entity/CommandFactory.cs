using System.Collections.Generic;
namespace Devart.Common.Entity
{
	/// <summary>Wraps commands so that their rows come back with the listed names and types.</summary>
	internal abstract class CommandFactory
	{
		internal abstract Devart.Common.Entity.CommandFactory.Command CreateCommand(System.Data.Common.DbCommand A_0, List<string> A_1, List<System.Type> A_2);
		internal abstract class Command
		{
			protected System.Data.Common.DbCommand ca;
			protected List<string> cb;
			protected List<System.Type> cc;
			protected Command(System.Data.Common.DbCommand A_0, List<string> A_1, List<System.Type> A_2)
			{
				this.ca = A_0;
				this.cb = A_1;
				this.cc = A_2;
			}
			protected abstract Devart.Common.Entity.CommandFactory.Command.Reader CreateReader(System.Data.CommandBehavior A_0);
			public abstract object Clone();
			public Devart.Common.Entity.CommandFactory.Command.Reader ExecuteReader(System.Data.CommandBehavior A_0)
			{
				return this.CreateReader(A_0);
			}
			internal abstract class Reader
			{
				protected System.Data.Common.DbDataReader cd;
				private List<string> ce;
				private List<System.Type> cf;
				protected Reader(System.Data.Common.DbDataReader A_0, List<string> A_1, List<System.Type> A_2)
				{
					this.cd = A_0;
					this.ce = A_1;
					this.cf = A_2;
				}
				protected abstract object GetColumnValue(int A_0);
				public bool Read()
				{
					return this.cd.Read();
				}
				public object GetValue(int A_0)
				{
					object r = this.GetColumnValue(A_0);
					return r is System.DBNull ? r : System.Convert.ChangeType(r, this.cf[A_0]);
				}
				public string GetName(int A_0)
				{
					return this.ce[A_0];
				}
			}
		}
	}
}
