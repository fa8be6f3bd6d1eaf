/*
 * Extends the ASP.NET SqlDataSource so its view is a DbSqlDataSourceView, and exposes that view's
 * database-side paging mode as a control property. Each constructor sets the same naming for
 * original-value parameters, and the paging property reads and writes through the default view.
 */
using System;
using System.Web.UI;
using System.Web.Compilation;
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace Devart.Common.Web
{
  #region DbSqlDataSource

  public class DbSqlDataSource : SqlDataSource
  {
    #region Constructors

    public DbSqlDataSource()
    {
      // Old-value parameters get an Original_ prefix, so a key field Id binds as Original_Id.
      OldValuesParameterFormatString = "Original_{0}";
    }


    public DbSqlDataSource(string connectionString, string selectCommand)
      : base(connectionString, selectCommand)
    {
      OldValuesParameterFormatString = "Original_{0}";
    }


    public DbSqlDataSource(string providerName, string connectionString,
      string selectCommand) :
      base(providerName, connectionString, selectCommand)
    {
      OldValuesParameterFormatString = "Original_{0}";
    }

    #endregion


    protected override SqlDataSourceView CreateDataSourceView(string viewName)
    {
      return new DbSqlDataSourceView(this, viewName, Context);
    }


    #region Properties

    /// <summary>
    /// Gets or sets backend engine's paging for DataSource.
    /// </summary>
    [
    Category("Data"),
    Description("Determines how query data is paged on the database server."),
    DefaultValue(DataPagingMode.Disabled),
    PersistenceModeAttribute(PersistenceMode.Attribute),
    Browsable(true),
    Bindable(false)
    ]
    public DataPagingMode DataPagingMode
    {
      // The cast holds because the view comes from CreateDataSourceView above.
      get { return ((DbSqlDataSourceView)GetView(String.Empty)).Paging; }
      set { ((DbSqlDataSourceView)GetView(String.Empty)).Paging = value; }
    }

    #endregion
  }

  #endregion

}
