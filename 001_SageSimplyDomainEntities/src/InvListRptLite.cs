/*
 * Represents one item row for a list report, holding part code, names, stock unit and price, built
 * on ListRptData and backed by the InvListRptLiteDHO from MyTransientDHO. It overrides Name and
 * Inactive to use the DHO. It also turns the five UsrDfnd properties into constant empty strings
 * that ignore writes. The ToUse properties pick the English or alternate text on each read, and
 * GetPropertyValue answers the row's own names before falling back to ListRptData.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Reports;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Summary description for InvListRptLite.
    /// </summary>
    public class InvListRptLite : ListRptData
    {
        // Make sure these two lines are in every collection entity class
        public InvListRptLite()
        {
            // Create a database handling object for entity to use for load/save
            InvListRptLiteDHO dho = new InvListRptLiteDHO();						
            // Set the entity to use the database handling object
            this.TransientDHO = dho;
        }
        /// <summary>
        /// InvListRptLiteList.TransformDHO uses this constructor to wrap each loaded DHO.
        /// </summary>
        public InvListRptLite(InvListRptLiteDHO dho) : base(dho)
        {
        }
        public int Id
        {
            get
            {
                return this.MyTransientDHO.lId;
            }
            set
            {
                this.MyTransientDHO.lId = value;
            }
        }
         /// <summary>
         /// Returns Name when UseEnglish() is true and NameF otherwise, checked on each read.
         /// </summary>
         public String NameToUse
        {
            get
            {
                if (SimplyLanguage.Instance.UseEnglish())
                    return Name;
                else
                    return NameF;
            }
        }
         /// <summary>
         /// Because this overrides the ListRptData member, calls made through a ListRptData
         /// reference also get the DHO's sName.
         /// </summary>
         public override String Name
        {
            get
            {
                return this.MyTransientDHO.sName;
            }
            set
            {
                this.MyTransientDHO.sName = value;
            }
        }
        public String NameF
        {
            get
            {
                return this.MyTransientDHO.sNameF;
            }
            set
            {
                this.MyTransientDHO.sNameF = value;
            }
        }

        public string PartCode
        {
            get
            {
                return this.MyTransientDHO.sPartCode;
            }
            set
            {
                this.MyTransientDHO.sPartCode = value;
            }
        }
        /// <summary>
        /// Uses the same language rule as NameToUse: StockUnit in English, StockUntF otherwise.
        /// </summary>
        public String StockUnitToUse
        {
            get
            {
                if (SimplyLanguage.Instance.UseEnglish())
                    return StockUnit;
                else
                    return StockUntF;
            }
        }
        public String StockUnit
        {
            get
            {
                return this.MyTransientDHO.sStockUnit;
            }
            set
            {
                this.MyTransientDHO.sStockUnit = value;
            }
        }
        public String StockUntF
        {
            get
            {
                return this.MyTransientDHO.sStockUntF;
            }
            set
            {
                this.MyTransientDHO.sStockUntF = value;
            }
        }
        public Double Price
        {
            get
            {
                return this.MyTransientDHO.dPrice;
            }
            set
            {
                this.MyTransientDHO.dPrice = value;
            }
        }
        /// <summary>
        /// Overrides the base flag so it reads and writes bInactive on the DHO.
        /// </summary>
        public override Boolean Inactive
        {
            get
            {
                return this.MyTransientDHO.bInactive;
            }
            set
            {
                this.MyTransientDHO.bInactive = value;
            }
        }

        /// <summary>
        /// For this and the four UsrDfnd properties below, reads always return "" and assigned
        /// values are dropped, since nothing stores them.
        /// </summary>
        public override String UsrDfnd1
        {
            get
            {
                return "";
            }
            set
            {
                
            }
        }
        public override String UsrDfnd2
        {
            get
            {
                return "";
            }
            set
            {
                
            }
        }
        public override String UsrDfnd3
        {
            get
            {
                return "";
            }
            set
            {
                
            }
        }
        public override String UsrDfnd4
        {
            get
            {
                return "";
            }
            set
            {
                
            }
        }
        public override String UsrDfnd5
        {
            get
            {
                return "";
            }
            set
            {
                
            }
        }

        /// <summary>
        /// Because of the as cast, a TransientDHO of another type yields null, and every DHO-backed
        /// property then throws NullReferenceException.
        /// </summary>
        public InvListRptLiteDHO MyTransientDHO
        {
            get
            {
                return this.TransientDHO as InvListRptLiteDHO;
            }

        }

        /// <summary>
        /// Answers Id, PartCode, NameToUse, StockUnitToUse and Price here, with Id and Price boxed.
        /// Any other name, including Name, Inactive and UsrDfnd1 to UsrDfnd5, goes to
        /// ListRptData.GetPropertyValue.
        /// </summary>
        public override object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "Id":
                    return this.Id;
                case "PartCode":
                    return this.PartCode;
                case "NameToUse":
                    return this.NameToUse;
                case "StockUnitToUse":
                    return this.StockUnitToUse;
                case "Price":
                    return this.Price;
            }
            return base.GetPropertyValue(property);        
        }

    }
}
