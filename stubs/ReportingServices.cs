// Stand-in for Reporting Services and Report Designer, which no registry serves: the members that the extension,
// the designer and the example use, handing the server's calls on to the wrapped ADO.NET connection.
using System;

namespace Microsoft.ReportingServices.DataProcessing
{
  public enum CommandType { Text = 1, StoredProcedure = 4, TableDirect = 512 }

  public interface IDbCommand
  {
    string CommandText { set; }
    CommandType CommandType { get; set; }
    System.Data.IDataReader ExecuteReader();
  }

  public interface IDbConnectionExtension
  {
  }
}

namespace Microsoft.ReportingServices.DataExtensions
{
  public abstract class ConnectionWrapper
  {
    private readonly System.Data.IDbConnection connection;
    protected ConnectionWrapper(System.Data.IDbConnection connection) { this.connection = connection; }
    public abstract string LocalizedName { get; }
    public string ConnectionString { set { connection.ConnectionString = value; } }
    public void Open() { connection.Open(); }
    public DataProcessing.IDbCommand CreateCommand() { return new Command { inner = connection.CreateCommand() }; }

    private class Command : DataProcessing.IDbCommand
    {
      internal System.Data.IDbCommand inner;
      public string CommandText { set { inner.CommandText = value; } }
      public DataProcessing.CommandType CommandType { get; set; }
      public System.Data.IDataReader ExecuteReader() { return inner.ExecuteReader(); }
    }
  }
}

namespace Microsoft.ReportingServices.Diagnostics
{
  public sealed class ExtensionLocalizedNameAttribute : Attribute
  {
    public ExtensionLocalizedNameAttribute(Type type, string property) { }
  }
}

namespace Microsoft.ReportingServices.QueryDesigners
{
  /// <summary>The host sets m_command; Opened tells which editor opened.</summary>
  public abstract class VDTQueryDesigner
  {
    public DataProcessing.IDbCommand m_command;
    public string Opened;
    public abstract bool InitializeQueryDesigner();
    protected bool InitQueryDesigner() { Opened = "Text"; return true; }
    protected bool InitializeStoredProcQueryDesigner() { Opened = "StoredProcedure"; return true; }
  }
}
