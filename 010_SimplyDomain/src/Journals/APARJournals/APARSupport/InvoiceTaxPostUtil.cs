/*
 * Writes the tax detail records for an APAR invoice journal. First it writes one record per tax
 * authority for each group of lines that share a tax code and revision. Next it writes adjustment
 * records where the invoice's stored tax totals differ from a fresh recalculation. For
 * foreign-currency entries it then writes one exchange rounding record per authority. Line amounts
 * build up in TaxAcctRecord lists keyed by authority, and PostTaxDetailFromTaxAcctList turns those
 * lists into saved TaxDetail records. For foreign entries every posting also adds its unconverted
 * amounts to ExchHomeAcctRecs and its converted amounts to ExchangeAcctRecs; PostTaxRecord reads
 * both lists only at the end, and nothing here clears them.
 */
using System.Collections.Generic;
using Sage.Simply.Domain.Entities;
using Simply.Domain.SalesTax;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;

namespace Simply.Domain.Journals.APARJournals.APARSupport
{
	/// <summary>
	/// Running totals for one tax authority. AddTaxAcctRec adds to the amounts on every call, but
	/// Status and Rate keep the values given when the record was created.
	/// </summary>
	public class TaxAcctRecord
	{
        private int m_taxAuth = 0;
        private double m_total = 0;
        private double m_taxable = 0;
        private double m_tax = 0;
        private double m_nonRef = 0;
        /// <summary>
        /// When filled from PostTaxRecord, this holds the whole tax of each added line, not just
        /// this authority's share, so it repeats across the authorities of one tax code.
        /// </summary>
        private double m_totalTax = 0;
        private double m_rate = 0;
        private TaxStatus m_status = TaxStatus.Normal;

        public double NonRefundable
        {
            get { return m_nonRef; }
            set { m_nonRef = value; }
        }
        public double TotalTax
        {
            get { return m_totalTax; }
            set { m_totalTax = value; }
        }
        public double Total
        {
            get { return m_total; }
            set { m_total = value; }
        }
        public double Taxable
        {
            get { return m_taxable; }
            set { m_taxable = value; }
        }
        public double Tax
        {
            get { return m_tax; }
            set { m_tax = value; }
        }
        public double Rate
        {
            get { return m_rate; }
            set { m_rate = value; }
        }
        public TaxStatus Status
        {
            get { return m_status; }
            set { m_status = value; }
        }
        public int TaxAuth
        {
            get { return m_taxAuth; }
            set { m_taxAuth = value; }
        }
    }

    /// <summary>
    /// Base class for posting tax details. Subclasses decide how a per-authority gap between stored
    /// and recalculated taxes (PostOneTaxDiff) becomes records. They also decide how a stored total
    /// with no recalculated counterpart (PostOneTaxTotal) becomes records.
    /// </summary>
    public abstract class TaxRecordPostUtil
    {
        /// <summary>
        /// totalAdjust and totalAdjustNonRef are gaps for the whole invoice; PostTotalTaxesDiff
        /// passes the same two values for every authority.
        /// </summary>
        protected abstract void PostOneTaxDiff(LineTaxCalcResult newCalc,
            LineTaxCalcResult fromTotal, double totalAdjust,
            double totalAdjustNonRef, int taxAuthID);

        protected abstract void PostOneTaxTotal(LineTaxCalcResult oneTax,
            double totalAdjust, double totalAdjustNonRef, int taxAuthID);

        /// <summary>
        /// Accumulators for the current tax-code group, with exempt authorities kept apart;
        /// PostTaxRecord clears both after posting each group.
        /// </summary>
        private List<TaxAcctRecord> m_taxAccRec = new List<TaxAcctRecord>();
        private List<TaxAcctRecord> m_exemptAccRec = new List<TaxAcctRecord>();
        /// <summary>
        /// Used only for foreign entries and filled across the whole invoice. Every add here is
        /// paired with an add for the same authority to ExchHomeAcctRecs, so both lists hold the
        /// same authorities in the same order. This list holds amounts after multiplying by
        /// ExchRate; the other holds them before.
        /// </summary>
        private List<TaxAcctRecord> m_exchangeAccRec = new List<TaxAcctRecord>();
        private List<TaxAcctRecord> m_exchHomeAccRec = new List<TaxAcctRecord>();
        private InvoiceUtil m_invoiceUtil;

        public TaxRecordPostUtil(InvoiceUtil invoiceUtil)
        {
            m_invoiceUtil = invoiceUtil;
        }

        protected InvoiceUtil InvoiceUtility
        {
            get { return m_invoiceUtil; }
        }

        protected List<TaxAcctRecord> TaxAcctRecs
        {
            get { return m_taxAccRec; }
        }

        protected List<TaxAcctRecord> ExemptAcctRecs
        {
            get { return m_exemptAccRec; }
        }

        protected List<TaxAcctRecord> ExchangeAcctRecs
        {
            get { return m_exchangeAccRec; }
        }

        protected List<TaxAcctRecord> ExchHomeAcctRecs
        {
            get { return m_exchHomeAccRec; }
        }

        protected APARJournalModel APARJournal
        {
            get { return InvoiceUtility.APARJournal; }
        }

        /// <summary>
        /// Returns false only when PostTotalTaxesDiff does, which happens when an authority lookup
        /// yields null.
        /// </summary>
        public bool PostTaxRecord()
        {
            TaxDetail taxRecord;
            double taxRef;
            double nonRfd;
            TaxAuth taxAuth;
            // Holds the indexes already merged into an earlier group, so each line is posted at
            // most once.
            List<int> postedLinesIndex = new List<int>();
            InvoiceRow row; // to calculate taxes per each row for writing them into stdTax
            InvoiceRow row1;
            TaxStatus status;
            short homeCurrencyDec = Currencies.Instance.GetHomeCurrencyDec();

            taxRef = 0;
            nonRfd = 0;
            // Caches exemption data for the IsTaxAuthExempt calls below; it is released just
            // before the final return.
            InvoiceUtility.CacheAPARTaxExempt();
            for (int index = 0; index < InvoiceUtility.AllocLinesCount; index++)
            {
                if (!postedLinesIndex.Contains(index))
                {
                    row = InvoiceUtility.GetJourLineByIndex(index) as InvoiceRow;
                    // Only lines with TaxCodeID above 1 produce tax detail.
                    if (row.TaxCodeID > 1)
                    {
                        // Build a list of the taxes applied to each item
                        for (int index1 = index; index1 < InvoiceUtility.AllocLinesCount; index1++)
                        {
                            row1 = InvoiceUtility.GetJourLineByIndex(index1) as InvoiceRow;
                            // Lines are grouped by both code and revision, starting with the
                            // anchor row itself. Later lines of the same pair are claimed here, so
                            // the outer loop skips them. Example: codes A, B, A at indexes 0, 1, 2
                            // give groups {0, 2} and {1}.
                            if (postedLinesIndex.Contains(index1) ||
                                (row1.TaxCodeID != row.TaxCodeID || row1.TaxRevision != row.TaxRevision ||
                                row1.TaxCodeID <= 1))
                                continue;
                            Money tmpMoney;
                            tmpMoney = row1.TaxLineAmount;
                            // A line counts if it has tax, or failing that a line amount. A line
                            // with neither is skipped without being marked, but it adds nothing
                            // even if it later becomes an anchor.
                            if (tmpMoney.Zero())
                            {
                                tmpMoney = row1.LineAmount;
                                if (tmpMoney.Zero())
                                    continue;
                            }
                            // There is one TaxCodeDetail per authority in the code, and the line
                            // is added to each of them.
                            Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList taxCodeDetailColl = TaxInfoCache.Instance.GetTaxCodeDetailColl(row1.TaxCodeID, row1.TaxRevision);
                            foreach (TaxCodeDetail tcd in taxCodeDetailColl)
                            {
                                double lineAmt, totalTax, taxedAmt, rate;

                                // The whole line amount and line tax go to every authority. Tax
                                // and NonRefundable, found below, are the authority's own share.
                                lineAmt = row1.RealAmount.Amount;
                                totalTax = row1.TaxLineAmount.Amount;
                                taxedAmt = MiscDll.DiscardDecs(row1.RealAmount.Amount + row1.TaxLineAmount.Amount, Currencies.Instance.GetHomeCurrencyDec());
                                rate = tcd.Percent;
                                taxAuth = TaxInfoCache.Instance.GetTaxAuth(tcd.TaxAuthID, row1.TaxRevision);
                                // Authorities not marked ReportOnTax get no record.
                                if (!taxAuth.ReportOnTax)
                                    continue;
                                status = tcd.Status;
                                // Exempt lines go to the exempt list at rate 0. Non-refundable
                                // details keep their status but are also given rate 0.
                                if (InvoiceUtility.IsTaxAuthExempt(row1, taxAuth, tcd))
                                {
                                    status = TaxStatus.Exempt;
                                    rate = 0;
                                }
                                else
                                {
                                    if (tcd.Status == TaxStatus.Non_Refundable)
                                        rate = 0;
                                }
                                
                                // Cloned Invoicetax
                                taxRef = 0;
                                nonRfd = 0;
                                // Both values are reset beforehand, so an authority missing from
                                // the line's results adds zero tax. The search assumes the results
                                // are sorted by TaxAuthId in ascending order and stops at the
                                // first higher id.
                                foreach (LineTaxCalcResult o in row1.TaxDetails.LineTaxCalcResult)
                                {
                                    if (o.TaxAuthId > tcd.TaxAuthID)
                                        break;

                                    if (o.TaxAuthId == tcd.TaxAuthID)
                                    {
                                        // The tax-excluded and tax-included parts are summed, then
                                        // limited to home-currency decimals.
                                        taxRef = MiscDll.DiscardDecs(o.TaxAmtExcRef + o.TaxAmtIncRef, Currencies.Instance.GetHomeCurrencyDec());
                                        nonRfd = MiscDll.DiscardDecs(o.TaxAmtExcNonRef + o.TaxAmtIncNonRef, Currencies.Instance.GetHomeCurrencyDec());
                                        break;
                                    }
                                }
                                // lineAmt goes into Taxable, totalTax into TotalTax and taxedAmt
                                // into Total.
                                AddTaxAcctRec((status == TaxStatus.Exempt) ? m_exemptAccRec : m_taxAccRec,
                                    tcd.TaxAuthID, status, rate, lineAmt, taxRef, nonRfd, totalTax, taxedAmt);
                            }
                            postedLinesIndex.Add(index1);
                        }
                        // Both lists are posted under the anchor row's code and revision, which
                        // every grouped line shares.
                        PostTaxDetailFromTaxAcctList(m_taxAccRec, row);
                        PostTaxDetailFromTaxAcctList(m_exemptAccRec, row);
                        m_taxAccRec.Clear();
                        m_exemptAccRec.Clear();
                    }
                }
            }
            // A false result ends posting here, before the foreign rounding records.
            if (PostTotalTaxesDiff() == false)
                return false;

            // For each authority this posts, under tax code 4, the gap between converting the
            // summed unconverted amounts once and summing the amounts converted record by record.
            // Example with two home decimals: three records of 1.00 at rate 1.337 each convert to
            // 1.337, which is cut to 1.33 or 1.34 depending on how DiscardDecs cuts. The total
            // 3.00 converts to 4.011, cut to 4.01, so the rounding record carries 0.02 or -0.01.
            if (InvoiceUtility.APARJournal.IsForeignEntry)
            {
                // The same index finds the same authority in both lists, because they are always
                // added to in pairs.
                for(int index = 0; index < ExchangeAcctRecs.Count; index ++)
                {
                    TaxAcctRecord exchanged = ExchangeAcctRecs[index];
                    TaxAcctRecord homeCurr = ExchHomeAcctRecs[index];

                    taxRecord = new TaxDetail();
                    CopyInvoiceDataToTaxDetail(taxRecord);

                    // Each amount is (cut unconverted amount × ExchRate, cut) minus the sum of
                    // converted amounts, with the result cut to home decimals.
                    taxRecord.Taxable = new Money(MiscDll.DiscardDecs(
                        MiscDll.DiscardDecs(
                        MiscDll.DiscardDecs(homeCurr.Taxable, homeCurrencyDec)
                            * APARJournal.ExchRate, homeCurrencyDec)
                            - exchanged.Taxable, homeCurrencyDec));
                    taxRecord.Tax = new Money(MiscDll.DiscardDecs(MiscDll.DiscardDecs(
                        MiscDll.DiscardDecs(homeCurr.Tax, homeCurrencyDec)
                        * APARJournal.ExchRate, homeCurrencyDec) - exchanged.Tax, homeCurrencyDec));
                    taxRecord.NonRef = new Money(MiscDll.DiscardDecs(MiscDll.DiscardDecs(
                            MiscDll.DiscardDecs(homeCurr.NonRefundable, homeCurrencyDec)
                            * APARJournal.ExchRate, homeCurrencyDec) - exchanged.NonRefundable, homeCurrencyDec));
                    taxRecord.TotalTax = new Money(MiscDll.DiscardDecs(MiscDll.DiscardDecs(
                            MiscDll.DiscardDecs(homeCurr.TotalTax, homeCurrencyDec)
                            * APARJournal.ExchRate, homeCurrencyDec) - exchanged.TotalTax, homeCurrencyDec));

                    taxRecord.Total = new Money(MiscDll.DiscardDecs(MiscDll.DiscardDecs(
                        MiscDll.DiscardDecs(homeCurr.Total, homeCurrencyDec)
                        * APARJournal.ExchRate, homeCurrencyDec) - exchanged.Total, homeCurrencyDec));

                    taxRecord.Rate = 0;
                    taxRecord.Status = TaxStatus.Normal;
                    taxRecord.TaxCode = 4;  //TAXCODE_ROUND_FOR;
                    taxRecord.TaxRevision = 0;
                    taxRecord.TaxAuth = homeCurr.TaxAuth;

                    // No record is written when all five amounts are zero.
                    if (!taxRecord.Taxable.NotZero() && !taxRecord.Tax.NotZero() && !taxRecord.NonRef.NotZero() && !taxRecord.TotalTax.NotZero() && !taxRecord.Total.NotZero())
                        continue;

                    taxRecord.Save();
                }
            }

            InvoiceUtility.UnCacheAPARTaxExempt();
            return true;
        }

        /// <summary>
        /// Compares InvoiceUtility.TotalTaxes with a fresh CalculateTaxTotal result and posts the
        /// gaps through the subclass hooks. When TotalTaxes is empty, nothing is posted and the
        /// result is true.
        /// </summary>
        protected virtual bool PostTotalTaxesDiff()
        {
            LineTaxes newCalc = new LineTaxes();
            TaxAuth taxAuth = null;
            double taxRef = 0;
            double taxNonRef = 0;
            short currencyDecimals = Currencies.Instance.GetHomeCurrencyDec();
            int newIdx, totalIdx;
            LineTaxCalcResult totalLineTax = new LineTaxCalcResult();

            InvoiceUtility.CalculateTaxTotal(newCalc);

            if (newCalc.LineTaxCalcResult.Count > 0 &&
                InvoiceUtility.TotalTaxes.LineTaxCalcResult.Count > 0)
            {
                // These are gaps for the whole invoice in tax-excluded refundable and
                // non-refundable tax, taken as stored minus recalculated. Example: stored 13.00
                // and recalculated 12.99 give 0.01.
                taxRef = MiscDll.DiscardDecs(
                    InvoiceUtility.TotalTaxes.TaxExcludedRefundable() - newCalc.TaxExcludedRefundable(),
                    currencyDecimals);
                taxNonRef = MiscDll.DiscardDecs(
                    InvoiceUtility.TotalTaxes.TaxExcludedNonRefundable() - newCalc.TaxExcludedNonRefundable(),
                    currencyDecimals);
                // This is a merge walk over two lists sorted by TaxAuthId. totalIdx only moves
                // forward and stops at the first id not below the current new id, so only
                // authorities present in both lists are posted. Example: new ids 1, 3 and total
                // ids 1, 2, 3 pair 1 with 1 and 3 with 3, and id 2 is skipped.
                totalIdx = 0;
                for (newIdx = 0; newIdx < newCalc.LineTaxCalcResult.Count; newIdx++)
                {
                    LineTaxCalcResult newLineTax = newCalc.LineTaxCalcResult[newIdx] as LineTaxCalcResult;
                    for (; totalIdx < InvoiceUtility.TotalTaxes.LineTaxCalcResult.Count; totalIdx ++)
                    {
                        totalLineTax = InvoiceUtility.TotalTaxes.LineTaxCalcResult[totalIdx] as LineTaxCalcResult;
                        if (totalLineTax.TaxAuthId >= newLineTax.TaxAuthId)
                            break;
                    }
                    // Posts only when the walk stopped inside the list on an entry with the same
                    // id.
                    if (totalIdx < InvoiceUtility.TotalTaxes.LineTaxCalcResult.Count && totalLineTax.TaxAuthId == newLineTax.TaxAuthId)
                    {
                        taxAuth = TaxInfoCache.Instance.GetTaxAuth(
                            newLineTax.TaxAuthId, InvoiceUtility.TaxRevision);
                        if (taxAuth == null)
                            return false;
                        if (taxAuth.ReportOnTax)
                            PostOneTaxDiff(
                                newLineTax, totalLineTax, taxRef, taxNonRef, taxAuth.Id);
                    }
                }
            }
            else if (InvoiceUtility.TotalTaxes.LineTaxCalcResult.Count > 0)
            {
                //Just to post a difference like it was above
                taxRef = InvoiceUtility.TotalTaxes.TaxExcludedRefundable();
                taxNonRef = InvoiceUtility.TotalTaxes.TaxExcludedNonRefundable();
                // With no recalculated taxes, each stored authority total is posted whole. The
                // invoice-wide tax-excluded totals serve as the adjustment amounts.
                foreach (LineTaxCalcResult oneTax in InvoiceUtility.TotalTaxes.LineTaxCalcResult)
                {
                    taxAuth = TaxInfoCache.Instance.GetTaxAuth(
                    oneTax.TaxAuthId, InvoiceUtility.TaxRevision);
                    if (taxAuth == null) return false;
                    if (taxAuth.ReportOnTax)
                        PostOneTaxTotal(oneTax, taxRef, taxNonRef, taxAuth.Id);
                }
            }
            return true;
        }

        /// <summary>
        /// Fills the header fields that every record shares. JourId comes from GetNextJourEntNumber
        /// on each call.
        /// </summary>
        protected virtual void CopyInvoiceDataToTaxDetail(TaxDetail taxRecord)
        {
            taxRecord.Module = APARJournal.ModuleID;
            taxRecord.RecId = APARJournal.APARLedgerID;
            taxRecord.Date = APARJournal.JournalDate;
            taxRecord.Comment = APARJournal.CurrentAPARLedger.Name;
            taxRecord.Version = FileVer.Instance.Vers;
            taxRecord.JourId = APARJournal.GetNextJourEntNumber();
        }

        /// <summary>
        /// Finds the record for taxAuth by linear search, or appends a new one. Status and Rate are
        /// set only on creation, so a later add for the same authority with another status or rate
        /// keeps the first values. Example: adding Tax 5 and then Tax 3 for authority 2 leaves one
        /// record with Tax 8.
        /// </summary>
        protected void AddTaxAcctRec(List<TaxAcctRecord> taxAcctList, int taxAuth, TaxStatus status, double rate,
            double preTaxAmt, double taxRef, double nonRef, double taxTotal, double total)
        {
            TaxAcctRecord taxAcctRecord = null;
            foreach (TaxAcctRecord o in taxAcctList)
            {
                if (o.TaxAuth == taxAuth)
                {
                    taxAcctRecord = o;
                    break;
                }
            }
            if (taxAcctRecord == null)
            {
                taxAcctRecord = new TaxAcctRecord();
                taxAcctList.Add(taxAcctRecord);
                taxAcctRecord.TaxAuth = taxAuth;
                taxAcctRecord.Status = status;
                taxAcctRecord.Rate = rate;
            }
            taxAcctRecord.Tax += taxRef;
            taxAcctRecord.NonRefundable += nonRef;
            taxAcctRecord.Taxable += preTaxAmt;
            taxAcctRecord.Total += total;
            taxAcctRecord.TotalTax += taxTotal;
        }

        /// <summary>
        /// Takes the TaxDetail's amounts at the time of the call. Callers use it both before and
        /// after converting a record.
        /// </summary>
        protected void AddTaxAcctRec(List<TaxAcctRecord> taxAcctList, TaxDetail taxRecord)
        {
            AddTaxAcctRec(taxAcctList, taxRecord.TaxAuth, taxRecord.Status, taxRecord.Rate, taxRecord.Taxable.Amount,
                          taxRecord.Tax.Amount, taxRecord.NonRef.Amount, taxRecord.TotalTax.Amount, taxRecord.Total.Amount);
        }

        /// <summary>
        /// Saves one TaxDetail per accumulated authority. For foreign entries the entries of
        /// taxAcctList are overwritten with converted values, so afterwards the list no longer
        /// holds foreign amounts.
        /// </summary>
        protected void PostTaxDetailFromTaxAcctList(List<TaxAcctRecord> taxAcctList, InvoiceRow row)
        {
            TaxDetail taxRecord;

            foreach (TaxAcctRecord taxAcc in taxAcctList)
            {
                taxRecord = new TaxDetail();
                CopyInvoiceDataToTaxDetail(taxRecord);
                // The rate is limited to TaxPrecision.Rounding decimals; this cut rate is also
                // what goes into ExchHomeAcctRecs.
                taxRecord.Rate = MiscDll.DiscardDecs(taxAcc.Rate, (short) TaxPrecision.Rounding);
                taxRecord.Status = taxAcc.Status;
                taxRecord.TaxCode = row.TaxCodeID;
                taxRecord.TaxRevision = row.TaxRevision;
                taxRecord.TaxAuth = taxAcc.TaxAuth;
                taxRecord.Report = (short) InvoiceRow.TaxReport.Yes;
                
                if (APARJournal.IsForeignEntry)
                {
                    // Unconverted amounts go to ExchHomeAcctRecs before taxAcc is overwritten
                    // below.
                    AddTaxAcctRec(ExchHomeAcctRecs, taxRecord.TaxAuth, taxRecord.Status, taxRecord.Rate,
                        taxAcc.Taxable, taxAcc.Tax, taxAcc.NonRefundable, taxAcc.TotalTax, taxAcc.Total);
                    taxAcc.Taxable = MiscDll.DiscardDecs(taxAcc.Taxable * APARJournal.ExchRate, Currencies.Instance.GetHomeCurrencyDec());
                    taxAcc.Tax = MiscDll.DiscardDecs(taxAcc.Tax * APARJournal.ExchRate, Currencies.Instance.GetHomeCurrencyDec());
                    taxAcc.NonRefundable = MiscDll.DiscardDecs(taxAcc.NonRefundable * APARJournal.ExchRate, Currencies.Instance.GetHomeCurrencyDec());
                    taxAcc.TotalTax = MiscDll.DiscardDecs(taxAcc.TotalTax * APARJournal.ExchRate, Currencies.Instance.GetHomeCurrencyDec());
                    // Total is rebuilt from the converted TotalTax plus the converted Taxable
                    // instead of being converted by itself. Example: Taxable 100.00 and TotalTax
                    // 13.00 at rate 1.25 become 125.00 and 16.25, giving a Total of 141.25.
                    taxAcc.Total = MiscDll.DiscardDecs(taxAcc.TotalTax + taxAcc.Taxable, Currencies.Instance.GetHomeCurrencyDec());
                }

                taxRecord.Taxable = new Money(MiscDll.DiscardDecs(taxAcc.Taxable, Currencies.Instance.GetHomeCurrencyDec()));
                taxRecord.Tax = new Money(MiscDll.DiscardDecs(taxAcc.Tax, Currencies.Instance.GetHomeCurrencyDec()));
                taxRecord.NonRef = new Money(MiscDll.DiscardDecs(taxAcc.NonRefundable, Currencies.Instance.GetHomeCurrencyDec()));
                taxRecord.TotalTax = new Money(MiscDll.DiscardDecs(taxAcc.TotalTax, Currencies.Instance.GetHomeCurrencyDec()));
                taxRecord.Total = new Money(MiscDll.DiscardDecs(taxAcc.Total, Currencies.Instance.GetHomeCurrencyDec()));

                // Converted amounts go to ExchangeAcctRecs. PostTaxRecord later posts the gap
                // between the two lists.
                if (APARJournal.IsForeignEntry)
                    AddTaxAcctRec(ExchangeAcctRecs, taxRecord);

                taxRecord.Save();
            }
        }
	}

    public abstract class InvoiceTaxPostUtil : TaxRecordPostUtil
    {
        public InvoiceTaxPostUtil(InvoiceUtil invoiceUtil)
            : base(invoiceUtil)
        {
        }

        protected override void CopyInvoiceDataToTaxDetail(TaxDetail taxRecord)
        {
            base.CopyInvoiceDataToTaxDetail(taxRecord);
            // APARJournal must be an InvoiceModel. Otherwise the as-cast gives null and reading
            // StringSourceForPost throws NullReferenceException.
            taxRecord.Source = (APARJournal as InvoiceModel).StringSourceForPost;
        }
    }

    /// <summary>
    /// Turns each authority's tax gap into separate refundable and non-refundable adjustment
    /// records.
    /// </summary>
    public class SalesTaxPostUtil : InvoiceTaxPostUtil
    {
        public SalesTaxPostUtil(InvoiceUtil invoiceUtil)
            : base(invoiceUtil)
        {
        }

        protected override void PostOneTaxDiff(LineTaxCalcResult newCalc, 
            LineTaxCalcResult fromTotal, double totalAdjust, 
            double totalAdjustNonRef, int taxAuthID)
        {
            // This is the per-authority gap in tax-excluded amounts only, taken as stored minus
            // recalculated.
            double taxRef = MiscDll.DiscardDecs(
                fromTotal.TaxAmtExcRef - newCalc.TaxAmtExcRef,
                Currencies.Instance.GetHomeCurrencyDec());
            double taxNonRef = MiscDll.DiscardDecs(
                fromTotal.TaxAmtExcNonRef - newCalc.TaxAmtExcNonRef,
                Currencies.Instance.GetHomeCurrencyDec());

            PostTotalDifference(taxRef, taxNonRef,  totalAdjust, totalAdjustNonRef, taxAuthID);
        }
        
        /// <summary>
        /// When nothing was recalculated, the whole stored tax-excluded amount counts as the gap.
        /// </summary>
        protected override void PostOneTaxTotal(LineTaxCalcResult oneTax, double totalAdjust, double totalAdjustNonRef, int taxAuthID)
        {
            double taxRef = MiscDll.DiscardDecs(oneTax.TaxAmtExcRef, Currencies.Instance.GetHomeCurrencyDec());
            double taxNonRef = MiscDll.DiscardDecs(oneTax.TaxAmtExcNonRef, Currencies.Instance.GetHomeCurrencyDec());
            PostTotalDifference(taxRef, taxNonRef, totalAdjust, totalAdjustNonRef, taxAuthID);
        }

        /// <summary>
        /// Parts equal to zero write nothing. The refundable part goes out under tax code 2 with
        /// totalAdjust, and the non-refundable part under code 5 with totalAdjustNonRef. Example:
        /// taxRef 0.01 with taxNonRef 0 writes one record.
        /// </summary>
        private void PostTotalDifference(double taxRef, double taxNonRef, double totalAdjust, double totalAdjustNonRef, int taxAuthID)
        {
            if (taxRef != 0)
                WriteAdjustmentRecord(taxRef, 0, totalAdjust, 2, taxAuthID);
            if (taxNonRef != 0)
                WriteAdjustmentRecord(0, taxNonRef, totalAdjustNonRef, 5, taxAuthID);
        }

        /// <summary>
        /// Taxable and Rate are left unset. Total and TotalTax both carry the invoice-wide
        /// adjustment.
        /// </summary>
        private void WriteAdjustmentRecord(double taxRef, double taxNonRef,
            double totalAdjust, int taxCodeID, int taxAuthId)
        {
            TaxDetail taxDetail = new TaxDetail();
            short homeCurrencyDec = Currencies.Instance.GetHomeCurrencyDec();

            CopyInvoiceDataToTaxDetail(taxDetail);
            taxDetail.Status = TaxStatus.Normal;
            taxDetail.TaxCode = taxCodeID;
            taxDetail.TaxRevision = 0;
            taxDetail.TaxAuth = taxAuthId;
            taxDetail.Report = (short)InvoiceRow.TaxReport.Yes;

            taxDetail.Tax = new Money(taxRef);
            taxDetail.NonRef = new Money(taxNonRef);
            taxDetail.Total = new Money(totalAdjust);
            taxDetail.TotalTax = new Money(totalAdjust);
            // The unconverted values go to ExchHomeAcctRecs. Then each amount is multiplied by
            // ExchRate, limited to home decimals, and added to ExchangeAcctRecs, and the converted
            // record is what gets saved.
            if (APARJournal.IsForeignEntry)
            {
                AddTaxAcctRec(ExchHomeAcctRecs, taxDetail);
                taxDetail.Tax = new Money(MiscDll.DiscardDecs(
                        taxRef * APARJournal.ExchRate, homeCurrencyDec));
                taxDetail.NonRef = new Money(MiscDll.DiscardDecs(
                        taxNonRef * APARJournal.ExchRate, homeCurrencyDec));
                taxDetail.Total = new Money(MiscDll.DiscardDecs(
                        totalAdjust * APARJournal.ExchRate, homeCurrencyDec));
                taxDetail.TotalTax = new Money(MiscDll.DiscardDecs(
                        totalAdjust * APARJournal.ExchRate, homeCurrencyDec));
                AddTaxAcctRec(ExchangeAcctRecs, taxDetail);
            }
            taxDetail.Save();
        }
    }

    /// <summary>
    /// Posts only the refundable tax-excluded gap, as one record under tax code 2; non-refundable
    /// gaps produce no record.
    /// </summary>
    public class PurchasesTaxPostUtil : InvoiceTaxPostUtil
    {
        public PurchasesTaxPostUtil(InvoiceUtil invoiceUtil)
            : base(invoiceUtil)
        {
        }

        protected override void PostOneTaxDiff(LineTaxCalcResult newCalc, 
            LineTaxCalcResult fromTotal, double totalAdjust, 
            double totalAdjustNonRef, int taxAuthID)
        {
            short homeCurrencyDec = Currencies.Instance.GetHomeCurrencyDec();
            double taxRef = MiscDll.DiscardDecs(
                fromTotal.TaxAmtExcRef - newCalc.TaxAmtExcRef, homeCurrencyDec);

            // No record is written when the gap is cut to zero.
            if (taxRef != 0)
            {
                TaxDetail taxRecord = new TaxDetail();
                CopyInvoiceDataToTaxDetail(taxRecord);

                taxRecord.Taxable = new Money(0);
                taxRecord.NonRef = new Money(0);
                taxRecord.Rate = 0;
                taxRecord.Status = Sage.Simply.DataTypes.TaxStatus.Normal;
                taxRecord.TaxCode = 2;
                taxRecord.TaxRevision = 0;
                taxRecord.TaxAuth = taxAuthID;
                taxRecord.Report = (short)InvoiceRow.TaxReport.Yes;
                // The record goes to ExchHomeAcctRecs with unconverted amounts before they are
                // replaced. The converted Tax and Total are stored as the products of cut inputs
                // and ExchRate.
                if (APARJournal.IsForeignEntry)
                {
                    taxRecord.Tax = new Money(taxRef);
                    taxRecord.Total = new Money(totalAdjust);
                    taxRecord.TotalTax = new Money(totalAdjust);
                    AddTaxAcctRec(ExchHomeAcctRecs, taxRecord);
                    taxRef = MiscDll.DiscardDecs(taxRef, homeCurrencyDec);

                    taxRecord.Tax = new Money(taxRef * APARJournal.ExchRate);
                    taxRecord.Total = new Money(MiscDll.DiscardDecs(totalAdjust, homeCurrencyDec) * APARJournal.ExchRate);
                    taxRecord.TotalTax = taxRecord.Total;
                    AddTaxAcctRec(ExchangeAcctRecs, taxRecord);
                }
                else
                {
                    taxRecord.Tax = new Money(taxRef);
                    taxRecord.Total = new Money(totalAdjust);
                    taxRecord.TotalTax = new Money(totalAdjust);
                }
                taxRecord.Save();
            }
        }

        /// <summary>
        /// Uses the same record layout as PostOneTaxDiff. The gap is the authority's whole stored
        /// tax-excluded refundable amount.
        /// </summary>
        protected override void PostOneTaxTotal(LineTaxCalcResult oneTax, double totalAdjust, double totalAdjustNonRef, int taxAuthID)
        {
            short homeCurrencyDec = Currencies.Instance.GetHomeCurrencyDec();
            double taxRef = MiscDll.DiscardDecs(oneTax.TaxAmtExcRef, homeCurrencyDec);
            if (taxRef != 0)
            {
                TaxDetail taxRecord = new TaxDetail();
                CopyInvoiceDataToTaxDetail(taxRecord);

                taxRecord.Taxable = new Money(0);
                taxRecord.NonRef = new Money(0);
                taxRecord.Rate = 0;
                taxRecord.Status = Sage.Simply.DataTypes.TaxStatus.Normal;
                taxRecord.TaxCode = 2;
                taxRecord.TaxRevision = 0;
                taxRecord.TaxAuth = taxAuthID;
                taxRecord.Report = (short) InvoiceRow.TaxReport.Yes;
                if (APARJournal.IsForeignEntry)
                {
                    taxRecord.Tax = new Money(taxRef);
                    taxRecord.Total = new Money(totalAdjust);
                    taxRecord.TotalTax = new Money(totalAdjust);
                    AddTaxAcctRec(ExchHomeAcctRecs, taxRecord);
                    taxRef = MiscDll.DiscardDecs(taxRef, homeCurrencyDec);

                    taxRecord.Tax = new Money(taxRef * APARJournal.ExchRate);
                    taxRecord.Total = new Money(MiscDll.DiscardDecs(totalAdjust, homeCurrencyDec) * APARJournal.ExchRate);
                    taxRecord.TotalTax = taxRecord.Total;
                    AddTaxAcctRec(ExchangeAcctRecs, taxRecord);
                }
                else
                {
                    taxRecord.Tax = new Money(taxRef);
                    taxRecord.Total = new Money(totalAdjust);
                    taxRecord.TotalTax = new Money(totalAdjust);
                }
                taxRecord.Save();
            }
        }
    }

}
