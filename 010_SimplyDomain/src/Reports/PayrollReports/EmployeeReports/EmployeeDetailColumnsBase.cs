/*
 * Builds the column definitions for the employee detail payroll reports by appending
 * DateColumnInfo and DoubleColumnInfo entries to AllColumns. Derived column sets call the
 * Create...Columns helpers with a starting column ID and an order counter passed by ref, so each
 * helper claims a consecutive ID block and advances the order for the next helper. Money columns
 * bind either to a property name or to a ColumnMethodValue that names GetIncomeAmount,
 * GetIncomeHours or GetDeductAmount with a payroll setting ID. Every double column goes through
 * CreateDoubleColumn, which sets its zero text from the home currency's decimal count.
 */
using System.Collections.ObjectModel;
using Sage.Simply.InteropToLegacy;
using System.Text;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    /// <summary>
    /// Provides functionality for creating column information objects for the employee detail reports.
    /// </summary>
    /// <typeparam name="T">The column type.</typeparam>
    public abstract class EmployeeDetailColumnsBase<T> : Simply.Framework.Domain.Reports.ReportColumnsGeneric<T>
        where T : Simply.Framework.Domain.Reports.ReportColumns, new()
    {
        /// <summary>
        /// Sets the initial selection of the advances column added by CreateGrossToQPPColumns;
        /// derived classes can override the default of true.
        /// </summary>
        protected virtual bool AdvancePaidSelected
        {
            get { return true; }
        }

        /// <summary>
        /// Adds one selected, centre-aligned column bound to the Date property, with the same
        /// resource string used for both name and header.
        /// </summary>
        protected void CreateDateColumn(int columnID, int order)
        {
            string headerString = SimplyLanguage.Instance.GetString("CdMenRep", "CDMDDATE");
            this.AllColumns.Add(new Simply.Framework.Domain.Reports.DateColumnInfo(
                columnID, order, ReportColumns.DateWidth, headerString, headerString
                , HAlign.Center, HAlign.Center, true, "Date"));
        }

        /// <summary>
        /// Takes columnID and order by value, so neither counter changes for the caller, who must
        /// supply the next order itself.
        /// </summary>
        protected void CreatePenEarningsColumn(int columnID, int order, bool selected)
        {
            string headerString = SimplyLanguage.Instance.GetString("Cdmenrep", "CDPENEARN");
            this.AllColumns.Add(CreateDoubleColumn(columnID, order++, ReportColumns.MoneyWidth + 3
                , headerString, headerString, HAlign.Right, HAlign.Right, selected, "PenEarn"));
        }

        /// <summary>
        /// Appends twelve consecutive columns. IDs run upward from grossID and order advances by
        /// twelve, e.g. grossID 10 with order 3 gives IDs 10 to 21 and leaves order at 15.
        /// </summary>
        protected void CreateGrossToQPPColumns(int grossID, ref int order)
        {
            int id = grossID;
            string headerString = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMGROSS");
            AllColumns.Add(CreateDoubleColumn(id++, order++, ReportColumns.MoneyWidth - 1
                , headerString, headerString, HAlign.Right, HAlign.Right, true, "Gross"));

            headerString = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMWITHHELD");
            AllColumns.Add(CreateDoubleColumn(id++, order++, ReportColumns.MoneyWidth - 1
                , headerString, headerString, HAlign.Right, HAlign.Right, true, "WithHeld"));

            headerString = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMNETPAY");
            AllColumns.Add(CreateDoubleColumn(id++, order++, ReportColumns.MoneyWidth - 1
                , headerString, headerString, HAlign.Right, HAlign.Right, true, "NetPay"));

            headerString = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMADVANCES");
            // Selection comes from AdvancePaidSelected; the value is GetIncomeAmount for income
            // setting 1.
            AllColumns.Add(CreateDoubleColumn(id++, order++, ReportColumns.MoneyWidth + 3
                , headerString, headerString, HAlign.Right, HAlign.Right, AdvancePaidSelected, CreateIncomeValue(1)));

            headerString = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMVACPAID");
            // Income settings 5 and 4 feed the next two columns, and both are hidden by default.
            AllColumns.Add(CreateDoubleColumn(id++, order++, ReportColumns.MoneyWidth
                , headerString, headerString, HAlign.Right, HAlign.Right, false, CreateIncomeValue(5)));

            headerString = SimplyLanguage.Instance.GetString("Chqprnt", "CHQPRNTVACEARNED");
            AllColumns.Add(CreateDoubleColumn(id++, order++, ReportColumns.MoneyWidth
                , headerString, headerString, HAlign.Right, HAlign.Right, false, CreateIncomeValue(4)));

            headerString = SimplyLanguage.Instance.GetString("Cdmenrep", "CDQTIPFROMSALES");
            AllColumns.Add(CreateDoubleColumn(id++, order++, ReportColumns.MoneyWidth + 3
                , headerString, headerString, HAlign.Right, HAlign.Right, false, "QTipFromSales"));

            headerString = SimplyLanguage.Instance.GetString("Cdmenrep", "CDQTIPOTHER");
            AllColumns.Add(CreateDoubleColumn(id++, order++, ReportColumns.MoneyWidth
                , headerString, headerString, HAlign.Right, HAlign.Right, false, "QTipOther"));

            headerString = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMDUIC");
            // Deduction settings 1, 2 and 7 back the three selected deduction columns in this
            // block, with the EIInsEarns property column placed between the first two.
            AllColumns.Add(CreateDoubleColumn(id++, order++, ReportColumns.MoneyWidth - 1
                , headerString, headerString, HAlign.Right, HAlign.Right, true, CreateDeductValue(1)));

            headerString = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMUIEARN");
            AllColumns.Add(CreateDoubleColumn(id++, order++, ReportColumns.MoneyWidth + 3
                , headerString, headerString, HAlign.Right, HAlign.Right, false, "EIInsEarns"));

            headerString = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMDCPP");
            AllColumns.Add(CreateDoubleColumn(id++, order++, ReportColumns.MoneyWidth - 1
                , headerString, headerString, HAlign.Right, HAlign.Right, true, CreateDeductValue(2)));

            headerString = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMDQPP");
            AllColumns.Add(CreateDoubleColumn(id++, order++, ReportColumns.MoneyWidth - 2
                , headerString, headerString, HAlign.Right, HAlign.Right, true, CreateDeductValue(7)));
        }

        /// <summary>
        /// Appends 56 consecutive columns: deduction settings 3 and 6, 20 further deductions, three
        /// fixed hour columns, 20 further hour columns, total hours, and an earned/released pair
        /// for each of five entitlements. IDs start at taxID and order advances by 56.
        /// </summary>
        protected void CreateTaxToEntitlesColumns(int taxID, ref int order)
        {
            int id = taxID;
            string headerString = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMDTAX");
            AllColumns.Add(CreateDoubleColumn(id++, order++, ReportColumns.MoneyWidth - 1
                , headerString, headerString, HAlign.Right, HAlign.Right, true, CreateDeductValue(3)));

            // Deduction setting 6 supplies its own name; an empty name falls back to the
            // PROVTAXNAM resource string.
            headerString = DeductPrlSettings.Instance.GetPayrollSettingByID(6).NameToUse;
            if (headerString == "")
            {
                headerString = SimplyLanguage.Instance.GetString("Cdmenrep", "PROVTAXNAM");
            }
            AllColumns.Add(CreateDoubleColumn(id++, order++, ReportColumns.MoneyWidth - 1
                , headerString, headerString, HAlign.Right, HAlign.Right, true, CreateDeductValue(6)));

            // Covers deduction settings 9 through 28. settingID is incremented inside the
            // CreateDeductValue call after its current value is used, so each pass binds the same
            // setting whose name became the header. These headers use NameToUse as is, with no
            // fallback for an empty name.
            int settingID = 9;
            int loop = 0;
            while (loop < 20)
            {
                headerString = DeductPrlSettings.Instance.GetPayrollSettingByID(settingID).NameToUse;

                AllColumns.Add(CreateDoubleColumn(id++, order++, ReportColumns.MoneyWidth
                    , headerString, headerString, HAlign.Right, HAlign.Right, false, CreateDeductValue(settingID++)));
                loop++;
            }

            // Income settings 6, 7 and 8 give the regular hours column and the two overtime hour
            // columns.
            headerString = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMDREGULAR");
            AllColumns.Add(CreateDoubleColumn(id++, order++, ReportColumns.MoneyWidth
                , headerString, headerString, HAlign.Right, HAlign.Right, false, CreateIncomeHourValue(6)));

            headerString = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMDOVERTIME");
            AllColumns.Add(CreateDoubleColumn(id++, order++, ReportColumns.MoneyWidth
                , headerString, headerString, HAlign.Right, HAlign.Right, false, CreateIncomeHourValue(7)));

            headerString = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMDOVERTIME2");
            AllColumns.Add(CreateDoubleColumn(id++, order++, ReportColumns.MoneyWidth
                , headerString, headerString, HAlign.Right, HAlign.Right, false, CreateIncomeHourValue(8)));

            // Reset to run income settings 9 through 28 again, this time as hour columns titled by
            // GetIncomeHourColumnTitle and 5 wider than MoneyWidth.
            settingID = 9;
            loop = 0;
            while (loop < 20)
            {
                headerString = GetIncomeHourColumnTitle(settingID);
                AllColumns.Add(CreateDoubleColumn(id++, order++, ReportColumns.MoneyWidth + 5
                    , headerString, headerString, HAlign.Right, HAlign.Right, false, CreateIncomeHourValue(settingID++)));
                loop++;
            }

            headerString = SimplyLanguage.Instance.GetString("Cdmenrep", "MENRPT_HOURS");
            AllColumns.Add(CreateDoubleColumn(id++, order++, ReportColumns.MoneyWidth + 5
                , headerString, headerString, HAlign.Right, HAlign.Right, false, "HoursWorked"));

            string strDaysEarned = SimplyLanguage.Instance.GetString("Cdmenrep", "MENRPT_EARNED");
            string strDaysReleased = SimplyLanguage.Instance.GetString("Cdmenrep", "MENRPT_RELEASED");
            // Indexes 0 to 4 are read, so the entitlement collection must hold at least five
            // entries. The letters A to E suffix the bound property, e.g. entitlement 0 binds
            // DaysEarnedA and DaysReleasedA.
            Collection<UserDefinedEntitlement> entitles = UserDefinedEntitlement.CreateEntitlementCollection();
            string[] names = new string[] { "A", "B", "C", "D", "E" };
            for (int i = 0; i < 5; ++i)
            {
                // The earned and released strings are used as format strings, with the
                // entitlement's name as argument {0}.
                headerString = string.Format(strDaysEarned, entitles[i].Name);
                AllColumns.Add(CreateDoubleColumn(id++, order++, ReportColumns.MoneyWidth + 5
                    , headerString, headerString, HAlign.Right, HAlign.Right, false, "DaysEarned" + names[i]));

                headerString = string.Format(strDaysReleased, entitles[i].Name);
                AllColumns.Add(CreateDoubleColumn(id++, order++, ReportColumns.MoneyWidth + 5
                    , headerString, headerString, HAlign.Right, HAlign.Right, false, "DaysReleased" + names[i]));
            }
        }

        /// <summary>
        /// Two columns: deduction setting 29, selected, and the QPIPInsEarns property at
        /// BigMoneyWidth. Order advances by two.
        /// </summary>
        protected void CreateQPIPColumns(int qpipID, ref int order)
        {
            int id = qpipID;
            string headerString = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMQPIP");
            AllColumns.Add(CreateDoubleColumn(id++, order++, ReportColumns.MoneyWidth, headerString
                , headerString, HAlign.Right, HAlign.Right, true, CreateDeductValue(29)));

            headerString = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMQPIPEARN");
            AllColumns.Add(CreateDoubleColumn(id++, order++, ReportColumns.BigMoneyWidth
                , headerString, headerString, HAlign.Right, HAlign.Right, false, "QPIPInsEarns"));
        }

        /// <summary>
        /// benID is a value parameter, so only order advances for the caller; income settings 2 and
        /// 3 share the same selected flag.
        /// </summary>
        protected void CreateBenefitsColumns(int benID, ref int order, bool selected)
        {
            string headerString = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMBENEFIT");
            AllColumns.Add(CreateDoubleColumn(benID++, order++, ReportColumns.MoneyWidth + 3
                , headerString, headerString, HAlign.Right, HAlign.Right, selected, CreateIncomeValue(2)));

            headerString = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMBENEFITQ");
            AllColumns.Add(CreateDoubleColumn(benID++, order++, ReportColumns.MoneyWidth + 3
                , headerString, headerString, HAlign.Right, HAlign.Right, selected, CreateIncomeValue(3)));
        }

        /// <summary>
        /// Adds a right-aligned date column bound to PrdEndDate; benID and order are taken by
        /// value, so neither counter changes for the caller.
        /// </summary>
        protected void CreatePrdEnddateColumn(int benID, int order, bool selected)
        {
            string headerString = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMDPRDENDDATE");
            AllColumns.Add(new Simply.Framework.Domain.Reports.DateColumnInfo(
                benID++, order++, ReportColumns.DateWidth, headerString, headerString
                , HAlign.Right, HAlign.Right, selected, "PrdEndDate"));
        }

        /// <summary>
        /// Overload that binds the column to a ColumnReflectionValue, such as the ColumnMethodValue
        /// objects from CreateIncomeValue, CreateIncomeHourValue and CreateDeductValue.
        /// </summary>
        protected Simply.Framework.Domain.Reports.DoubleColumnInfo CreateDoubleColumn(int columnID
            , int order, int width, string name, string header
            , HAlign headerAlign, HAlign dataAlign, bool selected, ColumnReflectionValue value)
        {
            Simply.Framework.Domain.Reports.DoubleColumnInfo info =
                new Simply.Framework.Domain.Reports.DoubleColumnInfo(columnID, order, width, name
                    , header, headerAlign, dataAlign, selected, value, true);
            // Every double column passes through InitializeDoubleInfo, so its zero text matches
            // the home currency.
            InitializeDoubleInfo(info);

            return info;
        }

        /// <summary>
        /// Same as the other overload, but binds the column to the property with this name.
        /// </summary>
        protected Simply.Framework.Domain.Reports.DoubleColumnInfo CreateDoubleColumn(int columnID
            , int order, int width, string name, string header
            , HAlign headerAlign, HAlign dataAlign, bool selected, string propertyName)
        {
            Simply.Framework.Domain.Reports.DoubleColumnInfo info =
                new Simply.Framework.Domain.Reports.DoubleColumnInfo(columnID, order, width, name
                    , header, headerAlign, dataAlign, selected, propertyName, true);
            InitializeDoubleInfo(info);

            return info;
        }

        /// <summary>
        /// The column value comes from calling GetIncomeAmount with this income setting ID.
        /// </summary>
        protected ColumnMethodValue CreateIncomeValue(int incomeID)
        {
            return new ColumnMethodValue("GetIncomeAmount", incomeID);
        }

        protected ColumnMethodValue CreateIncomeHourValue(int incomeID)
        {
            // Same pattern, but the value comes from GetIncomeHours, so the column shows hours for
            // the setting.
            return new ColumnMethodValue("GetIncomeHours", incomeID);
        }

        protected void InitializeDoubleInfo(Simply.Framework.Domain.Reports.DoubleColumnInfo doubleInfo)
        {
            // Zero values display as 0 formatted by FormatNegFloat with the home currency's
            // decimal count.
            doubleInfo.ZeroString = SimplyFormat.FormatNegFloat(0, Currencies.Instance.GetHomeCurrencyDec(), (uint)4);
        }

        protected ColumnMethodValue CreateDeductValue(int incomeID)
        {
            // Despite the parameter name, the ID selects a deduction setting passed to
            // GetDeductAmount.
            return new ColumnMethodValue("GetDeductAmount", incomeID);
        }

        /// <summary>
        /// The as cast requires the setting to be an IncomePrlSetting. Hourly-units settings are
        /// titled as name plus unit, e.g. NameToUse Piecework with unit Boxes gives "Piecework
        /// Boxes"; any other income type has its name formatted into the CDSALHRS resource string.
        /// </summary>
        private string GetIncomeHourColumnTitle(int payrollSettingID)
        {
            IncomePrlSetting setting = IncomePrlSettings.Instance.
                GetPayrollSettingByID(payrollSettingID) as IncomePrlSetting;
            if (setting.IncomeType == Sage.Simply.InteropToLegacy.INCOME_CLASS.HOURLY_UNITS)
            {
                return setting.NameToUse + " " + setting.UnitDisplayable;
            }
            else
            {
                string str = SimplyLanguage.Instance.GetString("Cdmenrep", "CDSALHRS");
                return string.Format(str, setting.NameToUse);
            }
        }
    }
}
