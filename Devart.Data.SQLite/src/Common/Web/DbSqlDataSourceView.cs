using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Devart.Common.Web.Providers;

namespace Devart.Common.Web
{
  /// <summary>View of a DbSqlDataSource that pages on the database server as its Paging says.</summary>
  public class DbSqlDataSourceView : SqlDataSourceView
  {
    private DataSourceSelectArguments paged;

    public DbSqlDataSourceView(SqlDataSource owner, string name, HttpContext context) : base(owner, name, context) { }

    public DataPagingMode Paging { get; set; }
    public override bool CanPage { get { return Paging != DataPagingMode.Disabled; } }
    public override bool CanRetrieveTotalRowCount { get { return Paging == DataPagingMode.Auto; } }

    // The base selects with no paging, and OnSelecting pages its command.
    protected override IEnumerable ExecuteSelect(DataSourceSelectArguments arguments)
    {
      paged = !CanPage || CanRetrieveTotalRowCount && arguments.MaximumRows <= 0 ? null : arguments;
      return base.ExecuteSelect(paged == null ? arguments : new DataSourceSelectArguments(arguments.SortExpression));
    }

    protected override void OnSelecting(SqlDataSourceSelectingEventArgs e)
    {
      base.OnSelecting(e);
      if (paged == null)
        return;
      if (CanRetrieveTotalRowCount)
      {
        string select = e.Command.CommandText;
        e.Command.CommandText = "SELECT COUNT(*) FROM (" + select + ")";
        e.Command.Connection.Open();
        paged.TotalRowCount = Convert.ToInt32(e.Command.ExecuteScalar());
        e.Command.Connection.Close();
        e.Command.CommandText = "SELECT * FROM (" + select + ") LIMIT :MaximumRows OFFSET :StartRowIndex";
      }
      TableAdapter.AddParameter(e.Command, "MaximumRows", paged.MaximumRows);
      TableAdapter.AddParameter(e.Command, "StartRowIndex", paged.StartRowIndex);
    }
  }
}
