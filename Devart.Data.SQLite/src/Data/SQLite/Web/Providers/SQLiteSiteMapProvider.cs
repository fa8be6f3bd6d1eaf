/*
 * Gives the shared site map provider base a new SQLiteConnection on each call.
 */
using System.Data.Common;
using Devart.Common.Web.Providers;

namespace Devart.Data.SQLite.Web.Providers
{
  public class SQLiteSiteMapProvider : DbSiteMapProvider
  {
    protected override DbConnection CreateConnection()
    {
      return new SQLiteConnection();
    }
  }
}
