/*
 * Serves as the shared, serializable base for list-report rows that carry a department, contact
 * and address details, a since date, totals and a last date. It declares these values as abstract
 * properties, so each subclass decides where they are stored. It also adds two display-ready
 * values built from them. GetPropertyValue lets report code read any of these values by name, and
 * falls back to ListRptData for names it does not know.
 */
using System;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess.Custom;

namespace Sage.Simply.Domain.Entities.Reports
{
    /// <summary>
    /// SerializableAttribute is not inherited, so each concrete subclass needs its own attribute to
    /// be serializable.
    /// </summary>
    [Serializable()]
    public abstract class VCGrpListRptData : ListRptData
    {
        public VCGrpListRptData()
        {
        }

        /// <summary>
        /// Subclasses pass the data holder they read from and write to through this constructor.
        /// </summary>
        public VCGrpListRptData(TransientDHO dho): base(dho) 
        {    
        }

        public string FormatPostalZip
        {
            // Formatting is left entirely to Support.SimplyFormat.FormatPost; this getter only
            // supplies PostalZip.
            get{ return Support.SimplyFormat.FormatPost(PostalZip); }
        }

        public string FormatDeptDesc
        {
            // DeptCode "10" and DeptDesc "Sales" give "10 Sales". A null part becomes an empty
            // string, so a null code gives " Sales".
            get { return DeptCode + " " + DeptDesc; }
        }

        /// <summary>
        /// Name matching is exact and case-sensitive, and value types come back boxed. A new
        /// property can only be read by name once it has a case here.
        /// </summary>
        public override object GetPropertyValue(string property)
        {
            switch (property)
            {
			    case "ID": return this.ID;
			    
                case "DfltDptId": return this.DfltDptId;

                case "DeptCode": return this.DeptCode;

                case "DeptDesc": return this.DeptDesc;

                case "CntcName": return this.CntcName;

                case "Street1": return this.Street1;

                case "Street2": return this.Street2;

                case "City": return this.City;

                case "ProvState": return this.ProvState;

                case "Country": return this.Country;

                case "PostalZip": return this.PostalZip;

                case "Phone1": return this.Phone1;

                case "Phone2": return this.Phone2;

                case "Fax": return this.Fax;

                case "Email": return this.Email;

                case "WebSite": return this.WebSite;

                case "Since": return this.Since;

                case "Total": return this.Total;

                case "YTD": return this.YTD;

                case "LastDate": return this.LastDate;
			
                // The two derived values can be read by name too, the same way as the stored ones.
                case "FormatPostalZip": return this.FormatPostalZip;

                case "FormatDeptDesc": return this.FormatDeptDesc;			
			
			
			    default:
                    return base.GetPropertyValue(property);
            }
        }

        /// <summary>
        /// Every concrete subclass must implement all of these.
        /// </summary>
        public abstract int ID{get; set;}
        public abstract int DfltDptId{get ; set;}
        public abstract string DeptCode{get ; set;}
        public abstract string DeptDesc{get ; set;}

        public abstract string CntcName{get ; set;}
        public abstract string Street1{get ; set;}
        public abstract string Street2{get ; set;}
        public abstract string City{get ; set;}
        public abstract string ProvState{get ; set;}
        public abstract string Country{get ; set;}
        public abstract string PostalZip{get ; set;}
        public abstract string Phone1{get ; set;}
        public abstract string Phone2{get ; set;}
        public abstract string Fax{get ; set;}
        public abstract string Email{get ; set;}
        public abstract string WebSite{get ; set;}


        public abstract DateTime? Since{get ; set;}
        public abstract double Total{get ; set;}
        public abstract double YTD{get ; set;}
        public abstract DateTime? LastDate{get ; set;}
    }
}
