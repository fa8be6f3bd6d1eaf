/*
 * Adapts the web event provider base to SQLite with a new connection per call, an NText Details
 * parameter, and Int32.MaxValue as the details length.
 */
using System;
using System.Data.Common;
using Devart.Common.Web.Providers;

namespace Devart.Data.SQLite.Web.Providers
{
  public class SQLiteWebEventProvider : DbWebEventProvider
  {
    protected override DbConnection CreateConnection()
    {
      return new SQLiteConnection();
    }
    
    /// <summary>
    /// The command must already hold a SQLite parameter named Details.
    /// </summary>
    protected override void InitializeParams(DbCommand command)
    {
      ((SQLiteParameter)command.Parameters["Details"]).SQLiteType = SQLiteType.NText;
    }
    
    protected override int MaxDetailsLength
    {
      get { return Int32.MaxValue; }
    }
  }
}
