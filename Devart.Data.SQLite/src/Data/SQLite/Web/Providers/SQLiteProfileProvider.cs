/*
 * Connects the shared profile provider base to SQLite. The constructor gives its name, description
 * and the SQLite factory, and data access goes through a SQLite table adapter tied to the current
 * application name.
 */
using System;
using System.Data;
using Devart.Common.Web.Providers;

namespace Devart.Data.SQLite.Web.Providers
{
  public sealed class SQLiteProfileProvider : DbProfileProvider
  {
    public SQLiteProfileProvider()
      : base("SQLiteProfileProvider", "dotConnect for SQLite profile provider",
        SQLiteProviderFactory.Instance)
    {
    }

    internal override TableAdapter CreateDataAccess()
    {
      return new SQLiteTableAdapter(
        this, SQLiteProviderFactory.Instance, ApplicationName);
    }


    protected override object ReadField(IDataReader reader, int i, DbType dbType)
    {
      switch (dbType)
      {
        // Only Guid columns get a typed read, and all others use GetValue.
        case DbType.Guid:
          return reader.GetGuid(i);
      }

      return reader.GetValue(i);
    }
  }
}
