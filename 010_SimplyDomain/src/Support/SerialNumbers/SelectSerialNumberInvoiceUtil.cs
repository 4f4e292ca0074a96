/*
 * Serial number invoice handling for lines whose numbers are picked from existing ones, with a
 * result list of serial numbers exposed to callers. After each number is populated, it locks
 * original-transaction numbers that can no longer be added as available, and flags lines from
 * another lot location or with a known status outside the original transaction. The quantity,
 * duplicate, sort and save hooks mirror the entered variant, but they prompt with selected-count
 * texts, pass true for availability and save lot data for every line.
 */
using System.Collections.Generic;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Support.SerialNumbers
{
    public class SelectSerialNumberInvoiceUtil : SerialNumberInvoiceUtil
    {
        private InvSerialNumberList m_resultList;

        public SelectSerialNumberInvoiceUtil(SerialNumberModelBase model)
            : base(model)
        {
            // The result list starts empty and is replaced only through ResultSerialNumList.
            m_resultList = new InvSerialNumberList();
        }

        public InvSerialNumberList ResultSerialNumList
        {
            get { return m_resultList; }
            set { m_resultList = value; }
        }

		/// <summary>
		/// After populated one serial number, perform post processing.
		/// </summary>
		protected override void PostPopulateSerialNumber(SerialNumberLineGridData line, int lotLocId)
		{
			if (SerialNumberInvoiceUtilDiff.ProceedPostPopulateSerialNumber())
			{
				// Because && binds tighter than ||, the later error test reads as (known status
				// and not in the original transaction) or lotLocId != 1. So an unknown-status line
				// with lotLocId 2 is still flagged.
				short status = line.SerialNumLine.SerialNumberData.Status;
				bool usedInOrigTransaction = line.SerialNumLine.SerialNumberData.IsUsedInOriginalTransaction;
				// A known-status number from the original transaction that can't be added as
				// available under the reversed status is locked, and the return skips the error
				// test below.
				if (status != SerialNumberRecordStatus.Unknown)
				{
					if (usedInOrigTransaction && !SerialNumValidator.CanSerialNumBeAddedAsAvailable(line.SerialNumberString, SerialNumberInvoiceUtilDiff.GetReversedStatus()))
					{
						line.ReadOnly = true;
						return;
					}
				}
				// a serial number with a status that is not in the original transaction,
				// or one in another location, is flagged as an error.
				if (status != SerialNumberRecordStatus.Unknown && !usedInOrigTransaction || lotLocId != 1)
					line.IsErrorState = true;
			}
		}

		/// <summary>
		/// check qty entered and required, ask user if to fix.
		/// </summary>
		protected override void CheckQtyEnteredAndRequiredOnWindow()
		{
			// This is the same accept-or-keep prompt as the entered variant, using the
			// selected-count message texts.
			if (SerialNumModel.NumberEntered != QtyRequired)
			{
				string message = string.Empty;
				if (SerialNumModel.NumberEntered > 1)
					message = Utility.SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_QTYSELECTED_DONTMATCH");
				else
					message = Utility.SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_QTYSELECTED_DONTMATCH_SIN");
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
            // Passes true for serialNumberMustBeAvailable, where the entered variant passes false.
            if (SerialNumValidator.HasDuplicate(SerialNumModel.SerialNumListDataLines, true, OrigLotList, reversedStatus, firstBadGridLine))
			{
				SerialNumberInvoiceUtilDiff.DisplayHadDuplicateAlert();
				return true;
			}
			return false;
		}

		protected override IComparer<SerialNumberLineGridData> CreateSortbyLotInSaveComparer()
		{
			// Orders by lot id, then by serial number id within a lot, so saved lines are grouped
			// by lot in id order.
			return new SortByLotIdSerialNumId<SerialNumberLineGridData>();
		}

		protected override bool ShouldSaveLotAndQtyInfo(SerialNumberLineGridData data)
		{
			// Every line saves its lot and quantity data, whatever its status.
			return true;
		}
	}
}
