/*
 * Wraps a Report and asks the user, through the system alert, to reconfirm deleting a report
 * options template. It returns true only when the answer is Yes.
 */
using Simply.Domain;
using Simply.Domain.Utility;

namespace Simply.Framework.Domain.Reports
{
   public class ReportModel : GenericModel
   {
      private Report m_report;

      public ReportModel(Report report)
      {
         m_report = report;
      }

      public bool ReconfirmTemplateDeletion()
      {
         if (SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.undefined, "Alert", "ALRT_RECONFIRMRPTOPTDELETION")) == AlertResult.Yes)
         {
            return true;
         }
         return false;
      }
   }
}
