namespace Devart.Common
{
	public class ProviderVersionInformation
	{
	}
}
