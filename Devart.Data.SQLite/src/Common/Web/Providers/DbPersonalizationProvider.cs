extern alias stubs;
using System.Collections.Specialized;
using System.Data;
using System.Data.Common;
using System.Linq;
using stubs::System.Web.UI.WebControls.WebParts;

namespace Devart.Common.Web.Providers
{
  /// <summary>Web Parts personalization provider keeping a blob per page path: a shared one (no user name) and one per user.</summary>
  public abstract class DbPersonalizationProvider : PersonalizationProvider, IDbProvider
  {
    private const string ByPath = " WHERE ApplicationName = :ApplicationName AND Path = :p0 AND UserName IS :p1";

    protected abstract DbConnection CreateConnection();

    protected virtual void SetBlobType(DbParameter parameter) { }

    internal abstract TableAdapter CreateDataAccess();

    public string ConnectionString { get; private set; }

    public override void Initialize(string name, NameValueCollection config)
    {
      ConnectionString = TableAdapter.Initialize(base.Initialize, name, config, name, null);
      ApplicationName = config["applicationName"] ?? "/";
    }

    public override string ApplicationName { get; set; }

    private byte[] Load(string path, string userName)
    {
      return (byte[])CreateDataAccess().Query((r, i, t) => r.GetValue(i), new[] { DbType.Binary },
        "SELECT Blob FROM Personalization" + ByPath, path, userName).Select(r => r[0]).FirstOrDefault();
    }

    protected override void LoadPersonalizationBlobs(WebPartManager webPartManager, string path, string userName,
      ref byte[] sharedDataBlob, ref byte[] userDataBlob)
    {
      sharedDataBlob = Load(path, null);
      userDataBlob = userName == null ? null : Load(path, userName);
    }

    protected override void SavePersonalizationBlob(WebPartManager webPartManager, string path, string userName, byte[] dataBlob)
    {
      using (DbConnection connection = TableAdapter.Open(CreateConnection(), ConnectionString))
      {
        DbCommand command = CreateDataAccess().Command(connection, "DELETE FROM Personalization" + ByPath +
          "; INSERT INTO Personalization VALUES (:ApplicationName, :p0, :p1, :p2)", path, userName, dataBlob);
        SetBlobType(command.Parameters[2]);
        command.ExecuteNonQuery();
      }
    }

    protected override void ResetPersonalizationBlob(WebPartManager webPartManager, string path, string userName)
    {
      CreateDataAccess().Execute("DELETE FROM Personalization" + ByPath, path, userName);
    }
  }
}
