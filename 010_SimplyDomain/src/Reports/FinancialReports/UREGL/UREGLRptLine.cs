/*
 * Serializable row holder for the unrealized gain/loss report, made of twelve read/write
 * properties with no logic of their own. GetPropertyValue lets the data viewer read any of these
 * twelve by name through a switch. Any other name goes to
 * PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert.
 */
using System;
using System.Diagnostics;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.FinancialReports.UREGL
{
    /// <summary>
    /// The debugger summary labels the Name property as Currency.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("GroupID: {GroupID}  GroupName: {GroupName}  DeptID: {DeptID}  DeptName: {AcctDeptName}  Currency: {Name}  ForeignAmount: {ForeignAmount.ToString()}  Gain/Loss: {GainLoss}")]
    public class UREGLRptLine : IPropValLookup
    {
        private int m_groupID;
        private string m_groupName;
        private int m_acctNum;
        private string m_name;
        private int m_deptID;
        private string m_acctDeptName;
        private int m_currIDForSort;
        private Money m_foreignAmount;
        private double m_revalueExchRate;
        private double m_revalueAmount;
        private double m_originalAmount;
        private double m_gainLoss;

        /// <summary>
        /// UREGLReportViewer compares this value with 1000000 and 1000001 to tell customer lines
        /// from vendor lines.
        /// </summary>
        public int GroupID
        {
            get { return m_groupID; }
            set { m_groupID = value; }
        }

        public string GroupName
        {
            get { return m_groupName; }
            set { m_groupName = value; }
        }

        /// <summary>
        /// Holds an account ID, not a formatted number. The viewer compares it with the linked
        /// receivable and payable account IDs to decide which subtotal column to hide.
        /// </summary>
        public int AcctNum
        {
            get { return m_acctNum; }
            set { m_acctNum = value; }
        }

        /// <summary>
        /// A nonzero value makes the viewer add the one-time department label for this line's side.
        /// </summary>
        public int DeptID
        {
            get { return m_deptID; }
            set { m_deptID = value; }
        }

        public string AcctDeptName
        {
            get { return m_acctDeptName; }
            set { m_acctDeptName = value; }
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public int CurrIDForSort
        {
            get { return m_currIDForSort; }
            set { m_currIDForSort = value; }
        }

        public Money ForeignAmount
        {
            get { return m_foreignAmount; }
            set { m_foreignAmount = value; }
        }

        public double RevalueExchRate
        {
            get { return m_revalueExchRate; }
            set { m_revalueExchRate = value; }
        }

        public double RevalueAmount
        {
            get { return m_revalueAmount; }
            set { m_revalueAmount = value; }
        }

        public double OriginalAmount
        {
            get { return m_originalAmount; }
            set { m_originalAmount = value; }
        }

        public double GainLoss
        {
            get { return m_gainLoss; }
            set { m_gainLoss = value; }
        }

        /// <summary>
        /// Grouping, sort and column definitions look up values through these literal names, so a
        /// new or renamed property needs a matching case here. Otherwise its lookups fall through
        /// to the default branch. Value-type properties are returned boxed.
        /// </summary>
        public virtual object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "GroupID":
                    return GroupID;
                case "GroupName":
                    return GroupName;
                case "AcctNum":
                    return AcctNum;
                case "DeptID":
                    return DeptID;
                case "AcctDeptName":
                    return AcctDeptName;
                case "Name":
                    return Name;
                case "CurrIDForSort":
                    return CurrIDForSort;
                case "ForeignAmount":
                    return ForeignAmount;
                case "RevalueExchRate":
                    return RevalueExchRate;
                case "RevalueAmount":
                    return RevalueAmount;
                case "OriginalAmount":
                    return OriginalAmount;
                case "GainLoss":
                    return GainLoss;
                default:
                    return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }
        }
    }
}
