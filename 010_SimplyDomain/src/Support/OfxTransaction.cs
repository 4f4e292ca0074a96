/*
 * Holds one OFX statement line: ids, posted date, amounts, type, FITID, check/reference number,
 * description, and delete and cleared flags. It exposes these values by name through
 * GetPropertyValue for report columns. TrnType and TrnTypeString fill in for each other. A -1
 * numeric type with a non-empty string is resolved from an enum name. An empty string is derived
 * from the numeric field once a posted date exists. Status turns Cleared into localized matched or
 * unmatched text.
 */
using System;
using System.Text;
using Sage.Simply.Common;

using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Utility;
using System.Windows.Forms;
using Sage.Simply.Domain.Entities.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities.Reports;

namespace Simply.Domain.Support
{
    /// <summary>
    /// Summary description for Sage.Simply.OfxTransaction.
    /// </summary>
    /// 
    public class OfxTransaction : IPropValLookup
    {
        private int m_id;
        private int m_sdHdrId;
        private DateTime? m_posted;
        private double m_amount;
        private double m_amountCredit;
        private double m_amountDebit;
        private Int16 m_trnType;
        private string m_trnTypeString;
        private string m_fITID;
        private string m_chkRefNum;
        private string m_desc;

        private bool m_delete;
        private bool m_cleared;

        #region constructor and properties

        public OfxTransaction()
        {
            m_id = 0;
            m_sdHdrId = 0;
            m_posted = null;
            m_amount = 0.0;
            m_amountCredit = 0.0;
            m_amountDebit = 0.0;
            // -1 marks "no numeric type". The TrnType getter uses it to decide whether to derive a
            // value from the string.
            m_trnType = -1;
            m_trnTypeString = "";
            m_fITID = "";
            m_chkRefNum = "";
            m_desc = "";

            m_delete = false;
            m_cleared = false;

        }

        public int Id
        {
            set { m_id = value; }
            get { return m_id; }
        }

         public int SDHdrId
        {
            set { m_sdHdrId = value; }
            get { return m_sdHdrId; }
        }

        public DateTime? Posted
        {
            set { m_posted = value; }
            get { return m_posted; }
        }

        public double Amount
        {
            set { m_amount = value; }
            get { return m_amount; }
        }

        public double AmountCredit
        {
            set { m_amountCredit = value; }
            get { return m_amountCredit; }
        }

        public double AmountDebit
        {
            set { m_amountDebit = value; }
            get { return m_amountDebit; }
        }

        public string FITID
        {
            set { m_fITID = value; }
            get { return m_fITID; }
        }

        //
        // TrnType and TrnTypeString expect old tran codes.

        public Int16 TrnType
        {
            // When no number is set but a string is, string X is looked up as enum name
            // "OFXTRNTYPE_X". A name that is not found gives -1. The result is not stored, so the
            // lookup repeats on every read.
            get
            {
                if ((TrnTypeString != "") && (m_trnType == -1))
                {
                    // convert TrnTypeString to TrnType
                    string enumName = "OFXTRNTYPE_" + TrnTypeString;
                    return (Int16)GetTrnTypeFromString(enumName); 
                }
                return m_trnType;
            }
            set { m_trnType = value; }
        }

        public string TrnTypeString
        {
            get
            {
                // The string is derived only when Posted has a value, and the result is then
                // cached in the field. It reads the m_trnType field rather than the TrnType
                // property, so the two getters cannot call each other in a loop.
                if (m_trnTypeString == "")
                {
                    if (Posted.HasValue)
                    {
                        m_trnTypeString = ReportOnlineBankingUtil.GetTransTypeString((OFXTRNTYPE_CLASS ) m_trnType);
                    }
                }
                return m_trnTypeString;
            }
            set { m_trnTypeString = value; }
        }

        public string ChkRefNum
        {
            set { m_chkRefNum = value; }
            get { return m_chkRefNum; }
        }

        public string Desc
        {
            set { m_desc = value; }
            get { return m_desc; }
        }

        public bool Delete
        {
            set { m_delete = value; }
            get { return m_delete; }
        }

        public bool Cleared
        {
            set { m_cleared = value; }
            get { return m_cleared; }
        }

        /// <summary>
        /// Gives an empty string for a line with no posted date. Otherwise it gives the localized
        /// text for matched or unmatched, based on Cleared.
        /// </summary>
        public string Status
        {
            get
            {
                if (!Posted.HasValue)
                    return "";
                if (Cleared)
                    return SimplyLanguage.Instance.GetString("ofx", "OFXRECSTAT_MATCHED");
                return SimplyLanguage.Instance.GetString("ofx", "OFXRECSTAT_UNMATCHED");
            }
        }
        #endregion

        /// <summary>
        /// Returns the position of an exact, case-sensitive name match in Enum.GetNames, or -1 if
        /// there is none. GetNames orders names by underlying value, so this position equals the
        /// value only when the members are numbered from 0 without gaps.
        /// </summary>
        public static int GetTrnTypeFromString(string trnTypeString)
        {
            int type = -1;
            string[] names = Enum.GetNames(typeof(OFXTRNTYPE_CLASS));
            for (int i = 0; i < names.Length; i++)
            {
                if (names[i].Equals(trnTypeString))
                {
                    type = i;
                    break;
                }
            }
            return type;
        }

        #region IPropValLookup Members

        /// <summary>
        /// Known property names map straight to their getters, and the values are boxed on return.
        /// Any other name is passed to the reflection helper in the default branch.
        /// </summary>
        public virtual object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "Id":
                    return Id;                    
                case "SDHdrId":
                    return SDHdrId;
                case "Posted":
                    return Posted;
                case "Amount":
                    return Amount;
                case "AmountCredit":
                    return AmountCredit;
                case "AmountDebit":
                    return AmountDebit;
                case "FITID":
                    return FITID;
                case "TrnType":
                    return TrnType;
                case "TrnTypeString":
                    return TrnTypeString;
                case"ChkRefNum":
                    return ChkRefNum;
                case "Desc":
                    return Desc;        
                case "Delete":
                    return Delete;
                             
                case "Cleared":
                    return Cleared;
                case "Status":
                    return Status;

                default:
                    return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }
        }

         #endregion
    }
}
