/*
 * Loads vendor list records for the current company period and wraps each data row in a
 * VendorListRec. Load asks VendorListRecDLO for rows using the global connection, the fiscal start
 * and the session date. The base TransformDHOList then calls TransformDHO once for each row.
 */
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.Domain.Entities
{
    public class VendorListRecList : TransientEntityList<VendorListRec>, IListRectList
    {
        #region Public Methods

        public void Load()
        {
            VendorListRecDLO vendorListDLO = new VendorListRecDLO();
            System.Collections.Generic.List<TransientDHO> dhos = vendorListDLO.Load(ConnectionManager.Instance.GlobalOperation, 
                Company.Instance.FiscalStart.Value, CompShared.Instance.SessionDate.Value);
			
			base.TransformDHOList(dhos);
		}

        public override object Clone()
        {
            VendorListRecList records = new VendorListRecList();
            CopyTo(records);

            return records;
        }

        #endregion

		#region Protected Methods

		protected override VendorListRec TransformDHO( TransientDHO dho )
		{
			// The cast throws InvalidCastException if the loader returns a row of another type.
			VendorListRecDHO record = ( VendorListRecDHO ) dho;
			return new VendorListRec( record );
		}

		#endregion
	}
}
