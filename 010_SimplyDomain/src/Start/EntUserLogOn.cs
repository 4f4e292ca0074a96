/*
 * Inherits PreUserLogOn unchanged, so it uses that class's exclusive-database message.
 */
namespace Simply.Domain.Start
{
	public class EntUserLogOn : PreUserLogOn
	{
	}
}
