// Does the part of the hosts that can't run here: health monitoring, Web Parts, the report server and Report Designer.
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Web.Management;
using Devart.Data.SQLite.ReportingServices;
using Devart.Data.SQLite.ReportingServices.Design;
using Devart.Data.SQLite.Web.Providers;
using Microsoft.ReportingServices.DataProcessing;

public class Example : SQLitePersonalizationProvider
{
  /// <summary>Runs the report query args[0] on the database of connection string "db".</summary>
  public static void Main(string[] args)
  {
    NameValueCollection config = new NameValueCollection { { "connectionStringName", "db" } };
    SQLiteWebEventProvider events = new SQLiteWebEventProvider();
    events.Initialize("events", config);
    events.ProcessEvent(new Event());
    Console.WriteLine("event stored");
    Example host = new Example();
    host.Initialize("personalization", config);
    host.SavePersonalizationBlob(null, "~/", null, new byte[] { 1 });
    host.SavePersonalizationBlob(null, "~/", "hugo", new byte[] { 2 });
    byte[] shared = null, own = null;
    host.LoadPersonalizationBlobs(null, "~/", "hugo", ref shared, ref own);
    Console.WriteLine("blobs: " + shared[0] + " " + own[0]);
    SQLiteConnectionWrapper wrapper = new SQLiteConnectionWrapper();
    wrapper.ConnectionString = ConfigurationManager.ConnectionStrings["db"].ConnectionString;
    wrapper.Open();
    var command = wrapper.CreateCommand();
    command.CommandText = args[0];
    var reader = command.ExecuteReader();
    while (reader.Read())
      for (int i = 0; i < reader.FieldCount; i++)
        Console.Write(reader[i] + (i + 1 < reader.FieldCount ? " | " : "\n"));
    Console.WriteLine(wrapper.LocalizedName);
    foreach (CommandType type in Enum.GetValues(typeof(CommandType)))
    {
      command.CommandType = type;
      SQLiteQueryDesigner designer = new SQLiteQueryDesigner { m_command = command };
      Console.WriteLine(type + ": " + (designer.InitializeQueryDesigner() ? designer.Opened : "declined"));
    }
  }

  // Mono's WebBaseEvent.ToString throws.
  private class Event : WebBaseEvent
  {
    public Event() : base("Disk is full", null, 100001) { }
    public override string ToString() { return "details"; }
  }
}
