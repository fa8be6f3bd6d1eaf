/*
 * Connects the shared membership provider base to SQLite. The constructor passes a name, a
 * description and the SQLite factory, and data access goes through a SQLite table adapter tied to
 * the application name.
 */
using System;
using System.Data;
using Devart.Common.Web.Providers;

namespace Devart.Data.SQLite.Web.Providers
{
  public sealed class SQLiteMembershipProvider : DbMembershipProvider
  {
    public SQLiteMembershipProvider()
      : base("SQLiteMembershipProvider", "dotConnect for SQLite membership provider", SQLiteProviderFactory.Instance)
    {
    }

    internal override TableAdapter CreateDataAccess()
    {
      return new SQLiteTableAdapter(
        this, SQLiteProviderFactory.Instance, ApplicationName);
    }


    protected override object ReadField(IDataReader reader, int i, DbType dbType)
    {
      // Guid columns are read with GetGuid, and every other type goes through GetValue.
      switch (dbType)
      {
        case DbType.Guid:
          return reader.GetGuid(i);
      }

      return reader.GetValue(i);
    }
  }
}
