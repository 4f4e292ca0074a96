/*
 * Holds pieces shared by grouped list reports such as the vendor grouped list.
 * VCGroupedListColumns builds the default column set from fixed column ids and takes three of its
 * captions from keys that each subclass supplies. UserDefinedGroupBy maps the zero-based index of
 * a user-defined field to its one-based SQL key and row property. VCGroupedListReportOptions
 * offers nested group-by options, and derived report options add them to GroupOptions with ids of
 * their choosing. The nested options read VCGrpListRptData rows, except the salesperson option,
 * which needs CustGrpListRptData.
 */
using System;
using System.Text;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain;
using Sage.Simply.Domain.Entities.Reports;

namespace Simply.Domain.Reports.GroupedListReports
{
    public abstract class VCGroupedListColumns : GroupedListColumns
    {
        /// <summary>
        /// Resource keys for the captions of the since-date, last-date and YTD columns. InitDefault
        /// looks them up in rpt_options, and each subclass picks its own.
        /// </summary>
        protected abstract String SinceDateKey { get; }
        protected abstract String LastDateKey { get; }
        protected abstract String YTDResourceKey { get; }

        #region constants

        //The order of these columns is important
        public const int Name = 0;
        /// <summary>
        /// Ids run in sequence from Name = 0 to YTD = 17. InitDefault passes each id as the
        /// column's first two arguments, so reordering these constants or inserting one changes the
        /// id of every later column.
        /// </summary>
        public const int Department = Name + 1;
        public const int Contact = Department + 1;
        public const int Street1 = Contact + 1;
        public const int Street2 = Street1 + 1;
        public const int City = Street2 + 1;
        public const int Prov = City + 1;
        public const int Country = Prov + 1;
        public const int PostalCode = Country + 1;
        public const int Phone1 = PostalCode + 1;
        public const int Phone2 = Phone1 + 1;
        public const int Fax = Phone2 + 1;
        public const int Email = Fax + 1;
        public const int Website = Email + 1;
        public const int SupplierSince = Website + 1;
        public const int DateOfLastPurch = SupplierSince + 1;
        public const int BalanceOwing = DateOfLastPurch + 1;
        public const int YTD = BalanceOwing + 1;

        #endregion

        /// <summary>
        /// Looks up every caption for the current language first, then adds the eighteen columns to
        /// AllColumns in id order. Each caption is passed as both text arguments. The widths are
        /// either literal numbers or ReportColumns width constants.
        /// </summary>
        public override void InitDefault()
        {
            string name = SimplyLanguage.Instance.GetString(LangFolders.rpt_options, LangKeys.RPTCOL_CENGRP_NAME);
            string dept = SimplyLanguage.Instance.GetString(LangFolders.rpt_options, LangKeys.RPTCOL_CENGRP_DEPT);
            string con = SimplyLanguage.Instance.GetString(LangFolders.rpt_options, LangKeys.RPTCOL_CENGRP_CONTACT);
            string street = SimplyLanguage.Instance.GetString(LangFolders.rpt_options, LangKeys.RPTCOL_CENGRP_STREET);
            string street2 = SimplyLanguage.Instance.GetString(LangFolders.rpt_options, LangKeys.RPTCOL_CENGRP_STREET2);
            string city = SimplyLanguage.Instance.GetString(LangFolders.rpt_options, LangKeys.RPTCOL_CENGRP_CITY);
            string prov = SimplyLanguage.Instance.GetString(LangFolders.rpt_options, LangKeys.RPTCOL_CENGRP_PROV);
            string counry = SimplyLanguage.Instance.GetString(LangFolders.rpt_options, LangKeys.RPTCOL_CENGRP_COUNTRY);
            string pCode = SimplyLanguage.Instance.GetString(LangFolders.rpt_options, LangKeys.RPTCOL_CENGRP_POST);
            string ph1 = SimplyLanguage.Instance.GetString(LangFolders.rpt_options, LangKeys.RPTCOL_CENGRP_PHONE);
            string ph2 = SimplyLanguage.Instance.GetString(LangFolders.rpt_options, LangKeys.RPTCOL_CENGRP_PHONE2);
            string fax = SimplyLanguage.Instance.GetString(LangFolders.rpt_options, LangKeys.RPTCOL_CENGRP_FAX);
            string email = SimplyLanguage.Instance.GetString(LangFolders.rpt_options, LangKeys.RPTCOL_CENGRP_EMAIL);
            string website = SimplyLanguage.Instance.GetString(LangFolders.rpt_options, LangKeys.RPTCOL_CENGRP_WEB);
            // These three captions come from the abstract keys, so the same columns carry
            // different headings in each subclass.
            string since = SimplyLanguage.Instance.GetString(LangFolders.rpt_options, SinceDateKey);
            string last = SimplyLanguage.Instance.GetString(LangFolders.rpt_options, LastDateKey);
            string owing = SimplyLanguage.Instance.GetString(LangFolders.rpt_options, LangKeys.RPTCOL_CENGRP_BALANCE);
            string ytd = SimplyLanguage.Instance.GetString(LangFolders.rpt_options, YTDResourceKey);

            AllColumns.Add(new SimplyReportColumn(Name, Name, 25, name, name, HAlign.Left, HAlign.Left));
            AllColumns.Add(new SimplyReportColumn(Department, Department, 30, dept, dept, HAlign.Left, HAlign.Left, false));
            AllColumns.Add(new SimplyReportColumn(Contact, Contact, ReportColumns.StatusWidth, con, con, HAlign.Left, HAlign.Left));
            AllColumns.Add(new SimplyReportColumn(Street1, Street1, ReportColumns.StatusWidth, street, street, HAlign.Left, HAlign.Left));
            AllColumns.Add(new SimplyReportColumn(Street2, Street2, ReportColumns.NumTransWidth, street2, street2, HAlign.Left, HAlign.Left));
            AllColumns.Add(new SimplyReportColumn(City, City, ReportColumns.StatusWidth, city, city, HAlign.Left, HAlign.Left));
            AllColumns.Add(new SimplyReportColumn(Prov, Prov, 18, prov, prov, HAlign.Left, HAlign.Left));
            AllColumns.Add(new SimplyReportColumn(Country, Country, 30, counry, counry, HAlign.Left, HAlign.Left, false));
            AllColumns.Add(new SimplyReportColumn(PostalCode, PostalCode, ReportColumns.NumTransWidth, pCode, pCode, HAlign.Left, HAlign.Left));
            AllColumns.Add(new SimplyReportColumn(Phone1, Phone1, ReportColumns.NumTransWidth, ph1, ph1, HAlign.Left, HAlign.Left));
            AllColumns.Add(new SimplyReportColumn(Phone2, Phone2, ReportColumns.NumTransWidth, ph2, ph2, HAlign.Left, HAlign.Left, false));
            AllColumns.Add(new SimplyReportColumn(Fax, Fax, ReportColumns.NumTransWidth, fax, fax, HAlign.Left, HAlign.Left, false));
            AllColumns.Add(new SimplyReportColumn(Email, Email, ReportColumns.StatusWidth, email, email, HAlign.Left, HAlign.Left, false));
            AllColumns.Add(new SimplyReportColumn(Website, Website, ReportColumns.StatusWidth, website, website, HAlign.Left, HAlign.Left, false));
            AllColumns.Add(new SimplyReportColumn(SupplierSince, SupplierSince, ReportColumns.StatusWidth, since, since, HAlign.Left, HAlign.Left, false));
            AllColumns.Add(new SimplyReportColumn(DateOfLastPurch, DateOfLastPurch, ReportColumns.StatusWidth, last, last, HAlign.Left, HAlign.Left, false));
            AllColumns.Add(new SimplyReportColumn(BalanceOwing, BalanceOwing, YTD, owing, owing, HAlign.Left, HAlign.Left));
            AllColumns.Add(new SimplyReportColumn(YTD, YTD, ReportColumns.MoneyWidth, ytd, ytd, HAlign.Left, HAlign.Left, false));
        }
    }

    /// <summary>
    /// Group-by for one user-defined field. m_idx is the zero-based index of the field, and the id
    /// given to the base class is its group option id; the two are set separately.
    /// </summary>
    public class UserDefinedGroupBy : GroupByOption
    {
        String m_name;
        int m_idx;
        public UserDefinedGroupBy(string name, int idx, int id)
            : base(id)
        {
            m_name = name;
            m_idx = idx;        }

        public override string Name
        {
            get { return m_name; }
        }

        public override Sage.Simply.Common.Interfaces.ISimplyString SQLString
        {
            // Keys are one-based: m_idx 0 gives the SBL_RPTSRTFLTR_USRDEF_FIELD key with 1
            // appended.
            get { return new SimplySQLString(LangFolders.sbl_filter, LangKeys.SBL_RPTSRTFLTR_USRDEF_FIELD + (m_idx + 1).ToString()); }
        }

        public override string GroupProperty
        {
            get 
            {
                // For example, m_idx 2 yields the row property UsrDfnd3.
                return "UsrDfnd" + (m_idx + 1).ToString();
            }
        }

        public override string CurrentGroup(ListRptData current)
        {
            // Unlike the string keys above, the row lookup takes the zero-based index unchanged.
            return current.GetUserDefinedTitleByNdx(m_idx);
        }
    }


    /// <summary>
    /// Abstract base whose nested group-by classes are protected, so only derived options can
    /// create them and pick their ids.
    /// </summary>
    public abstract class VCGroupedListReportOptions : GroupedListReportOptions
    {
        #region Superclass
        #region GroupBys
        //The order in which these classes are contained within the superclass is significant.
        //The numbering of the group bys must remain constant up to the terminal entry for each HLR.

        protected class DepartmentGroupBy : GroupByOption
        {
            public DepartmentGroupBy(int id)
                : base(id)
            {
            }

            public override string Name
            {
                get { return SimplyLanguage.Instance.GetString(LangFolders.rpt_options, LangKeys.RPTOPTN_GRPCENLIST_DEPT); }
            }

            public override Sage.Simply.Common.Interfaces.ISimplyString SQLString
            {
                get
                {
                    // English uses the base department key; any other language uses the key with
                    // the _FR suffix.
                    if (SimplyLanguage.Instance.UseEnglish())
                        return new SimplySQLString(LangFolders.sbl_filter, LangKeys.SBL_RPTFLTR_GRPCEN_DEPT);


                    return new SimplySQLString(LangFolders.sbl_filter, LangKeys.SBL_RPTFLTR_GRPCEN_DEPT_FR);
                }
            }

            public override string GroupProperty
            {
                get { return "DeptDesc"; }
            }

            /// <summary>
            /// Grouping uses DeptDesc, while the heading is read from FormatDeptDesc.
            /// </summary>
            public override string GroupDisplayProperty
            {
                get
                {
                    return "FormatDeptDesc";
                }
            }

            /// <summary>
            /// Two rows are in the same group when their DeptCode values compare equal with string
            /// CompareTo, whatever their DeptDesc. A null DeptCode on the first row, or a row that
            /// is not a VCGrpListRptData, makes this throw.
            /// </summary>
            public override bool DifferentGrouping(ListRptData first, ListRptData second)
            {
                VCGrpListRptData f = first as VCGrpListRptData;
                VCGrpListRptData s = second as VCGrpListRptData;

                if (f.DeptCode.CompareTo(s.DeptCode) == 0)
                    //if dept codes are the same, no need to go further in the comparison
                    return false;

                return true;
            }

            public override string CurrentGroup(ListRptData current)
            {
                VCGrpListRptData cur = current as VCGrpListRptData;
                // The heading is the code, a space and the description: code 10 with the
                // description Sales gives "10 Sales".
                return cur.DeptCode + " " +  cur.DeptDesc;
            }
        }

        protected class CityGroupBy : GroupByOption
        {
            /// <summary>
            /// The SQL resource id comes from the caller, so each report can use its own city
            /// filter key while sharing the rest of this option.
            /// </summary>
            String m_sqlStringID;
            public CityGroupBy(int id, string sqlStringID)
                : base(id)
            {
                m_sqlStringID = sqlStringID;
            }

            public override string GroupProperty
            {
                get { return "City"; }
            }

            public override string Name
            {
                get { return SimplyLanguage.Instance.GetString(LangFolders.rpt_options, LangKeys.RPTOPTN_GRPVENLIST_CITY); }
            }

            public override Sage.Simply.Common.Interfaces.ISimplyString SQLString
            {
                get { return new SimplySQLString(LangFolders.sbl_filter, m_sqlStringID); }
            }

            public override string CurrentGroup(ListRptData current)
            {
                return (current as VCGrpListRptData).City;
            }
        }

        protected class ProvinceGroupBy : GroupByOption
        {
            public ProvinceGroupBy(int id)
                : base(id)
            {
            }

            public override string Name
            {
                // The caption comes from the country factory instead of a fixed resource key.
                get { return CountryFactoryDomain.Instance.CreateProvGroupBy(); }
            }

            public override Sage.Simply.Common.Interfaces.ISimplyString SQLString
            {
                get { return new SimplySQLString(LangFolders.sbl_filter, LangKeys.SBL_RPTFLTR_GRPVEN_PROVSTAT); }
            }

            public override string GroupProperty
            {
                get { return "ProvState"; }
            }

            public override string CurrentGroup(ListRptData current)
            {
                return (current as VCGrpListRptData).ProvState;
            }
        }

        protected class CountryGroupBy : GroupByOption
        {
            public CountryGroupBy(int id)
                : base(id)
            {
            }

            public override string Name
            {
                get { return SimplyLanguage.Instance.GetString(LangFolders.rpt_options, LangKeys.RPTOPTN_GRPVENLIST_COUNTRY); }
            }

            public override Sage.Simply.Common.Interfaces.ISimplyString SQLString
            {
                get { return new SimplySQLString(LangFolders.sbl_filter, LangKeys.SBL_RPTFLTR_GRPVEN_COUNTRY); }
            }

            public override string GroupProperty
            {
                get { return "Country"; }
            }

            public override string CurrentGroup(ListRptData current)
            {
                return (current as VCGrpListRptData).Country;
            }
        }

        protected class SalespersonGroupBy : GroupByOption
        {
            public SalespersonGroupBy(int id)
                : base(id)
            {
            }

            public override string Name
            {
                get { return SimplyLanguage.Instance.GetString(LangFolders.rpt_options, LangKeys.RPTOPTN_GRPCENLIST_SALESPERSON); }
            }

            public override Sage.Simply.Common.Interfaces.ISimplyString SQLString
            {
                get { return new SimplySQLString(LangFolders.sbl_filter, LangKeys.SBL_RPTFLTR_GRPCEN_SALESPERSON); }
            }

            public override string GroupProperty
            {
                get { return "Salesperson"; }
            }

            public override string CurrentGroup(ListRptData current)
            {
                // Casts to CustGrpListRptData, so this option works only with rows of that type;
                // for any other row the cast yields null and the property access throws.
                return (current as CustGrpListRptData).Salesperson;
            }
        }
        #endregion

        #endregion
    }
}
