/*
 * An empty secondary-setup model that only gives GenericModel a public parameterless constructor.
 */
namespace Simply.Domain.HomeWindows.SecondarySetup
{
	public class SecSetupMainModel : GenericModel
	{
		public SecSetupMainModel() { }
	}
}
