/*
 * Wraps one account-history row in a typed entity and loads a list of such rows. Each AcctHistData
 * property reads and writes a field of its AcctHistDataDHO, so the entity keeps no state of its
 * own. The default constructor creates an empty DHO, and the other constructor wraps one supplied
 * by the data layer. AcctHistDataList.Load asks AcctHistDataDLO for rows on the global connection
 * operation and passes the result to TransformDHOList, and TransformDHO turns each DHO back into
 * an entity.
 */
using System;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.Domain.Entities
{
	public class AcctHistData : TransientEntity
	{
		#region constructors
		public AcctHistData()
		{
			AcctHistDataDHO dho = new AcctHistDataDHO();
			base.TransientDHO = dho;
		}

		public AcctHistData( AcctHistDataDHO dho )
			: base( dho )
		{ }
		#endregion

		#region public properties
		public Int16 HistSet
		{
			get { return this.MyTransientDHO.nHistSet; }
			set { this.MyTransientDHO.nHistSet = value; }
		}
		public int ActIntId
		{
			get { return this.MyTransientDHO.lActIntId; }
			set { this.MyTransientDHO.lActIntId = value; }
		}
		public int Id
		{
			get { return this.MyTransientDHO.lId; }
			set { this.MyTransientDHO.lId = value; }
		}
		public int ActHIntId
		{
			get { return this.MyTransientDHO.lActHIntId; }
			set { this.MyTransientDHO.lActHIntId = value; }
		}
		public int ActNum
		{
			get { return this.MyTransientDHO.lActNum; }
			set { this.MyTransientDHO.lActNum = value; }
		}
		public string ActName
		{
			get { return this.MyTransientDHO.sActName; }
			set { this.MyTransientDHO.sActName = value; }
		}
		public string YearDesc
		{
			get { return this.MyTransientDHO.sYearDesc; }
			set { this.MyTransientDHO.sYearDesc = value; }
		}
		#endregion

		#region private and internal properties
		/// <summary>
		/// Uses an as-cast, so it yields null if TransientDHO holds another DHO type, and every
		/// property above then throws NullReferenceException.
		/// </summary>
		public AcctHistDataDHO MyTransientDHO
		{
			get { return this.TransientDHO as AcctHistDataDHO; }
		}
		#endregion
	}

	public class AcctHistDataList : TransientEntityList<AcctHistData>
	{
		#region public methods
		public void Load()
		{
			this.TransformDHOList( new AcctHistDataDLO().Load( ConnectionManager.Instance.GlobalOperation ) );
		}
		#endregion

		#region protected methods
		protected override AcctHistData TransformDHO( TransientDHO dho )
		{
			// A direct cast, so a DHO of any other type throws InvalidCastException instead of
			// producing an entity.
			AcctHistDataDHO locDHO = (AcctHistDataDHO) dho;
			return new AcctHistData( locDHO );
		}
		#endregion
	}
}
