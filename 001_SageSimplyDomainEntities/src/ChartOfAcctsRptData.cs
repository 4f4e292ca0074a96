/*
 * Holds one row of the chart-of-accounts report. Most account values live on a
 * ChartOfAcctsRptDataDHO and are read and written straight through MyTransientDHO, while the year,
 * department and group values are plain fields on the entity itself. Rows come from
 * ChartOfAcctsRptDataList, which wraps each loaded DHO with the DHO constructor, or from the
 * parameterless constructor, which makes a fresh DHO. Display properties derive their text on each
 * read: the language setting picks Name or NameAlt, a non-empty DeptCode turns the row into a
 * department line, and m_yearId picks the title. GetPropertyValue serves all of these to report
 * code by name through a switch.
 */
using System;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Data;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Summary description for ChartOfAcctsRptData.
    /// </summary>
    [Serializable]
    public class ChartOfAcctsRptData : TransientEntity, IReportRow, IPropValLookup
    {
        /// <summary>
        /// These fields are entity-only state that the DHO does not hold, and
        /// ChartOfAcctsRptDataList.Load leaves them at 0 and "". Until a caller sets them, a row
        /// reads as an account line because DeptCode is "", and YearStr looks up description id 0.
        /// </summary>
        private int m_year;
        private int m_yearId;
        private string m_deptCode = "";
        private string m_deptDesc = "";
        // Make sure these two lines are in every collection entity class
        public ChartOfAcctsRptData()
        {
            // Create a database handling object for entity to use for load/save
            ChartOfAcctsRptDataDHO dho = new ChartOfAcctsRptDataDHO();						
            // Set the entity to use the database handling object
            this.TransientDHO = dho;
        }
        public ChartOfAcctsRptData(ChartOfAcctsRptDataDHO dho) : base(dho)
        {
        }
        /// <summary>
        /// YearIdx reads and writes m_year, which no other member of this class uses; YearId is the
        /// value YearStr switches on.
        /// </summary>
        public int YearIdx
        {
            get { return m_year; }
            set { m_year = value; }
        }
        public int YearId
        {
            get { return m_yearId; }
            set { m_yearId = value; }
        }
        public String DeptCode
        {
            get { return m_deptCode; }
            set { m_deptCode = value; }
        }
        public String DeptDesc
        {
            get { return m_deptDesc; }
            set { m_deptDesc = value; }
        }
        private int m_group;
        public int Group
        {
            get { return m_group; }
            set { m_group = value; }
        }

        /// <summary>
        /// Builds a new AccountGroup from m_group, cast to short, on every read and returns its
        /// ToString() in upper case. AcctClassStr builds its group the same way.
        /// </summary>
        public String GroupStr
        {
            get
            {
                AccountGroup acctGrp = AccountGroup.CreateAccountGroupByID((short)m_group);
                return acctGrp.ToString().ToUpper();
            }
        }
        private string m_funcStr;
        public string FuncStr
        {
            get { return m_funcStr; }
            set { m_funcStr = value; }
        }
        /// <summary>
        /// Builds the title as "&lt;CHARTACTS text&gt; - &lt;year heading&gt;". An m_yearId of 1000
        /// formats CHART_CURRYEAR with the year of Company.Instance.FiscalEnd, and 1001 formats
        /// CHART_PREVYEAR with the year of FiscalEndLY. Any other id, 0 included, goes to
        /// AccountDataService.GetAcctHGetDescById. Both dates are read with .Value, so each needs a
        /// value when its case is taken.
        /// </summary>
        public string YearStr
        {
            get
            {
                string reportHeader = "";

                switch (m_yearId)
                {
                    case 1000:
                        reportHeader = SimplyLanguage.Instance.GetString("Ledlists", "CHART_CURRYEAR");
                        reportHeader = string.Format(reportHeader, Company.Instance.FiscalEnd.Value.Year);
                        break;
                    case 1001:
                        reportHeader = SimplyLanguage.Instance.GetString("Ledlists", "CHART_PREVYEAR");
                        reportHeader = string.Format(reportHeader, Company.Instance.FiscalEndLY.Value.Year);
                        break;
		    default:
                        reportHeader = AccountDataService.GetAcctHGetDescById(this.m_yearId);
                        break;
                }
                string title = SimplyLanguage.Instance.GetString("Bookrep", "CHARTACTS");
                title = string.Format("{0} - {1}", title, reportHeader);
                return title;
            }
        }
        /// <summary>
        /// Account rows, where DeptCode is exactly "", show the account number formatted by AcctNum
        /// from Id, and department rows show their DeptCode instead. A null DeptCode is not equal
        /// to "", so it comes back as null.
        /// </summary>
        public string AcctId
        {
            get 
            {
                if (this.DeptCode == "")
                    return new AcctNum(this.Id).ToString();
                else
                    return this.DeptCode;
            }
        }
        /// <summary>
        /// Id also drives IsGroupHeaderOnly, which is true only when Id is 0.
        /// </summary>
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

        public int IntrnalId 
        {
            get
            {
                return this.MyTransientDHO.lIntrnalId;
            }
            set
            {
                this.MyTransientDHO.lIntrnalId = value;
            }
        }
        public String Name 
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
        /// <summary>
        /// Checks the language setting on every read, so the same row gives Name when UseEnglish()
        /// is true and NameAlt otherwise.
        /// </summary>
        public String NameToUse
        {
            get
            {
                if (SimplyLanguage.Instance.UseEnglish())
                    return this.Name;
                else
                    return this.NameAlt;
            }
        }
        /// <summary>
        /// Department rows get DeptDesc with two leading spaces, so "Sales" becomes "  Sales" and
        /// prints indented relative to account rows, which use NameToUse.
        /// </summary>
        public String Description 
        {
            get
            {
                if (this.DeptCode == "")
                    return NameToUse;
                else
                    return "  " + this.DeptDesc;
            }
        }
        public String Func 
        {            
            get
            {
                return this.MyTransientDHO.cFunc;
            }
            set 
            {
                this.MyTransientDHO.cFunc = value;
            }
        }
        public Int16 AcctClass 
        {
            get
            {
                return this.MyTransientDHO.nAcctClass;
            }
            set
            {
                this.MyTransientDHO.nAcctClass = value;
            }
        }
        /// <summary>
        /// Only account rows get a class name, taken from the AccountGroup of m_group and the DHO's
        /// nAcctClass; department rows return an empty string.
        /// </summary>
        public string AcctClassStr
        {
            get 
            {
                if (this.DeptCode == "")
                {
                    AccountGroup acctGrp = AccountGroup.CreateAccountGroupByID((short)m_group);
                    return acctGrp.GetClassString(this.AcctClass);
                }
                else
                    return "";
            }
        }
        public Int32 CurrncyId 
        {
            get
            {
                return this.MyTransientDHO.lCurrncyId;
            }
            set
            {
                this.MyTransientDHO.lCurrncyId = value;
            }
        }
        public Boolean Inactive 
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

        public String NameAlt
        {
            get
            {
                return this.MyTransientDHO.sNameAlt;
            }
            set
            {
                this.MyTransientDHO.sNameAlt = value;
            }
        }

        /// <summary>
        /// Because this uses an as cast, a TransientDHO of any other type yields null, and every
        /// DHO-backed property then throws NullReferenceException.
        /// </summary>
        public ChartOfAcctsRptDataDHO MyTransientDHO
        {
            get
            {
                return this.TransientDHO as ChartOfAcctsRptDataDHO;
            }

        }

        #region Implementation of IPropValLookup
        /// <summary>
        /// Returns the named property boxed as object, and names must match exactly, case included.
        /// A name without a case here goes to
        /// PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert with this row, so a new
        /// property needs its own case to stay off that path.
        /// </summary>
        public object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "YearIdx":
                    return this.YearIdx;
                case "DeptCode":
                    return this.DeptCode;
                case "DeptDesc":
                    return this.DeptDesc;
                case "Group":
                    return this.Group;
                case "GroupStr":
                    return this.GroupStr;
                case "FuncStr":
                    return this.FuncStr;
                case "YearStr":
                    return this.YearStr;
                case "AcctId":
                    return this.AcctId;
                case "Id":
                    return this.Id;
                case "IntrnalId":
                    return this.IntrnalId;
                case "Name":
                    return this.Name;
                case "NameToUse":
                    return this.NameToUse;
                case "Description":
                    return this.Description;
                case "Func":
                    return this.Func;
                case "AcctClass":
                    return this.AcctClass;
                case "AcctClassStr":
                    return this.AcctClassStr;
                case "CurrncyId":
                    return this.CurrncyId;
                case "Inactive":
                    return this.Inactive;
                case "NameAlt":
                    return this.NameAlt;
            }
            return Sage.Simply.DataViewerFramework.Data.PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);        
        }
        /// <summary>
        /// A row counts as header-only exactly when Id is 0.
        /// </summary>
        public bool IsGroupHeaderOnly
        {
            get
            {
                return this.Id == 0;
            }
        }
        /// <summary>
        /// Always false, so no header-only row of this type is reported as carrying totals.
        /// </summary>
        public bool IsGroupHeaderOnlyIncludeTotals
        {
            get
            {
                return false;
            }
        }
        #endregion
    }
}
