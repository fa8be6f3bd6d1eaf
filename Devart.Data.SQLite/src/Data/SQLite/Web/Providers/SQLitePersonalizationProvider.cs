/*
 * Supplies the SQLite parts the personalization base asks for: a new SQLiteConnection on each
 * call, a Blob type for its blob parameter, and a SQLite table adapter for the application.
 */
using System.Data.Common;
using Devart.Common.Web.Providers;

namespace Devart.Data.SQLite.Web.Providers
{
  public class SQLitePersonalizationProvider : DbPersonalizationProvider
  {
    protected override DbConnection CreateConnection()
    {
      return new SQLiteConnection();
    }
    /// <summary>
    /// The parameter must be a SQLiteParameter, or the cast throws.
    /// </summary>
    protected override void SetBlobType(DbParameter parameter)
   {
     ((SQLiteParameter)parameter).SQLiteType = SQLiteType.Blob;
    }

    internal override TableAdapter CreateDataAccess()
    {
      return new SQLiteTableAdapter(
        this, SQLiteProviderFactory.Instance, ApplicationName);
    }
  }
}
