/*
 * A learn-system model for support actions: it adds three parameterless public methods and keeps
 * no state of its own.
 */
using Sage.Simply.WebService;
using Simply.Domain.Utility;
using Simply.Domain.LearnSystem.Common;

namespace Simply.Domain.LearnSystem.Support
{
    public class SupportModel : LearnSystemModel
    {
        public SupportModel()
        {
        }

        public void DoChat()
        {
        }

        public void DoConnect()
        {
        }

        public void DoFindConsultant()
        {
        }
    }
}
