// Stand-in for the Web Parts personalization types that Mono's System.Web lacks: the members the provider overrides.
namespace System.Web.UI.WebControls.WebParts
{
  public class WebPartManager
  {
  }

  public abstract class PersonalizationProvider : System.Configuration.Provider.ProviderBase
  {
    public abstract string ApplicationName { get; set; }

    protected abstract void LoadPersonalizationBlobs(WebPartManager webPartManager, string path, string userName,
      ref byte[] sharedDataBlob, ref byte[] userDataBlob);

    protected abstract void SavePersonalizationBlob(WebPartManager webPartManager, string path, string userName, byte[] dataBlob);

    protected abstract void ResetPersonalizationBlob(WebPartManager webPartManager, string path, string userName);
  }
}
