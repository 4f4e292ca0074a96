// Stands in for the legacy host program's help-topic ids (its help file is outside the project).
// Only the topics the code names; a message carries the id for the host to open help with.
namespace Simply.Domain
{
	public enum FormHelp
	{
		BadWarningDate = 1
	}
}
