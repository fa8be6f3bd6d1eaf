/*
 * Binds the shared session state store base to SQLite by passing its name, description and
 * factory.
 */
using Devart.Common.Web.Providers;

namespace Devart.Data.SQLite.Web.Providers
{
  public sealed class SQLiteSessionStateStore : DbSessionStateStore
  {
    public SQLiteSessionStateStore()
      : base("SQLiteSessionStateStore", "dotConnect for SQLite Session State Store provider", SQLiteProviderFactory.Instance)
    {
    }
  }
}
