/*
 * Base for the employee sales reports. GetRptDataForOneEmp turns an employee's transaction headers
 * and their lines into EmpSalesRptRecord rows, one per kept line plus one freight row per header
 * that has freight. Revenue is converted to home currency when the header uses a foreign currency.
 * Each record's display properties call back into the builder, which caches inventory and customer
 * ledger records in two lists. CreateRawData clears those caches and returns null, so derived
 * builders supply the rows, groupings and merging through the abstract members. CombineDataHelper
 * gives them a default way to merge rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.DataViewerFramework;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.Support;
using Sage.Simply.Domain.Entities.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Support;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.VendCustReports.EmpSalesReports
{
    public abstract class EmpSalesReportBuilder : ReportBuilderDrillToReport
    {
        /// <summary>
        /// Category switches read by GetRptDataForOneEmp: inventory lines have InventId &gt; 0,
        /// "other" lines have InventId &lt;= 0, and freight comes from the header. All three
        /// default to included.
        /// </summary>
        protected bool m_includeCatInventory = true;
        protected bool m_includeCatFreight = true;
        protected bool m_includeCatOther = true;

        /// <summary>
        /// One report row. IPropValLookup lets the viewer read a property by name through the
        /// switch in GetPropertyValue. The builder reference gives access to the cached ledger
        /// lookups for names, part codes and units.
        /// </summary>
        protected class EmpSalesRptRecord : ICloneable, IPropValLookup
        {
            /// <summary>
            /// Codes returned by InventType: a positive InventId is INVENT, zero is OTHERS, and a
            /// negative id, -1 on freight rows, is FREIGHT.
            /// </summary>
            public const int INVENT = 1;
            public const int OTHERS = 2;
            public const int FREIGHT = 3;

            private int m_JobCatId;

            private int m_EmpId;
            private string m_EmpName;
            private int m_custId;
            private DateTime? m_journalDate;
            private int m_ITRecId;
            private double m_revInHomeCurr;
            private string m_hdrSource;
            // inventory info.
            private double m_qty;
            private int m_inventId;
            private double m_rev;
            private double m_cost;
            /// <summary>
            /// Starts at 1 so each raw row counts as one transaction; CombineDataHelper adds 1 for
            /// each row merged into it.
            /// </summary>
            private double m_numTrans = 1.0;
            private EmpSalesReportBuilder m_builder;


            public EmpSalesRptRecord(EmpSalesReportBuilder builder)
            {
                m_builder = builder;
            }
            /// <summary>
            /// Copies only the line's id, quantity, item, revenue and cost. The caller sets the
            /// header fields and RevInHomeCurr.
            /// </summary>
            public EmpSalesRptRecord(EmpSalesReportBuilder builder, ITRecLineRptData recLineRptData)
                : this(builder)
            {
                m_ITRecId = recLineRptData.ITRecId;
                m_qty = recLineRptData.Qty;
                m_inventId = recLineRptData.InventId;
                m_rev = recLineRptData.Rev;
                m_cost = recLineRptData.Cost;
            }

            #region properties

            public int JobCatId
            {
                get
                {
                    return m_JobCatId;
                }
                set
                {
                    m_JobCatId = value;
                }
            }

            /// <summary>
            /// Looked up in JobCategories on every read; nothing is cached on the record.
            /// </summary>
            public string JobCatName
            {
                get
                {
                    JobCategory jobCat = JobCategories.Instance.GetJobCategoryByID(m_JobCatId);
                    return jobCat.NameInCurrentLang;
                }
            }
            public int EmpId
            {
                get
                {
                    return m_EmpId;
                }
                // Setting the id also resolves and stores the employee name, so EmpName is filled
                // only when EmpId is assigned through this property or copied by CopyTo.
                set
                {
                    m_EmpId = value;
                    m_EmpName = EmployeeListRecMgr.Instance.GetRecNamById(m_EmpId);
                }
            }

            public string EmpName
            {
                get
                {
                    return m_EmpName;
                }
            }

            public double Qty
            {
                get
                {
                    return m_qty;
                }
                set
                {
                    m_qty = value;
                }
            }

            /// <summary>
            /// Qty is kept in stock units; this converts it through the builder's selling-unit
            /// helper on each read.
            /// </summary>
            public double QtyInDisplayUnit
            {

                get
                {
                    return m_builder.QtyInSellingUnit(Qty, InventId);

                }
            }
            public string SellUnitString
            {
                get
                {
                    Invent ledgerRecord = m_builder.GetInventLedgerRecord(m_inventId);

                    return ledgerRecord.SellUnitInCurrentLang;
                }
            }
            public int InventId
            {
                get
                {
                    return m_inventId;
                }
                set
                {
                    m_inventId = value;
                }
            }
            public string InventPartCode
            {
                get
                {
                    Invent ledgerRecord = m_builder.GetInventLedgerRecord(m_inventId);

                    return ledgerRecord.PartCode;
                }
            }
            public string InventName
            {
                get
                {
                    Invent ledgerRecord = m_builder.GetInventLedgerRecord(m_inventId);

                    return ledgerRecord.NameInCurrentLang;
                }
            }

            /// <summary>
            /// Part code and name joined by one space, e.g. part code "A100" and name "Widget" give
            /// "A100 Widget".
            /// </summary>
            public string InventGroupHeader
            {
                get
                {
                    return InventPartCode + " " + InventName;

                }
            }
            public double Rev
            {
                get
                {
                    return m_rev;
                }
                set
                {
                    m_rev = value;
                }
            }
            public double Cost
            {
                get
                {
                    return m_cost;
                }
                set
                {
                    m_cost = value;
                }
            }
            public int CustId
            {
                get
                {
                    return m_custId;
                }
                set
                {
                    m_custId = value;
                }
            }

            /// <summary>
            /// For a customer that fails to load, the cached record carries the one-time customer
            /// name set in GetCustomerLedgerRecord.
            /// </summary>
            public string CustName
            {
                get
                {
                    Customer ledgerRecord = m_builder.GetCustomerLedgerRecord(this.CustId);

                    return ledgerRecord.Name;

                }
            }
            public int ITRecId
            {
                get
                {
                    return m_ITRecId;
                }
                set
                {
                    m_ITRecId = value;
                }
            }

            public DateTime? JournalDate
            {
                get
                {
                    return m_journalDate;
                }
                set
                {
                    m_journalDate = value;
                }
            }

            public double RevInHomeCurr
            {
                get
                {
                    return m_revInHomeCurr;
                }
                set
                {
                    m_revInHomeCurr = value;
                }
            }

            public string HdrSource
            {
                get
                {
                    return m_hdrSource;
                }
                set
                {
                    m_hdrSource = value;
                }
            }

            public double NumTrans
            {
                get
                {
                    return m_numTrans;
                }
                set
                {
                    m_numTrans = value;
                }
            }
            /// <summary>
            /// Home-currency revenue minus Cost, e.g. RevInHomeCurr 150 and Cost 90 give 60.
            /// </summary>
            public double ProfitAmt
            {
                get
                {
                    return RevInHomeCurr - Cost;
                }
            }

            /// <summary>
            /// For example, a freight row with InventId -1 fails both tests and returns FREIGHT
            /// (3).
            /// </summary>
            public int InventType
            {
                get
                {
                    if (InventId > 0)
                        return EmpSalesRptRecord.INVENT;
                    else if (InventId == 0)
                        return EmpSalesRptRecord.OTHERS;

                    return EmpSalesRptRecord.FREIGHT;
                }
            }

            /// <summary>
            /// Collapses InventType to two values: 0 for inventory lines, 1 for both other and
            /// freight rows.
            /// </summary>
            public int InventOrOthers
            {
                get
                {
                    if (InventType == EmpSalesRptRecord.INVENT)
                        return 0;
                    return 1;
                }
            }

            #endregion properties

            #region virtual methods
            /// <summary>
            /// Copies every data field directly, including the stored employee name, so the copy
            /// needs no name lookup. The builder reference is not copied here because Clone passes
            /// it to the constructor.
            /// </summary>
            protected virtual void CopyTo(object obj)
            {

                EmpSalesRptRecord rec = (EmpSalesRptRecord)obj;

                rec.m_JobCatId = this.m_JobCatId;

                rec.m_EmpId = this.m_EmpId;
                rec.m_EmpName = this.m_EmpName;
                rec.m_custId = this.m_custId;
                rec.m_journalDate = this.m_journalDate;
                rec.m_ITRecId = this.m_ITRecId;
                rec.m_revInHomeCurr = this.m_revInHomeCurr;
                rec.m_hdrSource = this.m_hdrSource;
                rec.m_qty = this.m_qty;
                rec.m_inventId = this.m_inventId;
                rec.m_rev = this.m_rev;
                rec.m_cost = this.m_cost;
                rec.m_numTrans = this.m_numTrans;
            }

            public virtual object Clone()
            {
                EmpSalesRptRecord newObj = new EmpSalesRptRecord(m_builder);
                this.CopyTo(newObj);
                return newObj;
            }

            /// <summary>
            /// Compares every data field except the employee name and the builder reference; the
            /// type must match exactly, so a derived record never equals a base one.
            /// </summary>
            public override bool Equals(object o)
            {
                if (o == null) return false;
                if (this.GetType() != o.GetType()) return false;
                EmpSalesRptRecord rec = (EmpSalesRptRecord)o;

                if (this.m_JobCatId.Equals(rec.JobCatId) &&
                    this.m_EmpId.Equals(rec.EmpId) &&
                    this.m_custId.Equals(rec.m_custId) &&
                    this.m_journalDate.Equals(rec.m_journalDate) &&
                     this.m_ITRecId.Equals(rec.m_ITRecId) &&
                   this.m_revInHomeCurr.Equals(rec.m_revInHomeCurr) &&
                    this.m_hdrSource.Equals(rec.m_hdrSource) &&
                    this.m_qty.Equals(rec.m_qty) &&
                    this.m_inventId.Equals(rec.m_inventId) &&
                    this.m_rev.Equals(rec.m_rev) &&
                    this.m_cost.Equals(rec.m_cost) &&
                    this.m_numTrans.Equals(rec.m_numTrans))
                    return true;
                else
                    return false;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }




            #endregion virtual methods
            #region IPropValLookup
            /// <summary>
            /// Known names map to the typed properties. Any other name falls through to the
            /// reflection-based helper in PropertyValueExceptionHandler.
            /// </summary>
            public object GetPropertyValue(string property)
            {

                
                switch (property)
                {
                    case "JobCatId": return JobCatId;
                    case "JobCatName": return JobCatName;
                    case "EmpId": return EmpId;
                    case "EmpName": return EmpName;
                    case "Qty": return Qty;
                    case "QtyInDisplayUnit": return QtyInDisplayUnit;
                    case "SellUnitString": return SellUnitString;
                    case "InventId": return InventId;
                    case "InventPartCode": return InventPartCode;
                    case "InventName": return InventName;
                    case "InventGroupHeader": return InventGroupHeader;
                    case "Rev": return Rev;
                    case "Cost": return Cost;
                    case "CustId": return CustId;
                    case "CustName": return CustName;
                    case "ITRecId": return ITRecId;
                    case "JournalDate": return JournalDate;
                    case "RevInHomeCurr": return RevInHomeCurr;
                    case "HdrSource": return HdrSource;
                    case "NumTrans": return NumTrans;
                    case "ProfitAmt": return ProfitAmt;
                    case "InventType": return InventType;
                    case "InventOrOthers": return InventOrOthers;

                    default:
                        return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
                }
            }

            #endregion IPropValLookup
        }


        /// <summary>
        /// Null when OptionsModel is not an EmpSalesReportOptions.
        /// </summary>
        protected EmpSalesReportOptions opts
        {
            get
            {
                return OptionsModel as EmpSalesReportOptions;
            }
        }



        protected override int DetailIndent
        {
            get
            {
                return 5;
            }
        }
        /// <summary>
        /// A company setting decides whether items sort by part code or by name.
        /// </summary>
        protected string InventSortProperty
        {
            get
            {
                if (CompOther.Instance.InventorySortByPartCode())
                    return "InventPartCode";
                else
                    return "InventName";
            }
        }


        /// <summary>
        /// Per-build caches of loaded ledger records, searched linearly by ID; CreateRawData
        /// replaces both with empty lists.
        /// </summary>
        private IBasicList m_inventList = new BasicList<Invent>();

        private IBasicList m_custList = new BasicList<Customer>();

        /// <summary>
        /// A cache hit returns the stored record. On a miss the record is created and loaded; if
        /// the load fails, id -1 gets the freight label and id 0 gets the non-inventory label as
        /// its part code. The record is cached whether or not it loaded, so later lookups for the
        /// same id reuse it instead of reloading.
        /// </summary>
        public Invent GetInventLedgerRecord(int inventId)
        {
            foreach (Invent rec in m_inventList)
            {
                if (rec.ID == inventId) return rec;
            }

            Invent ret = new Invent(inventId);

            if (!ret.Load(ret.ID))
            {// some thing go wrong
                if (inventId == -1)
                    ret.PartCode = SimplyLanguage.Instance.GetString("Custsale", "CSFREIGHT");
                else if (inventId == 0)
                    ret.PartCode = SimplyLanguage.Instance.GetString("Custsale", "CSNONINV");
            }

            m_inventList.Add(ret);

            return ret;
        }

        /// <summary>
        /// Same cache pattern as the inventory lookup. A customer that fails to load keeps its id
        /// and takes the one-time customer name, and is cached either way.
        /// </summary>
        public Customer GetCustomerLedgerRecord(int custId)
        {
            foreach (Customer rec in m_custList)
            {
                if (rec.ID == custId) return rec;
            }



            Customer ret = new Customer(custId);

            if (!ret.Load(custId))
            {// some thing go wrong
                ret.ID = custId;
                ret.Name = new CustomerListRec().GetOneTimeLedgerRecName();
            }

            m_custList.Add(ret);

            return ret;
        }

        /// <summary>
        /// Only resets both ledger caches so each build reloads records; it returns null.
        /// </summary>
        protected override RawData CreateRawData()
        {
            m_inventList = new BasicList<Invent>();
            m_custList = new BasicList<Customer>();
            return null;

        }

        /// <summary>
        /// Takes the base layout and replaces its groupings with those from the derived
        /// CreateGroups.
        /// </summary>
        protected override DataViewerDescriptor CreateDescriptor()
        {
            TabularDescriptor descriptor = base.CreateDescriptor() as TabularDescriptor;
            descriptor.Groupings = CreateGroups();
            return descriptor;
        }

        protected abstract List<ColSummary> CreateSummaryCol();

        protected abstract List<DataGrouping> CreateGroups();


        protected abstract List<object> CombineDataWithGroup(List<object> rptRecordList);

        /// <summary>
        /// Merges addFrom into addTo: NumTrans grows by one, so merging three raw rows gives 1 + 1
        /// + 1 = 3. Qty is summed as stored. RevInHomeCurr and Cost are each cut to the home
        /// currency's decimal count through MiscDll.DiscardDecs before being added. Rev, InventId
        /// and the other fields keep addTo's values.
        /// </summary>
        protected virtual void CombineDataHelper(object addTo, object addFrom)
        {
            EmpSalesRptRecord rowAddTo = addTo as EmpSalesRptRecord;
            EmpSalesRptRecord rowAddFrom = addFrom as EmpSalesRptRecord;

            rowAddTo.NumTrans += 1.0;
            rowAddTo.Qty += rowAddFrom.Qty;
            rowAddTo.RevInHomeCurr = MiscDll.DiscardDecs(rowAddTo.RevInHomeCurr, Currencies.Instance.GetHomeCurrencyDec()) + MiscDll.DiscardDecs(rowAddFrom.RevInHomeCurr, Currencies.Instance.GetHomeCurrencyDec());
            rowAddTo.Cost = MiscDll.DiscardDecs(rowAddTo.Cost, Currencies.Instance.GetHomeCurrencyDec()) + MiscDll.DiscardDecs(rowAddFrom.Cost, Currencies.Instance.GetHomeCurrencyDec());


        }
        /// <summary>
        /// Loads the employee's headers for the date range and stops early when IsAborted is set.
        /// One line list object is reloaded for each header.
        /// </summary>
        protected IBasicList GetRptDataForOneEmp(int empId, DateTime? startDate, DateTime? endDate)
        {

            IBasicList retList = new BasicList<EmpSalesRptRecord>();
            ITRecLineRptDataList recLineRptList = new ITRecLineRptDataList();

            ITRecRptDataList rptList = new ITRecRptDataList();
            rptList.Load(empId, startDate, endDate);
            EmpSalesRptRecord rec;
            foreach (ITRecRptData rptData in rptList)
            {
                if (IsAborted) break;//abort
                // get line by ITRecord ID
                recLineRptList.Load(rptData.ID);

                foreach (ITRecLineRptData recLineData in recLineRptList)
                {
                    // A line is skipped when its category is switched off. A non-inventory line
                    // with zero revenue and zero cost is also skipped, so empty "other" lines add
                    // no rows.
                    if (recLineData.InventId <= 0 && !m_includeCatOther)
                        continue;
                    if (recLineData.InventId > 0 && !m_includeCatInventory)
                        continue;
                    if (recLineData.InventId <= 0 && recLineData.Rev == 0 && recLineData.Cost == 0)
                        continue;
                    rec = new EmpSalesRptRecord(this, recLineData);
                    rec.ITRecId = rptData.ID;
                    rec.CustId = rptData.VenCusId;
                    rec.JournalDate = rptData.JournalDate;
                    rec.HdrSource = rptData.Source1;
                    rec.RevInHomeCurr = recLineData.Rev;
                    // Revenue is multiplied by the header's ExchRate only when multi-currency is
                    // on, the header uses it and its currency is not home; e.g. Rev 100 at rate
                    // 1.3 gives RevInHomeCurr 130.
                    if (CompOther.Instance.UseMultiCurr && rptData.UseMCurr && rptData.CurIdUsed != CompOther.Instance.HomeCurrencyID)
                        rec.RevInHomeCurr *= rptData.ExchRate;

                    retList.Add(rec);
                }

                // Adds one freight row per header with nonzero freight when freight is included.
                // It uses InventId -1 and takes its revenue from the header, with the same
                // currency conversion; its quantity and cost stay 0.
                if (rptData.Freight != 0 && m_includeCatFreight)
                {
                    //freight row
                    EmpSalesRptRecord freightRec = new EmpSalesRptRecord(this);
                    freightRec.InventId = -1;
                    freightRec.ITRecId = rptData.ID;
                    freightRec.CustId = rptData.VenCusId;
                    freightRec.JournalDate = rptData.JournalDate;
                    freightRec.HdrSource = rptData.Source1;
                    freightRec.RevInHomeCurr = rptData.Freight;
                    if (CompOther.Instance.UseMultiCurr && rptData.UseMCurr && rptData.CurIdUsed != CompOther.Instance.HomeCurrencyID)
                        freightRec.RevInHomeCurr *= rptData.ExchRate;

                    retList.Add(freightRec);

                }
            }

            return retList;


        }


        /// <summary>
        /// Uses the cached ledger record to build a selling-unit converter, then converts the stock
        /// quantity for that item.
        /// </summary>
        protected double QtyInSellingUnit(double qtyInStkUnit, int inventId)
        {
            Invent ledgerRecord = GetInventLedgerRecord(inventId);

            return Simply.Domain.Support.InventUnitsSupport.CreateToUnitHelper(ledgerRecord, (int)ToUnitType.SELLING_UNIT).ConvertFromStockQuantity(inventId, qtyInStkUnit);


        }

        protected override bool InitBeforeBuild()
        {

            return base.InitBeforeBuild();
        }
    }
}
