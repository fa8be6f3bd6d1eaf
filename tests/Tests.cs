using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Management;
using System.Web.SessionState;
using System.Web.UI;
using Devart.Common.Entity;
using Devart.Common.Web;
using Devart.Data.SQLite;
using Devart.Data.SQLite.Entity;
using Devart.Data.SQLite.ReportingServices;
using Devart.Data.SQLite.ReportingServices.Design;
using Devart.Data.SQLite.Web.Providers;
using Microsoft.ReportingServices.Diagnostics;
using Xunit;
using CommandType = Microsoft.ReportingServices.DataProcessing.CommandType;

public class Tests
{
  // "db" names tests.db in App.config.
  internal static NameValueCollection Config { get { return new NameValueCollection { { "connectionStringName", "db" } }; } }

  static Tests()
  {
    File.Delete("tests.db");
    Execute(File.ReadAllText("Schema.sql"));
  }

  static object Execute(string sql)
  {
    using (SQLiteConnection connection = new SQLiteConnection { ConnectionString = "Data Source=tests.db" })
    {
      connection.Open();
      var command = connection.CreateCommand();
      command.CommandText = sql;
      return command.ExecuteScalar();
    }
  }

  class Literal : ISqlFragment
  {
    public string Text;
    public void WriteSql(h builder, c context) { builder.Write(Text); }
  }

  [Fact]
  public void KeywordsMatchInAnyCase()
  {
    Assert.Equal(new object[] { 3010, 3010, 10002 }, new[] { SqlKeywords.KeywordTokens["limit"], SqlKeywords.KeywordTokens["LIMIT"], SqlKeywords.QuoteTokens["\""] });
  }

  [Fact]
  public void LimitWrapperWritesLimitAndOffset()
  {
    LimitWrapper wrapper = new LimitWrapper();
    h sql = new h();
    ((ISqlFragment)wrapper).WriteSql(sql, null);
    wrapper.SetLimitClause(new LimitOffsetClause(new Literal { Text = "20" }, new Literal { Text = "10" }));
    ((ISqlFragment)wrapper).WriteSql(sql, null);
    Assert.Equal(" LIMIT 10 OFFSET 20 ", sql.ToString());
  }

  [Fact]
  public void FactoryCommandReadsTypedRowsAndClones()
  {
    SQLiteConnection connection = new SQLiteConnection { ConnectionString = "Data Source=tests.db" };
    var command = connection.CreateCommand();
    command.CommandText = "SELECT 1, NULL UNION ALL SELECT 2, 'two'";
    connection.Open();
    c.ay wrapped = new SqliteCommandFactory().CreateCommand(command, new List<string> { "Id", "Name" }, new List<Type> { typeof(int), typeof(string) });
    foreach (c.ay run in new[] { wrapped, (c.ay)wrapped.Clone() })
    {
      c.ay.az reader = run.ExecuteReader(CommandBehavior.Default);
      Assert.True(reader.Read() && DBNull.Value.Equals(reader.GetValue(1)) && reader.Read());
      Assert.Equal(new object[] { 2, "two", "Name" }, new[] { reader.GetValue(0), reader.GetValue(1), reader.GetName(1) });
      reader.Close();
    }
  }

  [Fact]
  public void DataSourcePagesOnServer()
  {
    Execute("CREATE TABLE Numbers (Id INTEGER); INSERT INTO Numbers VALUES (1), (2), (3), (4), (5)");
    DbSqlDataSource source = new DbSqlDataSource("Devart.Data.SQLite", "Data Source=tests.db", "SELECT Id FROM Numbers");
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
    foreach (string name in new[] { "Color", "City", "Pet" })
      properties.Add(new SettingsProperty(name, typeof(string), provider, false, "none", SettingsSerializeAs.String, null, false, false));
    SettingsContext context = new SettingsContext { { "UserName", "gina" } };
    SettingsPropertyValueCollection values = provider.GetPropertyValues(context, properties);
    values["Color"].PropertyValue = "green";
    values["City"].PropertyValue = "Riga";
    provider.SetPropertyValues(context, values);
    values = provider.GetPropertyValues(context, properties);
    Assert.Equal(new[] { "green", "Riga", "none" }, new[] { values["Color"].PropertyValue, values["City"].PropertyValue, values["Pet"].PropertyValue });
    Assert.Equal(1, provider.DeleteProfiles(new[] { "gina" }));
    Assert.Equal("none", provider.GetPropertyValues(context, properties)["Color"].PropertyValue);
  }

  public class Personalization : SQLitePersonalizationProvider
  {
    public byte[][] Load()
    {
      byte[] shared = null, own = null;
      LoadPersonalizationBlobs(null, "~/", "hugo", ref shared, ref own);
      return new[] { shared, own };
    }

    [Fact]
    public void KeepsSharedAndUserBlobs()
    {
      Initialize("personalization", Config);
      SavePersonalizationBlob(null, "~/", null, new byte[] { 1 });
      SavePersonalizationBlob(null, "~/", "hugo", new byte[] { 2 });
      Assert.Equal(new[] { new byte[] { 1 }, new byte[] { 2 } }, Load());
      ResetPersonalizationBlob(null, "~/", "hugo");
      Assert.Equal(new[] { new byte[] { 1 }, null }, Load());
    }
  }

  [Fact]
  public void SessionStoreLocksAndExpires()
  {
    SQLiteSessionStateStore store = new SQLiteSessionStateStore();
    store.Initialize("session", Config);
    SessionStateStoreData data = store.CreateNewStoreData(null, 20);
    data.Items["visits"] = 3;
    store.SetAndReleaseItemExclusive(null, "s1", data, null, true);
    bool locked;
    TimeSpan age;
    object lockId;
    SessionStateActions actions;
    Assert.Equal(3, store.GetItemExclusive(null, "s1", out locked, out age, out lockId, out actions).Items["visits"]);
    Assert.True(store.GetItemExclusive(null, "s1", out locked, out age, out lockId, out actions) == null && locked);
    store.RemoveItem(null, "s1", lockId, data);
    store.CreateUninitializedItem(null, "s2", 0);
    Assert.True(store.GetItem(null, "s1", out locked, out age, out lockId, out actions) == null && !locked);
    Assert.Null(store.GetItem(null, "s2", out locked, out age, out lockId, out actions));
  }

  [Fact]
  public void SiteMapBuildsTreeFromTable()
  {
    Execute("INSERT INTO SiteMap VALUES (1, NULL, '~/', 'Home', ''), (2, 1, '~/A', 'A', ''), (3, 1, '~/B', 'B', '')");
    // Mono's site map needs a request, which turns the domain's configuration to the web's: it gets a domain of its own.
    AppDomain domain = AppDomain.CreateDomain("sitemap", null, AppDomain.CurrentDomain.SetupInformation);
    domain.DoCallBack(SiteMapRequest.Run);
    AppDomain.Unload(domain);
  }

  class TestEvent : WebBaseEvent
  {
    public TestEvent() : base("Disk is full", null, 100001) { }
    public override string ToString() { return "details"; }
  }

  [Fact]
  public void WebEventIsWrittenWithDetails()
  {
    SQLiteWebEventProvider provider = new SQLiteWebEventProvider();
    provider.Initialize("events", Config);
    provider.ProcessEvent(new TestEvent());
    Assert.Equal(1L, Execute("SELECT COUNT(*) FROM WebEvents WHERE Message = 'Disk is full' AND EventCode = 100001 AND Details = 'details'"));
  }

  [Fact]
  public void ReportQueryRunsThroughWrapper()
  {
    SQLiteConnectionWrapper wrapper = new SQLiteConnectionWrapper { ConnectionString = "Data Source=tests.db" };
    wrapper.Open();
    var command = wrapper.CreateCommand();
    command.CommandText = "SELECT 'Home' UNION ALL SELECT 'About'";
    using (IDataReader reader = command.ExecuteReader())
      Assert.True(reader.Read() && reader.GetString(0) == "Home" && reader.Read() && reader.GetString(0) == "About");
    var attribute = (ExtensionLocalizedNameAttribute)Attribute.GetCustomAttribute(wrapper.GetType(), typeof(ExtensionLocalizedNameAttribute));
    Assert.Equal(new[] { "Devart.Data.SQLite", "Devart.Data.SQLite" }, new[] { attribute.Name, wrapper.LocalizedName });
  }

  [Theory]
  [InlineData(CommandType.Text, "Text")]
  [InlineData(CommandType.TableDirect, "StoredProcedure")]
  [InlineData(CommandType.StoredProcedure, null)]
  public void DesignerOpensForTextAndTableDirect(CommandType type, string editor)
  {
    SQLiteQueryDesigner designer = new SQLiteQueryDesigner();
    Assert.False(designer.InitializeQueryDesigner());
    designer.m_command = new SQLiteConnectionWrapper().CreateCommand();
    designer.m_command.CommandType = type;
    Assert.Equal(editor != null, designer.InitializeQueryDesigner());
    Assert.Equal(editor, designer.Opened);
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
