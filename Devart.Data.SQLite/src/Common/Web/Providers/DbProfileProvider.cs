using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Web.Profile;

namespace Devart.Common.Web.Providers
{
  /// <summary>Profile provider keeping each property's serialized value in a row; it has no ProfileManager searches.</summary>
  public abstract class DbProfileProvider : ProfileProvider, IDbProvider
  {
    private const string ByName = " WHERE ApplicationName = :ApplicationName AND UserName = :p0";
    private readonly string name, description;

    protected DbProfileProvider(string name, string description, DbProviderFactory factory)
    {
      this.name = name;
      this.description = description;
    }

    internal abstract TableAdapter CreateDataAccess();

    protected virtual object ReadField(IDataReader reader, int i, DbType dbType) { return reader.GetValue(i); }

    public string ConnectionString { get; private set; }

    public override string ApplicationName { get; set; }

    public override void Initialize(string name, NameValueCollection config)
    {
      ConnectionString = TableAdapter.Initialize(base.Initialize, name, config, this.name, description);
      ApplicationName = config["applicationName"] ?? "/";
    }

    // A property declared with no serializeAs is kept as a string if it is a string or primitive, else as XML.
    public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
    {
      SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
      foreach (SettingsProperty property in collection)
      {
        if (property.SerializeAs == SettingsSerializeAs.ProviderSpecific)
          property.SerializeAs = property.PropertyType == typeof(string) || property.PropertyType.IsPrimitive
            ? SettingsSerializeAs.String : SettingsSerializeAs.Xml;
        values.Add(new SettingsPropertyValue(property));
      }
      foreach (object[] row in CreateDataAccess().Query(ReadField, new[] { DbType.String, DbType.Object },
        "SELECT PropertyName, PropertyValue FROM Profiles" + ByName, context["UserName"]))
        if (values[(string)row[0]] != null)
          values[(string)row[0]].SerializedValue = row[1];
      return values;
    }

    public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
    {
      foreach (SettingsPropertyValue value in collection)
        if (value.IsDirty)
          CreateDataAccess().Execute("DELETE FROM Profiles" + ByName + " AND PropertyName = :p1; INSERT INTO Profiles VALUES " +
            "(:ApplicationName, :p0, :p1, :p2)", context["UserName"], value.Name, value.SerializedValue);
    }

    public override int DeleteProfiles(ProfileInfoCollection profiles)
    {
      return DeleteProfiles(profiles.Cast<ProfileInfo>().Select(p => p.UserName).ToArray());
    }

    public override int DeleteProfiles(string[] usernames)
    {
      return usernames.Count(u => CreateDataAccess().Execute("DELETE FROM Profiles" + ByName, u) > 0);
    }

    public override int DeleteInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate)
    {
      throw new NotSupportedException();
    }

    public override int GetNumberOfInactiveProfiles(ProfileAuthenticationOption authenticationOption, DateTime userInactiveSinceDate)
    {
      throw new NotSupportedException();
    }

    public override ProfileInfoCollection GetAllProfiles(ProfileAuthenticationOption authenticationOption, int pageIndex,
      int pageSize, out int totalRecords) { throw new NotSupportedException(); }

    public override ProfileInfoCollection GetAllInactiveProfiles(ProfileAuthenticationOption authenticationOption,
      DateTime userInactiveSinceDate, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }

    public override ProfileInfoCollection FindProfilesByUserName(ProfileAuthenticationOption authenticationOption,
      string usernameToMatch, int pageIndex, int pageSize, out int totalRecords) { throw new NotSupportedException(); }

    public override ProfileInfoCollection FindInactiveProfilesByUserName(ProfileAuthenticationOption authenticationOption,
      string usernameToMatch, DateTime userInactiveSinceDate, int pageIndex, int pageSize, out int totalRecords)
    {
      throw new NotSupportedException();
    }
  }
}
