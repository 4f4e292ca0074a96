/*
 * Typed list of vendor group report rows. Load asks a new VendorGrpListRptDataDLO for DHOs, using
 * the global connection operation and the caller's sort and filter criteria; the base
 * TransformDHOList then turns each DHO into a row through TransformDHO. Clone copies the items
 * into a new list with CopyTo.
 */
using System;
using System.Collections.Generic;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities.Reports {
  public class VendorGrpListRptDataList: TransientEntityList<VendorGrpListRptData> {
      public void Load(IBasicList sortCriteria, IBasicList filterCriteria) {
       VendorGrpListRptDataDLO vendor = new VendorGrpListRptDataDLO();
       base.TransformDHOList(vendor.Load(ConnectionManager.Instance.GlobalOperation, sortCriteria, filterCriteria));
     }
    public override Object Clone() {
      VendorGrpListRptDataList voGrpRptDataClone = new VendorGrpListRptDataList();
      this.CopyTo(voGrpRptDataClone);

      return voGrpRptDataClone;
    }

    /// <summary>
    /// Uses a direct cast, so a DHO of any other type throws InvalidCastException.
    /// </summary>
    protected override VendorGrpListRptData TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.TransientDHO dho) {
      VendorGrpListRptDataDHO VoGrpReportDataDHO = (VendorGrpListRptDataDHO) dho;
      return(new VendorGrpListRptData(VoGrpReportDataDHO));
    }

  } //end of class


} //end of namespace
