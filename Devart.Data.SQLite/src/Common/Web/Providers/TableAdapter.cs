using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Configuration.Provider;
using System.Data;
using System.Data.Common;

namespace Devart.Common.Web.Providers
{
  internal interface IDbProvider
  {
    string ConnectionString { get; }
  }

  /// <summary>The providers' data access: arguments bind to :p0, :p1 and so on, and :ApplicationName to the application.</summary>
  internal class TableAdapter
  {
    private readonly DbProviderFactory factory;
    private readonly string connectionString, applicationName;

    internal TableAdapter(ProviderBase provider, DbProviderFactory factory, string applicationName)
    {
      this.factory = factory;
      this.connectionString = ((IDbProvider)provider).ConnectionString;
      this.applicationName = applicationName;
    }

    // Returns the connection string that connectionStringName names.
    internal static string Initialize(Action<string, NameValueCollection> initialize, string name, NameValueCollection config,
      string defaultName, string description)
    {
      config["description"] = config["description"] ?? description;
      initialize(name ?? defaultName, config);
      return ConfigurationManager.ConnectionStrings[config["connectionStringName"]].ConnectionString;
    }

    internal static DbConnection Open(DbConnection connection, string connectionString)
    {
      connection.ConnectionString = connectionString;
      connection.Open();
      return connection;
    }

    internal static void AddParameter(DbCommand command, string name, object value)
    {
      DbParameter parameter = command.CreateParameter();
      parameter.ParameterName = name;
      parameter.Value = value ?? DBNull.Value;
      command.Parameters.Add(parameter);
    }

    internal static DbCommand CreateCommand(DbConnection connection, string sql, params object[] args)
    {
      DbCommand command = connection.CreateCommand();
      command.CommandText = sql;
      for (int i = 0; i < args.Length; i++)
        AddParameter(command, "p" + i, args[i]);
      return command;
    }

    internal DbCommand Command(DbConnection connection, string sql, params object[] args)
    {
      DbCommand command = CreateCommand(connection, sql, args);
      AddParameter(command, "ApplicationName", applicationName);
      return command;
    }

    internal int Execute(string sql, params object[] args)
    {
      using (DbConnection connection = Open(factory.CreateConnection(), connectionString))
        return Command(connection, sql, args).ExecuteNonQuery();
    }

    internal List<object[]> Query(Func<IDataReader, int, DbType, object> read, DbType[] types, string sql, params object[] args)
    {
      List<object[]> rows = new List<object[]>();
      using (DbConnection connection = Open(factory.CreateConnection(), connectionString))
      using (IDataReader reader = Command(connection, sql, args).ExecuteReader())
        while (reader.Read())
        {
          object[] row = new object[types.Length];
          for (int i = 0; i < row.Length; i++)
            row[i] = reader.IsDBNull(i) ? null : read(reader, i, types[i]);
          rows.Add(row);
        }
      return rows;
    }
  }
}
