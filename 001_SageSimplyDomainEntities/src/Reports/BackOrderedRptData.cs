/*
 * Exposes one back-ordered line as read-only properties over a BackOrderedRptDataDHO. That DHO is
 * either an empty one made by the parameterless constructor or one supplied by the caller.
 */
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;

namespace Sage.Simply.Domain.Entities.Reports
{
	/// <summary>
	/// One back-ordered item line of a sales or purchase order, for the pending orders reports.
	/// </summary>
	public class BackOrderedRptData : TransientEntity
	{
		public BackOrderedRptData()
		{
			this.TransientDHO = new BackOrderedRptDataDHO();
		}

		public BackOrderedRptData(BackOrderedRptDataDHO dho) : base(dho)
		{
		}

		public int InventId
		{
			get { return this.MyTransientDHO.lInventId; }
		}

		public string PartCode
		{
			get { return this.MyTransientDHO.sPartCode; }
		}

		public string Desc
		{
			get { return this.MyTransientDHO.sDesc; }
		}

		public double Ordered
		{
			get { return this.MyTransientDHO.dOrdered; }
		}

		public double Remaining
		{
			get { return this.MyTransientDHO.dRemaining; }
		}

		public string Units
		{
			get { return this.MyTransientDHO.sUnits; }
		}

		public short UnitType
		{
			get { return this.MyTransientDHO.nUnitType; }
		}

		public BackOrderedRptDataDHO MyTransientDHO
		{
			// Uses as, so if TransientDHO holds another type this returns null and every property
			// getter above throws NullReferenceException.
			get { return this.TransientDHO as BackOrderedRptDataDHO; }
		}
	}
}
