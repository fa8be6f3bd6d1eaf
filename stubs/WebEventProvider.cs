// Stand-in for the WebEventProvider that Mono's System.Web lacks: the members the provider overrides.
namespace System.Web.Management
{
  public abstract class WebEventProvider : System.Configuration.Provider.ProviderBase
  {
    public abstract void ProcessEvent(WebBaseEvent raisedEvent);

    public abstract void Flush();

    public abstract void Shutdown();
  }
}
