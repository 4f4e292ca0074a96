/*
 * Serial number invoice handling for lines whose numbers are typed in, filling in hooks of
 * SerialNumberInvoiceUtil. After each number is populated, it marks duplicates with unknown status
 * as errors and makes known numbers from the original transaction read-only. Before saving, it
 * checks the entered count against the required count, runs the validator's duplicate check and
 * sorts lines by lot id. It saves lot and quantity data only for unknown-status numbers.
 */
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;

namespace Simply.Domain.Support.SerialNumbers
{
    public class EnterSerialNumberInvoiceUtil : SerialNumberInvoiceUtil
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="model">serial number model.</param>
        public EnterSerialNumberInvoiceUtil(SerialNumberModelBase model)
            : base(model)
        {
        }

		/// <summary>
		/// After populated one serial number, perform post processing.
		/// </summary>
		protected override void PostPopulateSerialNumber(SerialNumberLineGridData line, int lotLocId)
		{
			if (SerialNumberInvoiceUtilDiff.ProceedPostPopulateSerialNumber())
			{
				short status = line.SerialNumLine.SerialNumberData.Status;
				// The two tests need opposite status values, so a line is either flagged as an
				// error or made read-only, never both.
				if (line.SerialNumLine.SerialNumberData.IsSerialNumDuplicate && status == SerialNumberRecordStatus.Unknown)
					line.IsErrorState = true;
				if (line.SerialNumLine.SerialNumberData.IsUsedInOriginalTransaction && status != SerialNumberRecordStatus.Unknown)
					line.ReadOnly = true;
			}
		}

		/// <summary>
		/// check qty entered and required, ask user if to fix.
		/// </summary>
		protected override void CheckQtyEnteredAndRequiredOnWindow()
		{
			// On a mismatch the user may accept the entered count. For example, entering 1 of 3
			// picks the singular text, and a YES answer sets QtyRequired to 1, so the check no
			// longer fails.
			if (SerialNumModel.NumberEntered != QtyRequired)
			{
				string message = string.Empty;
				if (SerialNumModel.NumberEntered > 1)
					message = Utility.SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_QTYENTERED_DONTMATCH");
				else
					message = Utility.SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_QTYENTERED_DONTMATCH_SIN");
                message = string.Format(message, SerialNumModel.NumberEntered, SerialNumModel.NumberRequired);
                if (Utility.SimplySystem.Instance.AlertInstance.AskAlert(new Utility.SimplyMessage(Utility.SimplyMessageId.RichClientFrame, message)) == Utility.AlertResult.YES)
					QtyRequired = SerialNumModel.NumberEntered;
			}
		}

		/// <summary>
        /// Check duplicates
        /// </summary>
        /// <returns></returns>
        protected override bool CheckHasDuplicate()
        {
            short reversedStatus = SerialNumberInvoiceUtilDiff.GetReversedStatus();
            SerialNumberLineGridData firstBadGridLine = null;
            // False is the serialNumberMustBeAvailable argument; the select variant passes true to
            // the same call.
            if (SerialNumValidator.HasDuplicate(SerialNumModel.SerialNumListDataLines, false, OrigLotList, reversedStatus, firstBadGridLine))
			{
				SerialNumberInvoiceUtilDiff.DisplayHadDuplicateAlert();
				return true;
			}
			return false;
		}

		protected override IComparer<SerialNumberLineGridData> CreateSortbyLotInSaveComparer()
		{
			// Lines are ordered by lot id only, unlike the select variant, which also orders by
			// serial number id within a lot.
			return new SortByLotId<SerialNumberLineGridData>();
		}

		protected override bool ShouldSaveLotAndQtyInfo(SerialNumberLineGridData data)
		{
			return (data.SerialNumLine.SerialNumberData.Status == SerialNumberRecordStatus.Unknown);
		}
	}
}
