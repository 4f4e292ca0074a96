/*
 * Option model of the inventory transactions report. Six check boxes, 2 to 7, choose the journal
 * types and calculated columns. Three derived properties say which of these may be enabled:
 * balance needs all four journal types, variance is off while balance is on or the inventory type
 * is 7, and journal types are off for type 7. Setting the inventory type or the balance flag
 * cascades into the other flags and column visibility. OK needs the base's approval plus at least
 * one flag.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.InventoryReports.Transactions
{
    public class InvtTransactionsOptionsModel : InvtSalesTransOptionsModel
    {
        #region public properties

        /// <summary>
        /// Example: the base allows OK but all six flags are false, so the result is false; ticking
        /// only IncludeVariance makes it true.
        /// </summary>
        public override bool EnableOKButton
        {
            get
            {
                if (!base.EnableOKButton)
                {
                    return false;
                }
                return IncludeAdjust || IncludeAssembly || IncludeBalance || IncludePurchase || IncludeSales || IncludeVariance;
            }
        }

        /// <summary>
        /// Check-box slot for the location option, kept apart from slots 2 to 7 used below.
        /// </summary>
        public override int ShowLocationCheckBoxIndx
        {
            get { return 8; }
        }


        public override string ReportOptionsTitle
        {
            get { return SimplyLanguage.Instance.GetString("InvAct", "INVACTREP"); }
        }


        //Columns to display (boolean flags)

        /*
         * IncludePurchase should never be disabled or invisible
         */
        public bool IncludePurchase
        {
            get { return ReportOptions.GetCheckBoxOption(2); }
            set
            {
                // Writes only on a real change. PrePropertySet runs before the try, so if it
                // throws, neither the write nor PostPropertySet happens; a failing write still
                // gets PostPropertySet.
                if (IncludePurchase != value)
                {
                    this.PrePropertySet("IncludePurchase", IncludePurchase, value);
                    try
                    {
                        ReportOptions.SetCheckBoxOption(2, value);
                    }
                    finally { this.PostPropertySet("IncludePurchase", value); }
                }
            }
        }

        /*
         * not all inventory types have the following journals. So they should be diabled and sometimes invisiable.
        */
        #region journal type

        public bool IncludeSales
        {
            get { return ReportOptions.GetCheckBoxOption(3); }
            set
            {
                if (IncludeSales != value)
                {
                    this.PrePropertySet("IncludeSales", IncludeSales, value);
                    try
                    {
                        ReportOptions.SetCheckBoxOption(3, value);
                    }
                    finally { this.PostPropertySet("IncludeSales", value); }
                }
            }
        }
        public bool IncludeAssembly
        {
            get { return ReportOptions.GetCheckBoxOption(4); }
            set
            {
                if (IncludeAssembly != value)
                {
                    this.PrePropertySet("IncludeAssembly", IncludeAssembly, value);
                    try
                    {
                        ReportOptions.SetCheckBoxOption(4, value);
                    }
                    finally { this.PostPropertySet("IncludeAssembly", value); }
                }
            }
        }
        public bool IncludeAdjust
        {
            get { return ReportOptions.GetCheckBoxOption(5); }
            set
            {
                if (IncludeAdjust != value)
                {
                    this.PrePropertySet("IncludeAdjust", IncludeAdjust, value);
                    try
                    {
                        ReportOptions.SetCheckBoxOption(5, value);
                    }
                    finally { this.PostPropertySet("IncludeAdjust", value); }
                }
            }
        }
        #endregion

        /*
         * fields which display calculated details
         */
        public bool IncludeVariance
        {
            get { return ReportOptions.GetCheckBoxOption(6); }
            set
            {
                if (IncludeVariance != value)
                {
                    this.PrePropertySet("IncludeVariance", IncludeVariance, value);
                    try
                    {
                        ReportOptions.SetCheckBoxOption(6, value);
                    }
                    finally { this.PostPropertySet("IncludeVariance", value); }
                }
            }
        }

        [DependsOn("IncludeAssembly")]
        [DependsOn("IncludeAdjust")]
        [DependsOn("IncludePurchase")]
        [DependsOn("IncludeSales")]
        public bool IncludeBalance
        {
            get 
            {
                // Bug 22736 this was amended to return the property containing the check box state unless it is not supposed to be ticked 
                if (!EnableBalance && ReportOptions.GetCheckBoxOption(7))
                {
                    // Reading has a side effect: when the four journal flags are no longer all on,
                    // a ticked balance box is cleared and the columns recomputed. Example: with
                    // balance ticked, setting IncludeSales to false makes the next read return
                    // false.
                    ReportOptions.SetCheckBoxOption(7, false);
                    ShowHideColumns();
                }
                return ReportOptions.GetCheckBoxOption(7); 
            }
            set
            {
                // The comparison goes through the getter, which may clear the box first. Turning
                // balance on also forces IncludeVariance on, and the columns are recomputed either
                // way.
                if (IncludeBalance != value)
                {
                    this.PrePropertySet("IncludeBalance", IncludeBalance, value);
                    try
                    {
                        ReportOptions.SetCheckBoxOption(7, value);
                        if (value)
                        {
                            IncludeVariance = true;
                        }
                        ShowHideColumns();
                    }
                    finally { this.PostPropertySet("IncludeBalance", value); }
                }
            }
        }
        [DependsOn("IncludeAssembly")]
        [DependsOn("IncludeAdjust")]
        [DependsOn("IncludePurchase")]
        [DependsOn("IncludeSales")]
        public bool EnableBalance
        {
            get 
            {
                // True only when Purchase, Sales, Adjust and Assembly are all included; any one of
                // them off makes balance unavailable.
                return IncludePurchase &&
                       IncludeSales &&
                       IncludeAdjust &&
                       IncludeAssembly;
            }
        }

        [DependsOn("IncludeBalance")]
        public bool EnableVariance
        {
            // Reports variance as unavailable while balance is on, since turning balance on forces
            // variance on; it is also unavailable for inventory type 7.
            get { return !IncludeBalance && InvtSelectWithLocUnit.InventoryType != 7; }
        }

        /*
         * Report type as radio buttons 
         */
        #region Selected Inventory Type

        public override short InventoryTypeRdBtn
        {
            get
            {
                return base.InventoryTypeRdBtn;
            }
            set
            {
                base.InventoryTypeRdBtn = value;
                // Type 7 turns Assembly and Adjust off. That also makes EnableBalance false, so a
                // ticked balance box is cleared on its next read.
                if (value == 7)
                {
                    IncludeAssembly = false;
                    IncludeAdjust = false;
                }
                // Announces a change of the two derived properties, which read the inventory type;
                // false is passed as the value in both cases.
                this.PostPropertySet("EnableItemJournalType", false);
                this.PostPropertySet("EnableVariance", false);
            }
        }

        public bool EnableItemJournalType
        {
            get
            {
                return InvtSelectWithLocUnit.InventoryType != 7;
            }
        }

        #endregion

        #region UI strings

        /// <summary>
        /// On Balance this is the UI String that will be inserted into the balance description
        /// </summary>

        public string AssemblyText
        {
            get { return VersionFactoryDomain.Instance.InventoryAssemblyUIString(); }
        }

        /// <summary>
        /// On Balance this is the UI String that will be inserted into the balance description
        /// </summary>
        public string AdjustmentText
        {
            get { return VersionFactoryDomain.Instance.InventoryAdjustmentUIString(); }
        }

        #endregion

        #endregion

        #region implementation of public/protected methods

        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();

            // Invact chose received inventory and sales but not needed form
            IncludePurchase = true;
            IncludeSales = true;
            IncludeAssembly = false;
            IncludeAdjust = false;
            IncludeVariance = false;
            // Balance is set last. Its setter acts only on a change, and with Assembly and Adjust
            // now off, its getter first clears any ticked box.
            IncludeBalance = false;
        }

        public string ReplaceJournalTerm(string toReplace)
        {
            // The given text is the format string and the journal term is argument {0}; for
            // example, "Show {0}" gets the term in place of {0}. Braces that do not form a valid
            // placeholder make string.Format throw a FormatException.
            return string.Format(toReplace, TerminologyBridge.Create().ITJournalTerm);
        }

        #endregion

        #region implementation of abstract methods
        protected override int CreateReportTypeID()
        {
            return 270;
        }
        protected override Simply.Framework.Domain.Reports.ReportInfo CreateSummaryReportInfo()
        {
            // Summary and detail report infos both receive this model so they can read the chosen
            // options.
            return new InvtTransactionsSummaryInfo(this);
        }

        protected override Simply.Framework.Domain.Reports.ReportInfo CreateDetailReportInfo()
        {
            return new InvtTransactionsDetailInfo(this);
        }

        #endregion
    }
}
