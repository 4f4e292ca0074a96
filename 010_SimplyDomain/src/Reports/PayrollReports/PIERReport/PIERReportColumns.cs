/*
 * Builds the thirteen column definitions of the PIER payroll report. InitDefault empties
 * AllColumns and refills it in a fixed order. Every header text comes from the "NET_PIERRpt"
 * resource group. Each column gets a short caption and a header that may span two lines joined
 * with Environment.NewLine. The last string argument of each column is a property name that
 * PIERRptRecord.GetPropertyValue resolves, which is how each cell gets its value.
 */
using System;
using System.Text;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.PayrollReports.PIERReport
{
    public class PIERReportColumns : ReportColumnsGeneric<PIERReportColumns>
    {
        /// <summary>
        /// The members' ordinal values run 0 to 12 in the same order as the literal ids passed to
        /// the column constructors below. Adding or moving a member means changing those ids and
        /// the Add order to match.
        /// </summary>
        public enum ColumnId
        {
            Employee,
            GrossPay,
            NumPayCheques,
            NumPayPeriods,
            PensionEarnings,
            DeductedCPPQPP,
            ExpectedCPPQPP,
            DeficiencyCPPQPP,
            EIEarnings,
            DeductedEI,
            ExpectedEI,
            DeficientEI,
            Notes
        };

        public override void InitDefault()
        {
            // Clearing first lets InitDefault run more than once without piling up duplicate
            // columns.
            AllColumns.Clear();

            // grossPayWid is not only for Gross Pay; all nine DoubleColumnInfo columns use it.
            // Changing it widens or narrows every money column at once.
            int grossPayWid = 20;
            int empWid = 30;
            int payChequeWid = 14;
            int payPeriodWid = 14;
            int notesWid = 18;
            /// Strings for Employee
            string empHdr1 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_EMPLOYEE_COL");
            // The leading newline leaves the first header line blank and puts the caption on the
            // second line.
            string empHdr = System.Environment.NewLine + empHdr1;
            /// Strings for Gross Pay
            string grossPayHdr1 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_GROSSPAY_COL");
            string grossPayHdr2 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_GRPSSPAY_HDR2");
            // The caption string serves both as the short caption argument and as the first line
            // of the two-line header.
            string grosssPayHdr = grossPayHdr1 + System.Environment.NewLine + grossPayHdr2;
            /// Strings for Number of Pay Cheques
            string payChequeHdr1 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_PAYCHEQUES_COL");
            // The first header line is the shared PIER_NOOF_HDR1 string, and the pay-period header
            // below reuses it. PIER_PAYCHEQUES_COL is used only as the short caption.
            string payChequeHdr2 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_NOOF_HDR1") + System.Environment.NewLine + 
                SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_PAYCHEQUES_HDR2");
            /// Strings for Number of Pay Periods
            string payPeriodHdr1 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_PAYPERIODS_COL");
            string payPeriodHdr2 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_NOOF_HDR1") + System.Environment.NewLine +
                SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_PAYPERIODS_HDR2");
            /// Strings for Pension Earnings
            string pensionEarnHdr1 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_PENSERNINGS_COL");
            // The caption forms the first header line, followed by a separate second-line
            // resource. The same pattern is used for both deducted columns and EI Earnings.
            string pensionEarnHdr = pensionEarnHdr1 + System.Environment.NewLine +
                SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_PENSERNINGS_HDR2");
            /// Strings for Deducted CPPQPP
            string deductCPPQPPHdr1 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_DEDUCTEDCPPQPP_COL");
            string deductCPPQPPHdr = deductCPPQPPHdr1 + System.Environment.NewLine + 
                SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_DEDUCTEDCPPQPP_HDR2");
            /// Strings for Expected CPPQPP
            string expectCPPQPPHdr1 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_EXPECTEDCPPQPP_COL");
            // The two header lines come from their own HDR1 and HDR2 keys, not from the caption.
            // Deficient CPPQPP and both EI expected and deficient columns follow this pattern.
            string expectCPPQPPHdr2 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_EXPECTEDCPPQPP_HDR1") + System.Environment.NewLine +
                SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_EXPECTEDCPPQPP_HDR2");
            /// Strings for Deficient CPPQPP
            string deficientCPPQPPHdr1 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_DEFICIENTCPPQPP_COL");
            string deficientCPPQPPHdr2 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_DEFICIENTCPPQPP_HDR1") + System.Environment.NewLine +
                SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_DEFICIENTCPPQPP_HDR2");
            /// Strings for EI Earnings
            string eiEarningHdr1 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_EIEARNINGS_COL");
            string eiEarningHdr = eiEarningHdr1 + System.Environment.NewLine +
                SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_EIEARNINGS_HDR2");
            /// Strings for Deducted EI
            string deductEIHdr1 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_DEDUCTEDEI_COL");
            string deductEIHdr = deductEIHdr1 + System.Environment.NewLine +
                SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_DEDUCTEDEI_HDR2");
            /// Strings for Expected EI
            string expectEIHdr1 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_EXPECTEDEI_COL");
            string expectEIHdr2 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_EXPECTEDEI_HDR1") + System.Environment.NewLine +
                SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_EXPECTEDEI_HDR2");
            /// Strings for Deficient EI
            string deficientEIHdr1 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_DEFICIENTEI_COL");
            string deficientEIHdr2 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_DEFICIENTEI_HDR1") + System.Environment.NewLine +
                SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_DEFICIENTEI_HDR2");
            /// Strings for Notes
            string notesHdr1 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_NOTES_COL");
            // notesHdr1 is only the short caption. The header is a blank line followed by
            // PIER_NOTES_HDR.
            string notesHdr = System.Environment.NewLine + SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_NOTES_HDR");

            // i is the display position. It is post-incremented on each Add, so positions end up 0
            // to 12 and match the literal ids only because columns are added in enum order.
            int i = 0;
            // Employee is left-aligned in both header and data. It binds to the record's EmpName,
            // not EmpId.
            AllColumns.Add( new TextColumnInfo(0, i++, empWid, empHdr1, empHdr, HAlign.Left, HAlign.Left, true, "EmpName"));
            AllColumns.Add(new DoubleColumnInfo(1, i++, grossPayWid, grossPayHdr1, grosssPayHdr, HAlign.Center,
                HAlign.Right, true, "GrossPay", true));
            // The boolean after the two alignments is false only here, for Pay Periods, and for
            // the two Expected columns. It is true for every other column.
            AllColumns.Add(new IntegerColumnInfo(2, i++, payChequeWid, payChequeHdr1, payChequeHdr2, HAlign.Center,
                HAlign.Right, false, "NumPayCheques"));
            AllColumns.Add(new IntegerColumnInfo(3, i++, payPeriodWid, payPeriodHdr1, payPeriodHdr2, HAlign.Center,
                HAlign.Right, false, "NumPayPeriods"));
            AllColumns.Add(new DoubleColumnInfo(4, i++, grossPayWid, pensionEarnHdr1, pensionEarnHdr, HAlign.Center,
                HAlign.Right, true, "PensionEarnings", true));
            AllColumns.Add(new DoubleColumnInfo(5, i++, grossPayWid, deductCPPQPPHdr1, deductCPPQPPHdr, HAlign.Center,
                HAlign.Right, true, "DeductedCPPQPP", true));
            // The Expected columns bind to the ByEarning values. The record's
            // ExpectedCPPQPPByGross and ExpectedEIByGross have no column.
            AllColumns.Add(new DoubleColumnInfo(6, i++, grossPayWid, expectCPPQPPHdr1, expectCPPQPPHdr2, HAlign.Center,
                HAlign.Right, false, "ExpectedCPPQPPByEarning", true));
            // DeficiencyCPPQPP is computed in the record from the deducted and expected-by-earning
            // values, so it has no field of its own.
            AllColumns.Add(new DoubleColumnInfo(7, i++, grossPayWid, deficientCPPQPPHdr1, deficientCPPQPPHdr2, HAlign.Center,
                HAlign.Right, true, "DeficiencyCPPQPP", true));
            AllColumns.Add(new DoubleColumnInfo(8, i++, grossPayWid, eiEarningHdr1, eiEarningHdr, HAlign.Center,
                HAlign.Right, true, "EIEarnings", true));
            AllColumns.Add(new DoubleColumnInfo(9, i++, grossPayWid, deductEIHdr1, deductEIHdr, HAlign.Center,
                HAlign.Right, true, "DeductedEI", true));
            AllColumns.Add(new DoubleColumnInfo(10, i++, grossPayWid, expectEIHdr1, expectEIHdr2, HAlign.Center,
                HAlign.Right, false, "ExpectedEIByEarning", true));
            AllColumns.Add(new DoubleColumnInfo(11, i++, grossPayWid, deficientEIHdr1, deficientEIHdr2, HAlign.Center,
                HAlign.Right, true, "DeficiencyEI", true));
            // Notes is the only text column centred in both header and data.
            AllColumns.Add(new TextColumnInfo(12, i++, notesWid, notesHdr1, notesHdr, HAlign.Center, HAlign.Center, true, "Notes"));

        }
    }
}
