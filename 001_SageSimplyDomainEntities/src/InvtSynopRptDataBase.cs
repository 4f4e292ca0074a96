/*
 * Provides the shared behaviour of inventory synopsis report rows while leaving storage of the
 * item columns to subclasses. Subclasses implement the abstract column properties. This base
 * derives ItemNo, ItemDescription and the current-language unit properties from those
 * implementations. GetPropertyValue resolves report lookups by name through a switch that calls
 * the overridden properties, and it is virtual so a subclass can add its own names and defer the
 * rest here. Child rows are kept in a list typed to this base class.
 */
using System;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Domain.Entities.TransientObjects.Reports;
using Sage.Simply.Domain.Entities.TransientObjects.Reports.InventoryReports;

using Sage.Simply.DataViewerFramework.Data;
using System.Collections.Generic;
using System.Collections;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Abstract, so rows exist only as subclass instances. Unlike the concrete report entities, the
    /// parameterless constructor here assigns no DHO, leaving that to the subclass or to the
    /// constructor that takes a DHO.
    /// </summary>
    [Serializable]
    public abstract class InvtSynopRptDataBase : TransientEntity, IInventUnitData, 
        IInvtWithLocData, IDataWithSubDetail, IPropValLookup
    {
        #region Constructors
        /// <summary>
        /// Creates the BSI without assigning a data object
        /// </summary>
        public InvtSynopRptDataBase()
        {
        }

        /// <summary>
        /// Dataobject with parameters assigns it to this BSI
        /// </summary>
        public InvtSynopRptDataBase(TransientDHO dho)
            : base(dho)
        {
        }
        #endregion

        public string ItemNo
        {
            get { return PartCode; }
        }

        /// <summary>
        /// Reads Name or NameF through the subclass overrides, choosing between them by calling
        /// SimplyLanguage.Instance.UseEnglish() on every call.
        /// </summary>
        public string ItemDescription
        {
            get
            {
                return SimplyLanguage.Instance.UseEnglish()
                    ? this.Name
                    : this.NameF;
            }
        }

        /// <summary>
        /// Each concrete subclass must implement every abstract column. The derived properties and
        /// GetPropertyValue below call these columns virtually, so a subclass implementation that
        /// throws also makes the matching lookup throw.
        /// </summary>
        public abstract int InventId
        {
            get;
            set;
        }

        public abstract int InvLocId
        {
            get;
            set;
        }

        public abstract string PartCode
        {
            get;
            set;
        }

        public abstract string Name
        {
            get;
            set;
        }

        public abstract string NameF
        {
            get;
            set;
        }

        public abstract string SellUnit
        {
            get;
            set;
        }

        public abstract string BuyUnit
        {
            get;
            set;
        }

        public abstract string StockUnit
        {
            get;
            set;
        }

        public abstract string SellUnitF
        {
            get;
            set;
        }

        public abstract string BuyUnitF
        {
            get;
            set;
        }

        /// <summary>
        /// The partner of StockUnit that StockUnitInCurrentLang uses when UseEnglish() is false.
        /// </summary>
        public abstract string StockUntF
        {
            get;
            set;
        }

        public abstract double SellRel
        {
            get;
            set;
        }

        public abstract double BuyRel
        {
            get;
            set;
        }

        public abstract bool SellAsStk
        {
            get;
            set;
        }

        public abstract bool BuyAsStk
        {
            get;
            set;
        }

        public abstract bool SellToStk
        {
            get;
            set;
        }

        public abstract bool BuyToStk
        {
            get;
            set;
        }
        /// <summary>
        /// Writes go to only one column of the pair. For example, when UseEnglish() is false,
        /// setting SellUnitInCurrentLang to "unité" calls the SellUnitF override and leaves
        /// SellUnit as it was.
        /// </summary>
        public string SellUnitInCurrentLang
        {
            get
            {
                if (SimplyLanguage.Instance.UseEnglish())
                    return this.SellUnit;
                return this.SellUnitF;
            }
            set
            {
                if (SimplyLanguage.Instance.UseEnglish())
                    this.SellUnit = value;
                else
                    this.SellUnitF = value;
            }
        }

        public string BuyUnitInCurrentLang
        {
            get
            {
                if (SimplyLanguage.Instance.UseEnglish())
                    return this.BuyUnit;
                return this.BuyUnitF;
            }
            set
            {
                if (SimplyLanguage.Instance.UseEnglish())
                    this.BuyUnit = value;
                else
                    this.BuyUnitF = value;
            }
        }

        public string StockUnitInCurrentLang
        {
            get
            {
                if (SimplyLanguage.Instance.UseEnglish())
                    return this.StockUnit;
                return this.StockUntF;
            }
            set
            {
                if (SimplyLanguage.Instance.UseEnglish())
                    this.StockUnit = value;
                else
                    this.StockUntF = value;
            }
        }

        /// <summary>
        /// Typed as List&lt;InvtSynopRptDataBase&gt;, so its elements may be instances of any
        /// subclass, but the list itself must be declared with that element type.
        /// </summary>
        private List<InvtSynopRptDataBase> m_subLocLines;

        public IList SubDetailItems
        {
            get { return m_subLocLines; }
            // as returns null for any other IList, including a List typed to a concrete subclass,
            // so assigning such a list stores null.
            set { m_subLocLines = value as List<InvtSynopRptDataBase>; }
        }

        /// <summary>
        /// Virtual, so a subclass can handle extra property names and call base.GetPropertyValue
        /// for the rest. Matching is case-sensitive. Unlike in InvtStatRptData, the
        /// current-language unit properties are listed here. A subclass's extra columns reach the
        /// reflection helper unless the subclass overrides this method.
        /// </summary>
        public virtual object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "InventId": return InventId;
                case "InvLocId": return InvLocId;
                case "ItemNo": return ItemNo;
                case "PartCode": return PartCode;
                case "Name": return Name;
                case "NameF": return NameF;
                case "SellUnit": return SellUnit;
                case "BuyUnit": return BuyUnit;
                case "StockUnit": return StockUnit;
                case "SellUnitF": return SellUnitF;
                case "BuyUnitF": return BuyUnitF;
                case "StockUntF": return StockUntF;
                case "SellRel": return SellRel;
                case "BuyRel": return BuyRel;
                case "SellAsStk": return SellAsStk;
                case "BuyAsStk": return BuyAsStk;
                case "SellToStk": return SellToStk;
                case "BuyToStk": return BuyToStk;
                case "ItemDescription": return ItemDescription;
                case "SellUnitInCurrentLang": return SellUnitInCurrentLang;
                case "BuyUnitInCurrentLang": return BuyUnitInCurrentLang;
                case "StockUnitInCurrentLang": return StockUnitInCurrentLang;
                case "SubDetailItems": return SubDetailItems;
                default:
                    return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }
        }
    }
}
