using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Web;

namespace Devart.Common.Web.Providers
{
  /// <summary>Site map provider that builds its tree once from the SiteMap table.</summary>
  public abstract class DbSiteMapProvider : StaticSiteMapProvider
  {
    private string connectionString;
    private SiteMapNode root;

    protected abstract DbConnection CreateConnection();

    public override void Initialize(string name, NameValueCollection config)
    {
      connectionString = TableAdapter.Initialize(base.Initialize, name, config, name, null);
    }

    public override SiteMapNode BuildSiteMap()
    {
      lock (this)
      {
        if (root != null)
          return root;
        List<string[]> rows = new List<string[]>();
        using (DbConnection connection = TableAdapter.Open(CreateConnection(), connectionString))
        using (IDataReader reader = TableAdapter.CreateCommand(connection, "SELECT Id, ParentId, Url, Title, Description FROM SiteMap ORDER BY Id")
          .ExecuteReader())
          while (reader.Read())
            rows.Add(new[] { reader[0], reader[1], reader[2], reader[3], reader[4] }.Select(Convert.ToString).ToArray());
        AddChildren(rows, null);
        return root;
      }
    }

    // The root has no parent id.
    private void AddChildren(List<string[]> rows, SiteMapNode parent)
    {
      foreach (string[] row in rows)
        if (row[1] == (parent == null ? "" : parent.Key))
        {
          SiteMapNode node = new SiteMapNode(this, row[0], row[2], row[3], row[4]);
          root = root ?? node;
          AddNode(node, parent);
          AddChildren(rows, node);
        }
    }

    protected override SiteMapNode GetRootNodeCore() { return BuildSiteMap(); }
  }
}
