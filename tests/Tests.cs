using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using Devart.Common.Entity;
using Devart.Common.Web;
using Devart.Data.SQLite;
using Devart.Data.SQLite.Entity;
using Devart.Data.SQLite.Web.Providers;
using Xunit;

public class Tests
{
  internal static NameValueCollection Config { get { return new NameValueCollection { { "connectionStringName", "db" } }; } }

  static Tests()
  {
    File.Delete("app.db");
    Command(File.ReadAllText("Schema.sql")).ExecuteNonQuery();
  }

  static DbCommand Command(string sql)
  {
    SQLiteConnection connection = new SQLiteConnection { ConnectionString = "Data Source=app.db" };
    connection.Open();
    DbCommand command = connection.CreateCommand();
    command.CommandText = sql;
    return command;
  }

  class Literal : ISqlFragment
  {
    public string Text;
    public void WriteSql(SqlBuilder builder, CommandFactory factory) { builder.Write(Text); }
  }

  [Fact]
  public void KeywordsMatchInAnyCase()
  {
    Assert.Equal(new object[] { 3010, 10002 }, new[] { SqlKeywords.KeywordTokens["limit"], SqlKeywords.QuoteTokens["\""] });
  }

  [Fact]
  public void LimitWrapperWritesLimitAndOffset()
  {
    LimitWrapper wrapper = new LimitWrapper();
    SqlBuilder sql = new SqlBuilder();
    ((ISqlFragment)wrapper).WriteSql(sql, null);
    wrapper.SetLimitClause(new LimitOffsetClause(new Literal { Text = "20" }, new Literal { Text = "10" }));
    ((ISqlFragment)wrapper).WriteSql(sql, null);
    Assert.Equal(" LIMIT 10 OFFSET 20 ", sql.ToString());
  }

  [Fact]
  public void FactoryCommandClonesAndReadsTypedRows()
  {
    CommandFactory.Command wrapped = new SqliteCommandFactory().CreateCommand(Command("SELECT 1, NULL UNION ALL SELECT 2, 'two'"),
      new List<string> { "Id", "Name" }, new List<Type> { typeof(int), typeof(string) });
    CommandFactory.Command.Reader reader = ((CommandFactory.Command)wrapped.Clone()).ExecuteReader(CommandBehavior.Default);
    Assert.True(reader.Read() && DBNull.Value.Equals(reader.GetValue(1)) && reader.Read());
    Assert.Equal(new object[] { 2, "two", "Name" }, new[] { reader.GetValue(0), reader.GetValue(1), reader.GetName(1) });
  }

  [Fact]
  public void DataSourcePagesOnServer()
  {
    Command("CREATE TABLE Numbers (Id INTEGER); INSERT INTO Numbers VALUES (1), (2), (3), (4), (5)").ExecuteNonQuery();
    DbSqlDataSource source = new DbSqlDataSource("Devart.Data.SQLite", "Data Source=app.db", "SELECT Id FROM Numbers");
    DataSourceSelectArguments arguments = new DataSourceSelectArguments(2, 2);
    foreach (DataPagingMode mode in new[] { DataPagingMode.Auto, DataPagingMode.Manual })
    {
      source.DataPagingMode = mode;
      ((IDataSource)source).GetView("").Select(arguments, data => Assert.Equal(new object[] { 3L, 4L }, data.Cast<DataRowView>().Select(r => r[0])));
      Assert.Equal(5, arguments.TotalRowCount);
      source.SelectCommand += " LIMIT :MaximumRows OFFSET :StartRowIndex";
    }
  }

  [Fact]
  public void ProfileKeepsPropertiesPerUser()
  {
    SQLiteProfileProvider provider = new SQLiteProfileProvider();
    provider.Initialize("profile", Config);
    SettingsPropertyCollection properties = new SettingsPropertyCollection();
    foreach (string name in new[] { "Color", "City" })
      properties.Add(new SettingsProperty(name, typeof(string), provider, false, "none", SettingsSerializeAs.ProviderSpecific, null, false, false));
    SettingsContext context = new SettingsContext { { "UserName", "gina" } };
    SettingsPropertyValueCollection values = provider.GetPropertyValues(context, properties);
    values["Color"].PropertyValue = "green";
    provider.SetPropertyValues(context, values);
    values = provider.GetPropertyValues(context, properties);
    Assert.Equal(new[] { "green", "none" }, new[] { values["Color"].PropertyValue, values["City"].PropertyValue });
  }

  [Fact]
  public void SessionStoreLocksAndExpires()
  {
    SQLiteSessionStateStore store = new SQLiteSessionStateStore();
    store.Initialize("session", Config);
    SessionStateStoreData data = store.CreateNewStoreData(null, 20);
    data.Items["visits"] = 3;
    store.SetAndReleaseItemExclusive(null, "s1", data, null, true);
    Assert.Equal(3, store.GetItemExclusive(null, "s1", out bool locked, out _, out _, out _).Items["visits"]);
    Assert.True(store.GetItemExclusive(null, "s1", out locked, out _, out _, out _) == null && locked);
    store.CreateUninitializedItem(null, "s2", 0);
    Assert.Null(store.GetItem(null, "s2", out locked, out _, out _, out _));
  }

  [Fact]
  public void SiteMapBuildsTreeFromTable()
  {
    Command("INSERT INTO SiteMap VALUES (1, NULL, '~/', 'Home', ''), (2, 1, '~/A', 'A', ''), (3, 1, '~/B', 'B', '')").ExecuteNonQuery();
    // Mono's site map needs a request, which turns the domain's configuration to the web's: it gets a domain of its own.
    AppDomain.CreateDomain("sitemap", null, AppDomain.CurrentDomain.SetupInformation).DoCallBack(SiteMapRequest.Run);
  }

  [Fact]
  public void HostExampleRunsEventBlobsReportAndDesigner()
  {
    TextWriter console = Console.Out;
    StringWriter output = new StringWriter();
    Console.SetOut(output);
    Example.Main(new[] { "SELECT Message, EventCode, Details FROM WebEvents" });
    Console.SetOut(console);
    Assert.Equal("event stored\nblobs: 1 2\nDisk is full | 100001 | details\nDevart.Data.SQLite\n" +
      "Text: Text\nStoredProcedure: declined\nTableDirect: StoredProcedure\n", output.ToString());
  }
}

static class SiteMapRequest
{
  public static void Run()
  {
    SQLiteSiteMapProvider provider = new SQLiteSiteMapProvider();
    provider.Initialize("sitemap", new NameValueCollection { { "connectionStringName", "db" } });
    HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
    Assert.Equal(new[] { "Home", "A", "B" }, new[] { provider.RootNode }.Concat(provider.RootNode.ChildNodes.Cast<SiteMapNode>()).Select(n => n.Title));
  }
}
