using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// HistFiscalYearRange List object
	/// </summary>
	public class HistFiscalYearRangeList:TransientEntityList<HistFiscalYearRange>
	{
        /// <summary>
        /// Load the current list object from the DHO 
        /// </summary>
        public void Load()
        {
            // Fills this list from the history fiscal-year rows read through the shared global
            // connection, wrapping each row in a HistFiscalYearRange entity.
            this.TransformDHOList(new HistFiscalYearRangeDLO().Load(ConnectionManager.Instance.GlobalOperation));
        }

        /// <summary>
        /// Method to generically convert any type of DHO to the specific type of DHO for this list type 
        /// </summary>
        /// <param name="dho">The DHO that needs to be cast to the proper type for use on this list</param>
        /// <returns>The entity wrapping the DHO</returns>
        protected override HistFiscalYearRange TransformDHO(TransientDHO dho)
        {
            // The cast throws InvalidCastException if the loader returns any DHO type other than
            // HistFiscalYearRangeDHO.
            HistFiscalYearRangeDHO histFiscalYearRangesDHO = (HistFiscalYearRangeDHO)dho;
            // Each entity wraps the loaded DHO itself, so its property setters write straight into
            // that row object.
            return new HistFiscalYearRange(histFiscalYearRangesDHO);
        }
	}
}
