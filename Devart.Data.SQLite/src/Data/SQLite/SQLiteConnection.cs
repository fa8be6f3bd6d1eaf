using System;
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace Devart.Data.SQLite
{
  public class SQLiteConnection : SqliteConnection
  {
    public override SqliteCommand CreateCommand() { return new SQLiteCommand { Connection = this, Transaction = Transaction }; }
  }

  public class SQLiteCommand : SqliteCommand, ICloneable
  {
    public override SqliteParameter CreateParameter() { return new SQLiteParameter(); }

    public object Clone()
    {
      SQLiteCommand command = new SQLiteCommand { CommandText = CommandText, Connection = Connection };
      foreach (SqliteParameter p in Parameters)
        command.Parameters.Add(new SQLiteParameter { ParameterName = p.ParameterName, SqliteType = p.SqliteType, Value = p.Value });
      return command;
    }
  }

  public class SQLiteParameter : SqliteParameter
  {
    public SQLiteType SQLiteType { set { SqliteType = (SqliteType)value; } }
  }

  public enum SQLiteType
  {
    NText = (int)SqliteType.Text,
    Blob = (int)SqliteType.Blob
  }

  public sealed class SQLiteProviderFactory : DbProviderFactory
  {
    public static readonly SQLiteProviderFactory Instance = new SQLiteProviderFactory();
    public override DbConnection CreateConnection() { return new SQLiteConnection(); }
    public override DbCommand CreateCommand() { return new SQLiteCommand(); }
    public override DbParameter CreateParameter() { return new SQLiteParameter(); }
    public override DbDataAdapter CreateDataAdapter() { return new DataAdapter(); }

    private class DataAdapter : DbDataAdapter { }
  }
}
