/*
 * Represents one row of the inventory synopsis report and loads those rows for given lists of item
 * ids and location ids. Properties declared as overrides satisfy InvtSynopRptDataBase. The rest
 * (the service flag, the Sum totals, Price and GroupCode) exist only here. All of them read and
 * write the wrapped InvtSynopRptDataDHO. GetPropertyValue answers by name for the members this
 * class adds and defers the inherited ones to the base lookup. The list offers two loaders, one
 * taking a home currency id and one taking a limitItems switch, and both fill the list through
 * TransformDHOList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.Domain.Entities
{
	[Serializable]
	public class InvtSynopRptData : InvtSynopRptDataBase
	{
		#region constructors
		public InvtSynopRptData()
		{
			InvtSynopRptDataDHO dho = new InvtSynopRptDataDHO();
			this.TransientDHO = dho;
		}

		public InvtSynopRptData( InvtSynopRptDataDHO dho )
			: base( dho )
		{ }
		#endregion

		#region public properties
		/// <summary>
		/// Because this is an override, base-class code that reads InventId gets the DHO's
		/// lInventId.
		/// </summary>
		public override int InventId
		{
			get { return MyTransientDHO.lInventId; }
			set { MyTransientDHO.lInventId = value; }
		}
		public override string PartCode
		{
			get { return MyTransientDHO.sPartCode; }
			set { MyTransientDHO.sPartCode = value; }
		}
		/// <summary>
		/// Unlike AcctListRptData.Name, this returns sName whatever the language; the other name is
		/// the separate NameF.
		/// </summary>
		public override string Name
		{
			get { return MyTransientDHO.sName; }
			set { MyTransientDHO.sName = value; }
		}
		public override string NameF
		{
			get { return MyTransientDHO.sNameF; }
			set { MyTransientDHO.sNameF = value; }
		}
		public override bool SellAsStk
		{
			get { return MyTransientDHO.bSellAsStk; }
			set { MyTransientDHO.bSellAsStk = value; }
		}
		public override bool BuyAsStk
		{
			get { return MyTransientDHO.bBuyAsStk; }
			set { MyTransientDHO.bBuyAsStk = value; }
		}
		public override bool SellToStk
		{
			get { return MyTransientDHO.bSellToStk; }
			set { MyTransientDHO.bSellToStk = value; }
		}
		public override bool BuyToStk
		{
			get { return MyTransientDHO.bBuyToStk; }
			set { MyTransientDHO.bBuyToStk = value; }
		}
		public override string SellUnit
		{
			get { return MyTransientDHO.sSellUnit; }
			set { MyTransientDHO.sSellUnit = value; }
		}
		public override string BuyUnit
		{
			get { return MyTransientDHO.sBuyUnit; }
			set { MyTransientDHO.sBuyUnit = value; }
		}
		public override string StockUnit
		{
			get { return MyTransientDHO.sStockUnit; }
			set { MyTransientDHO.sStockUnit = value; }
		}
		public override string SellUnitF
		{
			get { return MyTransientDHO.sSellUnitF; }
			set { MyTransientDHO.sSellUnitF = value; }
		}
		public override string BuyUnitF
		{
			get { return MyTransientDHO.sBuyUnitF; }
			set { MyTransientDHO.sBuyUnitF = value; }
		}
		public override string StockUntF
		{
			get { return MyTransientDHO.sStockUntF; }
			set { MyTransientDHO.sStockUntF = value; }
		}
		public override double SellRel
		{
			get { return MyTransientDHO.dSellRel; }
			set { MyTransientDHO.dSellRel = value; }
		}
		public override double BuyRel
		{
			get { return MyTransientDHO.dBuyRel; }
			set { MyTransientDHO.dBuyRel = value; }
		}
		/// <summary>
		/// This is the first of the members declared without override; each of them needs its own
		/// case in GetPropertyValue below to be reachable by name.
		/// </summary>
		public bool Service
		{
			get { return MyTransientDHO.bService; }
			set { MyTransientDHO.bService = value; }
		}
		public double SumInStock
		{
			get { return MyTransientDHO.dSumInStock; }
			set { MyTransientDHO.dSumInStock = value; }
		}
		public double SumCostStk
		{
			get { return MyTransientDHO.dSumCostStk; }
			set { MyTransientDHO.dSumCostStk = value; }
		}
		public double SumOrderPt
		{
			get { return MyTransientDHO.dSumOrderPt; }
			set { MyTransientDHO.dSumOrderPt = value; }
		}
		public double SumLastCost
		{
			get { return MyTransientDHO.dSumLastCost; }
			set { MyTransientDHO.dSumLastCost = value; }
		}
		public double SumQtyOnOrd
		{
			get { return MyTransientDHO.dSumQtyOnOrd; }
			set { MyTransientDHO.dSumQtyOnOrd = value; }
		}
		public double SumLastPPrce
		{
			get { return MyTransientDHO.dSumLastPPrce; }
			set { MyTransientDHO.dSumLastPPrce = value; }
		}
		public double SumQOnSalOrd
		{
			get { return MyTransientDHO.dSumQOnSalOrd; }
			set { MyTransientDHO.dSumQOnSalOrd = value; }
		}
		public double SumHInStock
		{
			get { return MyTransientDHO.dSumHInStock; }
			set { MyTransientDHO.dSumHInStock = value; }
		}
		public double SumHCostStk
		{
			get { return MyTransientDHO.dSumHCostStk; }
			set { MyTransientDHO.dSumHCostStk = value; }
		}
		/// <summary>
		/// Typed long rather than int, so the lookup by name returns it boxed as a long.
		/// </summary>
		public long SumCount
		{
			get { return MyTransientDHO.nSumCount; }
			set { MyTransientDHO.nSumCount = value; }
		}
		public double Price
		{
			get { return MyTransientDHO.dPrice; }
			set { MyTransientDHO.dPrice = value; }
		}
		public override int InvLocId
		{
			get { return MyTransientDHO.lInvLocId; }
			set { MyTransientDHO.lInvLocId = value; }
		}
		public string GroupCode
		{
			get { return MyTransientDHO.sGroupCode; }
			set { MyTransientDHO.sGroupCode = value; }
		}
		#endregion

		#region private and internal properties
		/// <summary>
		/// An as-cast, so it is null if TransientDHO is another DHO type, and every property then
		/// throws NullReferenceException.
		/// </summary>
		public InvtSynopRptDataDHO MyTransientDHO
		{
			get { return this.TransientDHO as InvtSynopRptDataDHO; }
		}
		#endregion

		#region Overridables

		/// <summary>
		/// Equals Override
		/// </summary>
		/// <param name="o">The Object being compared</param>
		/// <returns>boolean value indicating result of the comparison</returns>
		public override bool Equals( object o )
		{
			// if we can't compare the base don't bother going any further
			if( !base.Equals( o ) )
				return false;

			// if we got this far, all should be well...
			return true;
		}

		/// <summary>
		/// Get the hashcode overrides
		/// </summary>
		/// <returns>int</returns>
		public override int GetHashCode()
		{
			// Returns the base hash, which matches Equals adding no checks of its own, so objects
			// the base calls equal keep equal hashes.
			return base.GetHashCode();
		}

		/// <summary>
		/// Clone override
		/// </summary>
		/// <returns>object</returns>
		public override object Clone()
		{
			// The cast assumes base.Clone() produces an InvtSynopRptData; anything else throws
			// InvalidCastException. Nothing is added after the base clone, so the result depends
			// entirely on base.Clone().
			InvtSynopRptData toRet = (InvtSynopRptData) base.Clone();

			return toRet;
		}

		/// <summary>
		/// Get Property value
		/// </summary>
		/// <param name="property">String value</param>
		/// <returns>object</returns>
		public override object GetPropertyValue( String property )
		{
			// if all else fails, try the base
			switch( property )
			{
				// Covers exactly the thirteen properties declared here without override.
				// Overridden members fall to the default branch: "SumCount" returns a boxed long,
				// while "InventId" goes to base.GetPropertyValue.
				case "Service": return this.Service;
				case "SumInStock": return this.SumInStock;
				case "SumCostStk": return this.SumCostStk;
				case "SumOrderPt": return this.SumOrderPt;
				case "SumLastCost": return this.SumLastCost;
				case "SumQtyOnOrd": return this.SumQtyOnOrd;
				case "SumLastPPrce": return this.SumLastPPrce;
				case "SumQOnSalOrd": return this.SumQOnSalOrd;
				case "SumHInStock": return this.SumHInStock;
				case "SumHCostStk": return this.SumHCostStk;
				case "SumCount": return this.SumCount;
				case "Price": return this.Price;
				case "GroupCode": return this.GroupCode;
				default: return base.GetPropertyValue( property );
			}
		}
		#endregion Overridables
	} // end class

	public class InvtSynopRptDataList : TransientEntityList<InvtSynopRptData>, IInvtSynopRptDataList
	{
		#region methods
		/// <summary>
		/// Passes both id lists, the filter and homeCurrId unchanged to InvtSynopRptDataDLO.Load on
		/// the global connection operation.
		/// </summary>
		public void Load( IList inventoryIds, IList locationIds, IBasicList filterCriteria, int homeCurrId )
		{
			this.TransformDHOList( new InvtSynopRptDataDLO().Load( ConnectionManager.Instance.GlobalOperation, inventoryIds, locationIds, filterCriteria, homeCurrId ) );
		}

		/// <summary>
		/// Takes the same inputs except that limitItems replaces homeCurrId, and routes them to the
		/// DLO's LoadWithLocations; both loaders yield the same entity type.
		/// </summary>
		public void LoadWithLocations( IList inventoryIds, IList locationIds, IBasicList filterCriteria, bool limitItems )
		{
			this.TransformDHOList( new InvtSynopRptDataDLO().LoadWithLocations( ConnectionManager.Instance.GlobalOperation, inventoryIds, locationIds, filterCriteria, limitItems ) );
		}

		protected override InvtSynopRptData TransformDHO( TransientDHO dho )
		{
			// A direct cast, so a DHO of another type throws InvalidCastException.
			InvtSynopRptDataDHO locDHO = (InvtSynopRptDataDHO) dho;
			return new InvtSynopRptData( locDHO );
		}

		#endregion
	} // end class
} // end namespace Sage.Simply.Domain.Entities
