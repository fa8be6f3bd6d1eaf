using System.Data;
using System.Resources;
using System.Security.Permissions;

using Microsoft.ReportingServices;
using Microsoft.ReportingServices.Diagnostics;
using Microsoft.ReportingServices.DataProcessing;
using Microsoft.ReportingServices.DataExtensions;

namespace Devart.Data.SQLite.ReportingServices
{
  /// <summary>
  /// The attribute looks up the display name by the property name "SQLiteProviderLocalizedName" on
  /// this type, so renaming that property would break the lookup.
  /// </summary>
  [ExtensionLocalizedName(typeof(SQLiteConnectionWrapper), "SQLiteProviderLocalizedName")]

  public class SQLiteConnectionWrapper : ConnectionWrapper, IDbConnectionExtension
  {
    /// <summary>
    /// Constructor. The connection wrapper wraps the .NET data provider's IDbConnection.
    /// </summary>
    public SQLiteConnectionWrapper() : base(new SQLiteConnection())
    {
      new Devart.Common.ProviderVersionInformation();
    }

    /// <summary>
    /// Locale specific name for the data extension.
    /// </summary>
    public override string LocalizedName
    {
      // This returns the same fixed name as the static property, so the attribute and the instance
      // report one display name.
      get { return SQLiteProviderLocalizedName; }
    }

    /// <summary>
    /// Windows impersonate user name
    /// </summary>
    /// <remarks>
    /// The user name to impersonate for the SQL connection
    /// </remarks>
    /// <value>The constructed string for impersonate</value>
    public string Impersonate
    {
      // The setter discards the value because the database does not impersonate a user.
      set { }
    }

    /// <summary>
    /// Indicates whether the connection uses integrated security or not.
    /// </summary>
    /// <remarks>
    /// Where false, the UserName and Password should be supplied
    /// in the datasource extension configuration or through data
    /// source credentials.
    /// </remarks>
    /// <value>If true, the connection uses integrated security when connecting
    /// to the database.</value>
    public bool IntegratedSecurity
    {
      get
      {
        // This always returns false, so the server never treats this source as using integrated
        // security.
        return false;
      }
      // The setter discards the value, so the getter keeps returning false.
      set { }
    }

    /// <summary>
    /// Password
    /// </summary>
    /// <remarks>
    /// The password for connecting to the database, it should be supplied either
    /// through the datasource extension configuration or through data source
    /// credentials.
    /// </remarks>
    /// <value>The constructed string for password</value>
    public string Password
    {
      // The setter discards the value because the database file needs no password.
      set { }
    }

    /// <summary>
    /// User name
    /// </summary>
    /// <remarks>
    /// The user name for connection to the database should be supplied either
    /// through the datasource extension configuration or through data source
    /// credentials.
    /// </remarks>
    /// <value>The constructed string for user name</value>
    public string UserName
    {
      // The setter discards the value because the database file needs no user name.
      set { }
    }

    /// <summary>
    /// SQLite Provider Localized name
    /// </summary>
    public static string SQLiteProviderLocalizedName
    {
      get 
      { 
        return "Devart.Data.SQLite";
      }
    }
  }
}
