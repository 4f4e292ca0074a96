/*
 * Wraps one row of the employee group list report, exposing the columns of an EmpGrpListRptDataDHO
 * as properties, plus a few values worked out at read time and one string kept outside the DHO.
 * Almost every property reads and writes straight through MyTransientDHO, so setting a property
 * changes the DHO itself. GetPropertyValue maps report field names to these properties and passes
 * any other name to the ListRptData base. EmpGrpListRptDataList loads rows through
 * EmpGrpListRptDataDLO on the global connection and turns each returned DHO into an entity with
 * TransformDHO.
 */
using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;
using Sage.Simply.Domain.Entities.Support;

namespace Sage.Simply.Domain.Entities.Reports
{
	/// <summary>
	/// Summary description for EmpGrpListRptData.
	/// </summary>
    [Serializable]
    public class EmpGrpListRptData : ListRptData
    {
        /// <summary>
        /// Backs ExpGroupStr, the one value not stored in the DHO. It starts empty, so rows built
        /// from loaded DHOs carry "" until a caller sets it.
        /// </summary>
        private string m_expGroupStr = "";

        /// <summary>
        /// Creates an empty DHO so the pass-through properties have a backing object. Without it
        /// MyTransientDHO would be null and every accessor would throw.
        /// </summary>
        public EmpGrpListRptData() 
        {
            this.TransientDHO = new EmpGrpListRptDataDHO();
        }
        /// <summary>
        /// Used by EmpGrpListRptDataList.TransformDHO to wrap each loaded row.
        /// </summary>
        public EmpGrpListRptData(EmpGrpListRptDataDHO dho)
            : base(dho)
        {

        }
        /// <summary>
        /// Like most properties below, this has no storage of its own and reads or writes the
        /// matching DHO field.
        /// </summary>
        public int ID
        {
            get { return this.MyTransientDHO.lId; }
            set { this.MyTransientDHO.lId = value; }
        }
        override public string Name
        {
            get { return this.MyTransientDHO.sName; }
            set { this.MyTransientDHO.sName = value; }
        }
        public string Street1
        {
            get { return this.MyTransientDHO.sStreet1; }
            set { this.MyTransientDHO.sStreet1 = value; }
        }
        public string Street2
        {
            get { return this.MyTransientDHO.sStreet2; }
            set { this.MyTransientDHO.sStreet2 = value; }
        }
        public string City
        {
            get { return this.MyTransientDHO.sCity; }
            set { this.MyTransientDHO.sCity = value; }
        }
        public string ProvState
        {
            get { return this.MyTransientDHO.sProvState; }
            set { this.MyTransientDHO.sProvState = value; }
        }
        public string Country
        {
            get { return this.MyTransientDHO.sCountry; }
            set { this.MyTransientDHO.sCountry = value; }
        }
        public string PostalZip
        {
            get { return this.MyTransientDHO.sPostalZip; }
            set { this.MyTransientDHO.sPostalZip = value; }
        }
        /// <summary>
        /// Read-only and recomputed on every read by passing the current PostalZip to
        /// SimplyFormat.FormatPost. Setting PostalZip changes the next result.
        /// </summary>
        public string FormatPostalZip
        {
            get
            {
                return SimplyFormat.FormatPost(this.PostalZip);
            }
        }
        public string Phone1
        {
            get { return this.MyTransientDHO.sPhone1; }
            set { this.MyTransientDHO.sPhone1 = value; }
        }
        public string Phone2
        {
            get { return this.MyTransientDHO.sPhone2; }
            set { this.MyTransientDHO.sPhone2 = value; }
        }
        override public bool Inactive
        {
            get { return this.MyTransientDHO.bInactive; }
            set { this.MyTransientDHO.bInactive = value; }
        }
        public DateTime? Hire
        {
            get { return this.MyTransientDHO.dtHire; }
            set { this.MyTransientDHO.dtHire = value; }
        }
        public double Gross
        {
            get { return this.MyTransientDHO.dGross; }
            set { this.MyTransientDHO.dGross = value; }
        }
        public double Held
        {
            get { return this.MyTransientDHO.dHeld; }
            set { this.MyTransientDHO.dHeld = value; }
        }
        public double Net
        {
            get { return this.MyTransientDHO.dNet; }
            set { this.MyTransientDHO.dNet = value; }
        }
        override public string UsrDfnd1
        {
            get { return this.MyTransientDHO.sUsrDfnd1; }
            set { this.MyTransientDHO.sUsrDfnd1 = value; }
        }
        override public string UsrDfnd2
        {
            get { return this.MyTransientDHO.sUsrDfnd2; }
            set { this.MyTransientDHO.sUsrDfnd2 = value; }
        }
        override public string UsrDfnd3
        {
            get { return this.MyTransientDHO.sUsrDfnd3; }
            set { this.MyTransientDHO.sUsrDfnd3 = value; }
        }
        override public string UsrDfnd4
        {
            get { return this.MyTransientDHO.sUsrDfnd4; }
            set { this.MyTransientDHO.sUsrDfnd4 = value; }
        }
        override public string UsrDfnd5
        {
            get { return this.MyTransientDHO.sUsrDfnd5; }
            set { this.MyTransientDHO.sUsrDfnd5 = value; }
        }
        public double Benefits
        {
            get { return this.MyTransientDHO.dBenefits; }
            set { this.MyTransientDHO.dBenefits = value; }
        }
        public DateTime? Term
        {
            get { return this.MyTransientDHO.dtTerm; }
            set { this.MyTransientDHO.dtTerm = value; }
        }
        public string DeptCode
        {
            get { return this.MyTransientDHO.sDeptCode; }
            set { this.MyTransientDHO.sDeptCode = value; }
        }
        /// <summary>
        /// Chooses the description at read time from SimplyLanguage.Instance.UseEnglish(): true
        /// gives DeptDesc, false gives DeptDescF. A language switch after loading changes what this
        /// returns without reloading.
        /// </summary>
        public string DeptDescToUse
        {
            get
            {
                if (SimplyLanguage.Instance.UseEnglish())
                    return DeptDesc;
                else
                    return DeptDescF;
            }
        }
        public string DeptDesc
        {
            get { return this.MyTransientDHO.sDeptDesc; }
            set { this.MyTransientDHO.sDeptDesc = value; }
        }
        public string DeptDescF
        {
            get { return this.MyTransientDHO.sDeptDescF; }
            set { this.MyTransientDHO.sDeptDescF = value; }
        }
        public string JobCatNameToUse
        {
            get
            {
                if (SimplyLanguage.Instance.UseEnglish())
                    return JobCatName;
                else
                    return JobCatNameF;
            }
        }
        /// <summary>
        /// Maps to the DHO's sName1 field, not sName, which backs Name.
        /// </summary>
        public string JobCatName
        {
            get { return this.MyTransientDHO.sName1; }
            set { this.MyTransientDHO.sName1 = value; }
        }
        /// <summary>
        /// Returned by JobCatNameToUse whenever UseEnglish() is false.
        /// </summary>
        public string JobCatNameF
        {
            get { return this.MyTransientDHO.sNameF; }
            set { this.MyTransientDHO.sNameF = value; }
        }
        public int ExpGrpId
        {
            get { return this.MyTransientDHO.lExpGrpId; }
            set { this.MyTransientDHO.lExpGrpId = value; }
        }
        /// <summary>
        /// Not part of the DHO or of the loaded data, so GetPropertyValue("ExpGroupStr") returns
        /// whatever a caller last set, or "".
        /// </summary>
        public string ExpGroupStr
        {
            get { return m_expGroupStr; }
            set { m_expGroupStr = value; }
        }
        public string ROECode
        {
            get { return this.MyTransientDHO.cROECode; }
            set { this.MyTransientDHO.cROECode = value; }
        }
        public string Email
        {
            get { return this.MyTransientDHO.sEmail; }
            set { this.MyTransientDHO.sEmail = value; }
        }
        /// <summary>
        /// Builds a localized text from ROECode. A code such as "A" becomes the key "CDPR_ROEA",
        /// looked up in the "Ledger" section. An empty code skips the lookup and returns "".
        /// </summary>
        public string TerminationExplanation
        {
            get 
            {
                if (ROECode != "")
                    return SimplyLanguage.Instance.GetString("Ledger", "CDPR_ROE" + ROECode);
                else
                    return "";
            }
        }
        /// <summary>
        /// Uses "as", so a TransientDHO of any other type gives null here, and the property
        /// accessors then throw NullReferenceException.
        /// </summary>
        public EmpGrpListRptDataDHO MyTransientDHO
		{
            get { return this.TransientDHO as EmpGrpListRptDataDHO; }
		}

        /// <summary>
        /// Maps a report field name to its property value by exact, case-sensitive string match.
        /// </summary>
        public override object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "ID": return ID;

                case "Street1": return Street1;
                case "Street2": return Street2;
                case "City": return City;
                case "ProvState": return ProvState;
                case "Country": return Country;
                case "PostalZip": return PostalZip;
                case "FormatPostalZip": return FormatPostalZip;
                case "Phone1": return Phone1;
                case "Phone2": return Phone2;

                case "Hire": return Hire;
                case "Gross": return Gross;
                case "Held": return Held;
                case "Net": return Net;

                case "Benefits": return Benefits;
                case "Term": return Term;
                case "DeptCode": return DeptCode;
                case "DeptDescToUse": return DeptDescToUse;
                case "DeptDesc": return DeptDesc;
                case "DeptDescF": return DeptDescF;
                case "JobCatNameToUse": return JobCatNameToUse;
                case "JobCatName": return JobCatName;
                case "JobCatNameF": return JobCatNameF;
                case "ExpGrpId": return ExpGrpId;
                case "ExpGroupStr": return ExpGroupStr;
                case "ROECode": return ROECode;
                case "TerminationExplanation": return TerminationExplanation;
                case "Email": return Email;

                // Name, Inactive and UsrDfnd1 to UsrDfnd5 have no case above, so they reach the
                // base method along with every unknown name.
                default:
                    return base.GetPropertyValue(property);
            }
        }
	}

	/// <summary>
	/// Summary description for EmpGrpListRptDataList.
	/// </summary>
	public class EmpGrpListRptDataList : TransientEntityList<EmpGrpListRptData>
	{
        /// <summary>
        /// Replaces the list contents with rows matching the given sort and filter criteria, which
        /// are passed unchanged to the data layer.
        /// </summary>
        public void Load(IBasicList sortCriteria, IBasicList filterCriteria)
        {
            // Runs on ConnectionManager.Instance.GlobalOperation rather than a connection supplied
            // by the caller.
            var dataList = new EmpGrpListRptDataDLO().Load(
            ConnectionManager.Instance.GlobalOperation, sortCriteria, filterCriteria);

            TransformDHOList(dataList);
        }

        /// <summary>
        /// Creates a new list of the same type so the copy keeps the derived Load and TransformDHO
        /// behaviour, then fills it with CopyTo.
        /// </summary>
        public override object Clone()
        {
            EmpGrpListRptDataList list = new EmpGrpListRptDataList();
            this.CopyTo(list);
            return list;
        }

        /// <summary>
        /// The cast throws InvalidCastException if the data layer returns any DHO other than
        /// EmpGrpListRptDataDHO.
        /// </summary>
        protected override EmpGrpListRptData TransformDHO(TransientDHO dho)
        {
            EmpGrpListRptDataDHO edho = (EmpGrpListRptDataDHO)dho;
            return new EmpGrpListRptData(edho);
        }
	}

}
