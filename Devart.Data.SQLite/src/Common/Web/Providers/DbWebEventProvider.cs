extern alias stubs;
using System;
using System.Collections.Specialized;
using System.Data.Common;
using System.Web.Management;
using WebEventProvider = stubs::System.Web.Management.WebEventProvider;

namespace Devart.Common.Web.Providers
{
  /// <summary>Web event provider writing each event to the WebEvents table as it comes.</summary>
  public abstract class DbWebEventProvider : WebEventProvider
  {
    private string connectionString;

    protected abstract DbConnection CreateConnection();

    protected abstract void InitializeParams(DbCommand command);

    protected abstract int MaxDetailsLength { get; }

    public override void Initialize(string name, NameValueCollection config)
    {
      connectionString = TableAdapter.Initialize(base.Initialize, name, config, name, null);
    }

    public override void ProcessEvent(WebBaseEvent raisedEvent)
    {
      string details = raisedEvent.ToString();
      using (DbConnection connection = TableAdapter.Open(CreateConnection(), connectionString))
      {
        DbCommand command = TableAdapter.CreateCommand(connection, "INSERT INTO WebEvents VALUES (:p0, :p1, :p2, :p3, :p4, :Details)",
          raisedEvent.GetType().FullName, raisedEvent.EventCode, raisedEvent.EventDetailCode, raisedEvent.Message, DateTime.Now);
        TableAdapter.AddParameter(command, "Details", details.Substring(0, Math.Min(details.Length, MaxDetailsLength)));
        InitializeParams(command);
        command.ExecuteNonQuery();
      }
    }

    public override void Flush() { }

    public override void Shutdown() { }
  }
}
