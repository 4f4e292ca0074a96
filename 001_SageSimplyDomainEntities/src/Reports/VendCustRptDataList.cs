/*
 * Holds vendor or customer rows for the vendor and customer reports. Every select method creates a
 * new VendCustRptDataDLO and runs one query on ConnectionManager's global operation. SelectVendor
 * and SelectCustomer take no arguments. The overdue and aged selects pass an optional as-at date
 * plus the sort and filter lists through unchanged. The returned data holders go to
 * TransformDHOList, and TransformDHO wraps each one in a VendCustRptData.
 */
using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;
using Sage.Simply.Common.Interfaces;

namespace Sage.Simply.Domain.Entities.Reports
{
    public class VendCustRptDataList : TransientEntityList<VendCustRptData>
    {
        /// <summary>
        /// Takes no date, sort or filter arguments, so only the data layer's own query decides
        /// which vendors are returned and in what order.
        /// </summary>
        public void SelectVendor()
        {
            TransformDHOList((new VendCustRptDataDLO()).SelectVendor(ConnectionManager.Instance.GlobalOperation));
        }

        public void SelectCustomer()
        {
            TransformDHOList((new VendCustRptDataDLO()).SelectCustomer(ConnectionManager.Instance.GlobalOperation));
        }

        /// <summary>
        /// The as-at date is nullable and is passed on as given; the data layer decides what a null
        /// date means.
        /// </summary>
        public void SelectVendOverdue(DateTime? dateAsAt, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            TransformDHOList((new VendCustRptDataDLO()).SelectVendOverdue(ConnectionManager.Instance.GlobalOperation,
                dateAsAt, sortCriteria, filterCriteria));
        }

        public void SelectCustOverdue(DateTime? dateAsAt, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            TransformDHOList((new VendCustRptDataDLO()).SelectCustOverdue(ConnectionManager.Instance.GlobalOperation,
                dateAsAt, sortCriteria, filterCriteria));
        }

        public void SelectVendAged(DateTime? dateAsAt, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            TransformDHOList((new VendCustRptDataDLO()).SelectVendAged(ConnectionManager.Instance.GlobalOperation,
                dateAsAt, sortCriteria, filterCriteria));
        }

        public void SelectCustAged(DateTime? dateAsAt, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            TransformDHOList((new VendCustRptDataDLO()).SelectCustAged(ConnectionManager.Instance.GlobalOperation,
                dateAsAt, sortCriteria, filterCriteria));
        }

        /// <summary>
        /// The base CopyTo fills a new empty instance, so the clone keeps this list's type.
        /// </summary>
        public override object Clone()
        {
            VendCustRptDataList clone = new VendCustRptDataList();
            base.CopyTo(clone);

            return clone;
        }

        /// <summary>
        /// The cast throws InvalidCastException unless every select query returns
        /// VendCustRptDataDHO holders.
        /// </summary>
        protected override VendCustRptData TransformDHO(TransientDHO dho)
        {
            VendCustRptDataDHO realDHO = (VendCustRptDataDHO)dho;
            return new VendCustRptData(realDHO);
        }
    }

}
