using System.Configuration.Provider;
using System.Data.Common;
using Devart.Common.Web.Providers;

namespace Devart.Data.SQLite.Web.Providers
{
  internal class SQLiteTableAdapter : TableAdapter
  {
    internal SQLiteTableAdapter(ProviderBase provider, DbProviderFactory factory, string applicationName)
      : base(provider, factory, applicationName)
    {
    }
  }
}
