using System.Collections.Specialized;
using System.Data;
using System.Data.Common;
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
        if (root == null)
          using (DbConnection connection = TableAdapter.Open(CreateConnection(), connectionString))
          {
            DataTable rows = new DataTable();
            rows.Load(TableAdapter.CreateCommand(connection, "SELECT * FROM SiteMap").ExecuteReader());
            AddChildren(rows, null);
          }
        return root;
      }
    }

    // The root has no parent id.
    private void AddChildren(DataTable rows, SiteMapNode parent)
    {
      foreach (DataRow row in rows.Select(parent == null ? "ParentId IS NULL" : "ParentId = " + parent.Key, "Id"))
      {
        SiteMapNode node = new SiteMapNode(this, row[0].ToString(), row[2] as string, row[3] as string, row[4] as string);
        root = root ?? node;
        AddNode(node, parent);
        AddChildren(rows, node);
      }
    }

    protected override SiteMapNode GetRootNodeCore() { return BuildSiteMap(); }
  }
}
