/*
 * Keeps the company's account-number ranges, one start/end pair for each of the asset, liability,
 * equity, revenue and expense groups, and classifies account numbers against them. One shared
 * instance is built by a factory, loaded into the inherited entity list and registered with the
 * company settings manager. Loading then records which list position holds each group, so the
 * typed range properties can index straight into the list. Private helpers pick ranges by a bit
 * mask, sort them, merge adjacent ones and format them into alert text. A nested row class wraps
 * each range for display.
 */
using System;

using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.DataTypes;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// The inherited Settings list holds AccountRange entities, because CreateEntityList below
    /// returns an AccountRangeList.
    /// </summary>
    public class AccountRanges : CompanySettingCollection
    {
        /// <summary>
        /// The account groups of the gross margin income statement, as its data builder tags the
        /// report lines (GMIncomeStatementDataBuilder.GMISSectionsEnum): operating revenue, cost of
        /// goods sold, operating expenses, non-operating revenue and non-operating expenses.
        /// </summary>
        public enum GlAcctGroupEnum
        {
            RENVs = 0,
            COGS = 1,
            OPEs = 2,
            NOREVs = 3,
            NOEXPs = 4
        }

        public AccountRanges() // For Clone only!
        {
        }

        /// <summary>
        /// These are list positions of each group's range within Ranges, and the typed range
        /// properties index with them, so they must match the list order. They are written by
        /// SetDefaultAcctClassRanges and SeperateRangesInGroups and copied by CopyTo. Until one of
        /// those runs they are all 0, so every typed property reads the first range.
        /// </summary>
        private int m_assetIndex;
        private int m_liabilityIndex;

        private int m_equityIndex;
        private int m_revenueIndex;
        private int m_expenseIndex;

        private static AccountRanges m_instance;
        public static AccountRanges Instance
        {
            get
            {
                if (m_instance == null)
                {
                    // The instance is created on first access only, through the version factory
                    // rather than the parameterless constructor.
                    m_instance = VersionFactoryDomainData.Instance.CreateAccountRanges();
                    try
                    {
                        // Setting is changed (Ranges renewed), inform CompanySettings
                        m_instance.LoadSetting();
                        CompanySettingsManager.Instance.RegisterSetting(m_instance);
                    }
                    catch
                    {
                        // If loading or registering throws, the field is reset before the
                        // exception is rethrown, so a failed instance is never returned and the
                        // next access starts over.
                        m_instance = null;
                        throw;
                    }
                }
                return m_instance;
            }
        }

        public override EntityList CreateEntityList()
        {
            return new AccountRangeList();
        }

        public override void LoadSetting()
        {
            base.LoadSetting();
            // The indices must be recomputed after every load, because the loaded list may order
            // the groups differently from the defaults. Without this step the typed properties
            // would point at stale positions.
            SeperateRangesInGroups();
        }
        public override void PurgeSetting()
        {
            // Setting is removed (Ranges renewed), inform CompanySettings
            CompanySettingsManager.Instance.UnRegisterSetting(m_instance);
            // Clearing the field makes the next Instance access build, load and register a fresh
            // object.
            m_instance = null;
        }

        // Properties
        public AccountRangeList Ranges
        {
            // The cast holds because this class's CreateEntityList returns an AccountRangeList.
            get { return (AccountRangeList)Settings; }
        }
        public AccountRange AssetAccountRange
        {
            get { return Ranges[m_assetIndex]; }
            set { Ranges[m_assetIndex] = value; }
        }
        public AccountRange LiabilityAccountRange
        {
            get { return Ranges[m_liabilityIndex]; }
            set { Ranges[m_liabilityIndex] = value; }
        }
        public AccountRange EquityAccountRange
        {
            get { return Ranges[m_equityIndex]; }
            set { Ranges[m_equityIndex] = value; }
        }
        public AccountRange RevenueAccountRange
        {
            get { return Ranges[m_revenueIndex]; }
            set { Ranges[m_revenueIndex] = value; }
        }
        public AccountRange ExpenseAccountRange
        {
            get { return Ranges[m_expenseIndex]; }
            set { Ranges[m_expenseIndex] = value; }
        }

        // Setting & getting individual range
        public void SetDefaultAcctClassRanges()
        {
            // One working range object is reused for all five groups, and each Add receives a
            // clone. Without the clones every list entry would be the same object, holding the
            // expense values set last.
            AccountRange range = new AccountRange();
            int nIndex = 0;
            // The company account-number length is saved here, forced to 4 while the defaults are
            // built and put back at the end, so the default AcctNum values are created under a
            // fixed 4-digit setting.
            int nSavedNLen = CompOther.Instance.AcctNumLen;

            // Clear drops any loaded ranges, so the indices below are simply the add order: asset
            // 0, liability 1, equity 2, revenue 3, expense 4.
            Settings.Clear();
            CompOther.Instance.AcctNumLen = 4;

            range.AccountGroup = AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.AcctGroupAsset);
            range.StartAcctNum = new AcctNum(10000000);
            // Each default end sits 10000 below the next group's start, for example 19990000
            // against 20000000. JoinTwoRanges therefore treats the defaults as adjacent when the
            // account digit factor is 10000.
            range.EndAcctNum = new AcctNum(19990000);
            m_assetIndex = nIndex++;
            Ranges.Add(range.Clone() as AccountRange);

            range.AccountGroup = AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.AcctGroupLiab);
            range.StartAcctNum = new AcctNum(20000000);
            range.EndAcctNum = new AcctNum(29990000);
            m_liabilityIndex = nIndex++;
            Ranges.Add(range.Clone() as AccountRange);

            range.AccountGroup = AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.AcctGroupEquity);
            range.StartAcctNum = new AcctNum(30000000);
            range.EndAcctNum = new AcctNum(39990000);
            m_equityIndex = nIndex++;
            Ranges.Add(range.Clone() as AccountRange);

            range.AccountGroup = AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.AcctGroupRev);
            range.StartAcctNum = new AcctNum(40000000);
            range.EndAcctNum = new AcctNum(49990000);
            m_revenueIndex = nIndex++;
            Ranges.Add(range.Clone() as AccountRange);

            range.AccountGroup = AccountGroup.CreateAccountGroupByID((short)AccountGroup.SimplyAcctGroup.AcctGroupExp);
            range.StartAcctNum = new AcctNum(50000000);
            range.EndAcctNum = new AcctNum(59990000);
            m_expenseIndex = nIndex++;
            Ranges.Add(range.Clone() as AccountRange);

            CompOther.Instance.AcctNumLen = (short)nSavedNLen;
        }

        /// <summary>
        /// The number comes back unchanged here. Because the method is virtual, a subclass can
        /// supply its own mapping.
        /// </summary>
        public virtual AcctNum GetNewAcctNumForNewRanges(
                                   AcctNum acctNum)
        {
            return acctNum;
        }
        public AccountRange GetAccountRangeBelong(AcctNum acctNum)
        {
            // Ranges are scanned in list order, and the first one containing the number wins. The
            // method returns null when no range contains the number, including when the list is
            // empty.
            foreach (AccountRange range in Settings)
            {
                if (range.IsInRange(acctNum))
                    return range;
            }

            return null;
        }

        // Data verification
        public bool IsAcctInValidRange(IAcctNum acctNum)
        {
            // The result is true as soon as any range contains the number. An empty list gives
            // false.
            foreach (AccountRange range in Settings)
            {
                if (range.IsInRange(acctNum))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// A number outside every range is judged by the asset group's flag, because
        /// GetAcctClassFlag goes through GetAccountGroup and its asset fallback.
        /// </summary>
        public bool IsAcctInValidRange(AcctNum acctNum, int rangeFlags)
        {
            // True when the number's class flag shares at least one bit with the rangeFlags mask.
            return !((rangeFlags & GetAcctClassFlag(acctNum)) == 0);
        }
        /// <summary>
        /// The five group tests go through the index-based properties, so each depends on the
        /// indices matching Ranges and checks only its own group's range.
        /// </summary>
        public bool IsAssetAcct(IAcctNum acctNum)
        {
            return AssetAccountRange.IsInRange(acctNum);
        }
        public bool IsLiabilityAcct(IAcctNum acctNum)
        {
            return LiabilityAccountRange.IsInRange(acctNum);
        }
        public bool IsEquityAcct(IAcctNum acctNum)
        {
            return EquityAccountRange.IsInRange(acctNum);
        }
        public bool IsRevenueAcct(IAcctNum acctNum)
        {
            return RevenueAccountRange.IsInRange(acctNum);
        }
        public bool IsExpenseAcct(IAcctNum acctNum)
        {
            return ExpenseAccountRange.IsInRange(acctNum);
        }
        public bool IsRevOrExpAcct(IAcctNum acctNum)
        {
            return IsRevenueAcct(acctNum) || IsExpenseAcct(acctNum);
        }
        /// <summary>
        /// This is true for any number in the asset, liability or equity range, and false for
        /// revenue, expense and out-of-range numbers.
        /// </summary>
        public bool IsAssOrLiaOrEquAcct(AcctNum acctNum)
        {
            return IsAssetAcct(acctNum)
                || IsLiabilityAcct(acctNum)
                || IsEquityAcct(acctNum);
        }
        public bool IsAssOrLiaAcct(IAcctNum acctNum)
        {
            return IsAssetAcct(acctNum) || IsLiabilityAcct(acctNum);
        }        
        public AccountGroup GetAccountGroup(IAcctNum acctNum)
        {
            // The scan uses list order, like GetAccountRangeBelong.
            foreach (AccountRange range in Settings)
            {
                if (range.IsInRange(acctNum))
                {
                    return range.AccountGroup;
                }
            }

            //Then return Asset account range as default
            return AssetAccountRange.AccountGroup;
        }
        /// <summary>
        /// Asset and expense accounts count as debit type. Liability, equity, revenue and numbers
        /// outside those two ranges do not.
        /// </summary>
        public bool IsDebitType(IAcctNum acctNum)
        {
            return IsAssetAcct(acctNum) || IsExpenseAcct(acctNum);
        }
        /// <summary>
        /// A debit-type balance grows with amounts of zero or more, and any other account grows
        /// with negative amounts. For example, asset +100 gives true, asset -100 gives false and
        /// liability -100 gives true.
        /// </summary>
        public bool BalanceIncrease(IAcctNum acctNum, double amount)
        {
            if (IsDebitType(acctNum))
            {
                return amount >= 0;
            }
            else
            {
                return amount < 0;
            }
        }
        /// <summary>
        /// The absolute amount goes to debits when BalanceIncrease is true and to credits
        /// otherwise. For example, an expense amount of 40 adds 40 to debits, while -40 adds 40 to
        /// credits. Totals accumulate in place through the ref arguments, so callers supply the
        /// starting values.
        /// </summary>
        public void AccumulateCreditDebit(
                        IAcctNum acctNum, double amount,
                        ref double debits, ref double credits)
        {
            if (BalanceIncrease(acctNum, amount))
            {
                debits += Common.MiscDll.Fabs(amount);
            }
            else
            {
                credits += Common.MiscDll.Fabs(amount);
            }
        }
        /// <summary>
        /// A zero amount has no sign to test, so it falls back to the account's normal side: debit
        /// for asset and expense numbers, credit for the rest.
        /// </summary>
        public bool IsDebitBalance(
                        IAcctNum acctNum, double amount)
        {
            return amount == 0 ? IsDebitType(acctNum) : BalanceIncrease(acctNum, amount);
        }

        // Flag related
        public bool IsAcctBankClass(AcctNum acctNum, short classNumber)
        {
            return GetAccountGroup(acctNum).IsAcctBankClass(classNumber);
        }
        public bool IsAcctBankType(AcctNum acctNum, AccountType type, short classNumber)
        {
            // Non-postable account types are rejected before any class check is made. The cash and
            // bank-or-cash variants below follow the same rule.
            if (!type.IsPostable())
            {
                return false;
            }
            return IsAcctBankClass(acctNum, classNumber);
        }
        public bool IsAcctCreditCardClass(AcctNum acctNum, short classNumber)
        {
            return GetAccountGroup(acctNum).IsAcctCreditCardClass(classNumber);
        }
        public bool IsAcctCashType(AcctNum acctNum, AccountType type, short classNumber)
        {
            if (!type.IsPostable())
                return false;
            return GetAccountGroup(acctNum).IsAcctCashClass(classNumber);
        }
        public bool IsAcctCashClass(AcctNum acctNum, short classNumber)
        {
            return GetAccountGroup(acctNum).IsAcctCashClass(classNumber);
        }
        public bool IsAcctBankCashType(IAcctNum acctNum, AccountType type, short classNumber)
        {
            if (!type.IsPostable())
            {
                return false;
            }
            return IsAcctBankCashClass(acctNum, classNumber);
        }
        public bool IsAcctBankCashClass(IAcctNum acctNum, short classNumber)
        {
            // This passes when the class number is either a bank class or a cash class of the
            // number's group.
            AccountGroup group = GetAccountGroup(acctNum);
            return group.IsAcctBankClass(classNumber)
                   || group.IsAcctCashClass(classNumber);
        }
        public AcctNum GetFullAcctNum(string shortNum)
        {
            // SetFromString is tried first, and its result is used as is when it lies in any of
            // the five group ranges.
            AcctNum fullNum = AcctNum.SetFromString(shortNum);
            if (IsAssetAcct(fullNum) || IsLiabilityAcct(fullNum)
                || IsEquityAcct(fullNum) || IsRevenueAcct(fullNum) || IsExpenseAcct(fullNum))
            {
                return fullNum;
            }

            // Otherwise the text is read as a plain integer ID. Convert.ToInt32 throws
            // FormatException or OverflowException for text that is not a valid Int32.
            return new AcctNum(Convert.ToInt32(shortNum));
        }
        public int GetAcctClassFlag(AcctNum acctNum)
        {
            return GetAccountGroup(acctNum).GetAcctClassFlag();
        }

        public bool IsLastInRange(AcctNum acctNum)
        {
            // Every range's end is compared, not only one group's, so any group boundary counts.
            foreach (AccountRange range in Settings)
            {
                if (range.EndAcctNum.Equals(acctNum))
                    return true;
            }
            return false;
        }
        public bool IsFirstInRange(AcctNum acctNum)
        {
            foreach (AccountRange range in Settings)
            {
                if (range.StartAcctNum.Equals(acctNum))
                    return true;
            }
            return false;
        }
        public bool IsValidLastInRange(AcctNum acctNum, AccountType type)
        {
            // A number sitting on any range end is accepted only for a total account. Numbers not
            // on an end pass whatever their type.
            return !IsLastInRange(acctNum) || type.IsTotal();
        }
        public bool IsValidFirstInRange(AcctNum acctNum, AccountType type)
        {
            // A number sitting on any range start is accepted only for a group header. Numbers not
            // on a start pass whatever their type.
            return !IsFirstInRange(acctNum) || type.IsGroupHeader();
        }
        public void PostRangeMessage(
                        int groupFlag, string alertFile, string alertID, ISimplyString title)
        {
            string ranges = "";
            // The ranges chosen by groupFlag are formatted with the caller's alert template and
            // shown as a stop alert with the given title.
            GetRangesString(groupFlag, ref ranges, alertFile, alertID, "ALRT_ORRANGE");
            SimplySystem.Instance.AlertInstance.StopAlert(
                new SimplyMessage(SimplyMessageId.AlertMessagePlaceHolder, ranges, title));
        }
        public void PostRangeMessage(
            int groupFlag, string alertFile, string alertID)
        {
            PostRangeMessage(groupFlag, alertFile, alertID, new SimplyTitleString("TITLE_STDERROR"));
        }
        
        public void PostRangeMessage(
            int groupFlag, string prefixStr)
        {
            string ranges = "";
            // The default linked-range templates are used, and prefixStr is put in front of the
            // formatted ranges before the stop alert is shown.
            GetRangesString(groupFlag, ref ranges, "Alert", "ALRTLINKEDRANGEONE", "ALRT_ORRANGE");
            ranges = prefixStr + ranges;
            SimplySystem.Instance.AlertInstance.StopAlert(
            new SimplyMessage(SimplyMessageId.AlertMessagePlaceHolder, ranges));
        }
        
        public void PostRangeMessage(
                        int groupFlag)
        {
            PostRangeMessage(groupFlag, "");
        }
        public void GetRangeString(
                        int groupFlag, ref string message)
        {
            // This produces the same text the prefix-less alert overload shows, without raising an
            // alert. Any earlier content of message is discarded.
            GetRangesString(groupFlag, ref message, "Alert", "ALRTLINKEDRANGEONE", "ALRT_ORRANGE");
        }
        public bool OLBAcctSetup(
                        bool isBankAcct, string transitNumber, string accountNumber,
                        ref AcctNum acctNum, ref bool useOLB, ref string currCode)
        {
            bool result;
            int nAcctID = 0;

            // Only the asset, liability and equity bounds are passed to the data service. useOLB
            // and currCode are filled through the ref arguments.
            result = AccountDataService.OLBAcctSetup(
                         isBankAcct, transitNumber, accountNumber, 
                         ref nAcctID, ref useOLB, ref currCode,
                         AssetAccountRange.StartAcctNum, AssetAccountRange.EndAcctNum,
                         LiabilityAccountRange.StartAcctNum, LiabilityAccountRange.EndAcctNum,
                         EquityAccountRange.StartAcctNum, EquityAccountRange.EndAcctNum);
            // The account ID returned through nAcctID is written into acctNum, and the service's
            // bool is returned unchanged.
            acctNum.AcctNumAsID = nAcctID;
            return result;
        }

        public IBasicList GetAcctRangesCollection(CompOther compOther)
        {
            // Each row wraps the live range object, so edits made through the rows change the
            // ranges held in Settings.
            IBasicList rowsCollection = new BasicList<AccountRangeRow>();
            foreach (AccountRange range in Settings)
            {
                rowsCollection.Add(new AccountRangeRow(range, compOther));
            }
            return rowsCollection;
        }
        protected override void CopyTo(Object obj)
        {
            base.CopyTo(obj);
            // The group indices are copied along with the list the base clones, so the clone's
            // typed properties address the same positions.
            AccountRanges objRanges = (AccountRanges)obj;
            objRanges.m_assetIndex = m_assetIndex;
            objRanges.m_equityIndex = m_equityIndex;
            objRanges.m_expenseIndex = m_expenseIndex;
            objRanges.m_liabilityIndex = m_liabilityIndex;
            objRanges.m_revenueIndex = m_revenueIndex;
        }
        public override Object Clone()
        {
            // The clone is built with the parameterless constructor rather than the factory, so it
            // is neither loaded nor registered with the settings manager.
            AccountRanges objRanges = new AccountRanges();
            CopyTo(objRanges);
            return objRanges;
        }

        #region UI use account range row
        /// <summary>
        /// This row adapter for display redirects the start/end members and the digit count to the
        /// wrapped range and the given company settings, instead of using its own base state.
        /// </summary>
        class AccountRangeRow : AccountRange
        {
            AccountRange m_ActRang;
            CompOther m_compOther;
            public AccountRangeRow(AccountRange acctRange, CompOther compOther)
            {
                m_ActRang = acctRange;
                m_compOther = compOther;
            }

            protected override short GetDigits()
            {
                // The digit count comes from the CompOther passed to the row, not from the shared
                // CompOther instance.
                return m_compOther.AcctNumLen;
            }
            protected override int StartAcct
            {
                get
                {
                    return m_ActRang.StartAcctNum.AcctNumAsID;
                }
                set
                {
                    m_ActRang.StartAcctNum = new AcctNum(value);
                }
            }
            protected override int EndAcct
            {
                get
                {
                    return m_ActRang.EndAcctNum.AcctNumAsID;
                }
                set
                {
                    m_ActRang.EndAcctNum = new AcctNum(value);
                }
            }

            // UI RELATED PROPERTIES
            public AccountGroup AccountGroupUI
            {
                get
                {
                    return m_ActRang.AccountGroup;
                }

                set
                {
                }
            }
            public int StartAcctNumUI
            {
                get
                {
                    // The stored ID is shown at the company's account-number length through
                    // AcctNDigits.
                    int nSAct = AcctNum.AcctNDigits(m_ActRang.StartAcctNum.AcctNumAsID, m_compOther.AcctNumLen);
                    return nSAct;
                }

                set
                {
                    // The typed value is turned back into a stored number with GetFullAcctNum at
                    // the same company length.
                    m_ActRang.StartAcctNum = new AcctNum(AcctNum.GetFullAcctNum(value, m_compOther.AcctNumLen));
                }
            }
            public int EndAcctNumUI
            {
                get
                {
                    int nEAct = AcctNum.AcctNDigits(m_ActRang.EndAcctNum.AcctNumAsID, m_compOther.AcctNumLen);
                    return nEAct;
                }

                set
                {
                    m_ActRang.EndAcctNum = new AcctNum(AcctNum.GetFullAcctNum(value, m_compOther.AcctNumLen));
                }
            }
        }
        #endregion
        
        #region Private interface
        //Get all ranges' START/END member variables: groupFlag to identify.
        private void GetRangesString(
                         int groupflag, 
                         ref string message, 
                         string stringFile, string strID, string subStrID)
        {
            // The pipeline picks the flagged groups' bounds (the rest stay 0), sorts the five
            // pairs by start, merges adjacent pairs and then formats them.
            string rangeTwo = "";
            string rangeOne = "";
            string pCur = "";
            bool firstRange = true;
            int  nStartA = 0, nEndA = 0, nStartL = 0, nEndL = 0,
                        nStartE = 0, nEndE = 0, nStartR = 0, nEndR = 0,
                        nStartX = 0, nEndX = 0;

            message = "";

            GetRangesForClasses(groupflag,
                                ref nStartA, ref nEndA, ref nStartL, ref nEndL,
                                ref nStartE, ref nEndE, ref nStartR, ref nEndR, 
                                ref nStartX, ref nEndX);
            
            // For example, with the default ranges and a digit factor of 10000, flags 8|16|64 give
            // the slots 0, 0, 10000000, 20000000, 40000000 after sorting. The merge then joins the
            // third and fourth slots into 10000000–29990000.
            SortRanges(ref nStartA, ref nEndA, ref nStartL, ref nEndL,
                                      ref nStartE, ref nEndE, ref nStartR, ref nEndR,
                                      ref nStartX, ref nEndX);
            JoinContiguousRanges(ref nStartA, ref nEndA, ref nStartL, ref nEndL,
                                                  ref nStartE, ref nEndE, ref nStartR, ref nEndR,
                                                  ref nStartX, ref nEndX);
            GetRangeString(ref firstRange, nStartA, nEndA, ref rangeOne, ref rangeTwo, ref pCur, stringFile, subStrID);
            GetRangeString(ref firstRange, nStartL, nEndL, ref rangeOne, ref rangeTwo, ref pCur, stringFile, subStrID);
            GetRangeString(ref firstRange, nStartE, nEndE, ref rangeOne, ref rangeTwo, ref pCur, stringFile, subStrID);
            GetRangeString(ref firstRange, nStartR, nEndR, ref rangeOne, ref rangeTwo, ref pCur, stringFile, subStrID);
            GetRangeString(ref firstRange, nStartX, nEndX, ref rangeOne, ref rangeTwo, ref pCur, stringFile, subStrID);

            // The first surviving pair fills placeholders {0} and {1} of the strID template. Every
            // later pair has been formatted with subStrID and gathered into {2}.
            message = SimplyLanguage.Instance.GetString(stringFile, strID);
            message = string.Format(message, rangeOne, rangeTwo, pCur);
        }

        private void GetRangeString(ref bool bFirst, int start, int end, ref string range1, ref string range2, 
                                    ref string msgStr, string fileName, string strID)
        {
            // A start of 0 marks a slot that was never selected or was merged away, and such slots
            // are skipped.
            if (start != 0)
            {
                // bFirst is shared across the five calls, so only the first surviving slot goes to
                // range1/range2 and every later one is appended to msgStr.
                if (bFirst)
                {
                    range1 = new AcctNum(start).ToString();
                    range2 = new AcctNum(end).ToString();
                    bFirst = false;
                }
                else
                {
                    GetRangeString(ref msgStr, fileName, strID,
                                   new AcctNum(start), new AcctNum(end));
                }
            }
        }

        //Set the start/end member variables of each range.
        private void GetRangesForClasses(   
                        int groupflag, 
                        ref int assetStart, ref int assetEnd, 
                        ref int liabStart, ref int liabEnd, 
                        ref int equStart, ref int equEnd, 
                        ref int revStart, ref int revEnd, 
                        ref int expStart, ref int expEnd)
        {
            // Mask bits 8, 16, 32, 64 and 128 select asset, liability, equity, revenue and expense
            // in that order. Unselected outputs keep the caller's 0.
            if ((groupflag & 8) != 0)
            {
                assetStart = AssetAccountRange.StartAcctNum.AcctNumAsID;
                assetEnd = AssetAccountRange.EndAcctNum.AcctNumAsID;
            }
            if ((groupflag & 16) != 0)
            {
                liabStart = LiabilityAccountRange.StartAcctNum.AcctNumAsID;
                liabEnd = LiabilityAccountRange.EndAcctNum.AcctNumAsID;
            }
            if ((groupflag & 32) != 0)
            {
                equStart = EquityAccountRange.StartAcctNum.AcctNumAsID;
                equEnd = EquityAccountRange.EndAcctNum.AcctNumAsID;
            }
            if ((groupflag & 64) != 0)
            {
                revStart = RevenueAccountRange.StartAcctNum.AcctNumAsID;
                revEnd = RevenueAccountRange.EndAcctNum.AcctNumAsID;
            }
            if ((groupflag & 128) != 0)
            {
                expStart = ExpenseAccountRange.StartAcctNum.AcctNumAsID;
                expEnd = ExpenseAccountRange.EndAcctNum.AcctNumAsID;
            }
        }

        //Following methods are used to sort the ranges in ascending order of start account.
        //After sorting, the operation of join contiguous ranges can be much simplified.
        private void SortTwoRanges(ref int firstStart, ref int firstEnd, 
                                  ref int secondStart, ref int secondEnd)
        {
            // Start and end are swapped together, so each pair stays intact while the slots
            // reorder.
            if (firstStart > secondStart)
            {
                Swap(ref firstStart, ref secondStart);
                Swap(ref firstEnd, ref secondEnd);
            }
        }

        //Simulate an insertion bubbling into order.
        private void SortRanges(ref int assetStart, ref int assetEnd,
                                ref int liabStart, ref int liabEnd,
                                ref int equStart, ref int equEnd,
                                ref int revStart, ref int revEnd,
                                ref int expStart, ref int expEnd)
        {
            // Each block inserts the next pair into the already sorted prefix: first three slots,
            // then revenue, then expense. The ten calls cover every pair of the five slots. Empty
            // pairs (start 0) end up at the front, and slot names no longer match groups
            // afterwards.
            SortTwoRanges(ref assetStart, ref assetEnd, ref liabStart, ref liabEnd);
            SortTwoRanges(ref assetStart, ref assetEnd, ref equStart, ref equEnd);
            SortTwoRanges(ref liabStart, ref liabEnd, ref equStart, ref equEnd);

            SortTwoRanges(ref assetStart, ref assetEnd, ref revStart, ref revEnd);
            SortTwoRanges(ref liabStart, ref liabEnd, ref revStart, ref revEnd);
            SortTwoRanges(ref equStart, ref equEnd, ref revStart, ref revEnd);

            SortTwoRanges(ref assetStart, ref assetEnd, ref expStart, ref expEnd);
            SortTwoRanges(ref liabStart, ref liabEnd, ref expStart, ref expEnd);
            SortTwoRanges(ref equStart, ref equEnd, ref expStart, ref expEnd);
            SortTwoRanges(ref revStart, ref revEnd, ref expStart, ref expEnd);
        }

        private void Swap(ref int numA, ref int numB)
        {
            int tmp = numA;
            numA = numB;
            numB = tmp;
        }

        //Following methods are used to join two or more ranges together as one range
        //if those ranges are contiguous.
        //Note: No account should be left in the gaps between account types, 
        //so the ranges are always contiguous, except that the unused range is 0's.
        private void JoinTwoRanges(ref int firstStart, ref int firstEnd, 
                                   ref int secondStart, ref int secondEnd)
        {
            // Two pairs merge when the second starts exactly one digit factor after the first
            // ends. The second pair is then zeroed so formatting skips it.
            int nTenK = AcctNum.GetAcctDigitFactor();
            if (firstEnd + nTenK == secondStart)
            {
                firstEnd = secondEnd;
                secondStart = secondEnd = 0;
            }
        }

        private void JoinContiguousRanges(ref int assetStart, ref int assetEnd,
                                          ref int liabStart, ref int liabEnd,
                                          ref int equStart, ref int equEnd,
                                          ref int revStart, ref int revEnd,
                                          ref int expStart, ref int expEnd)
        {
            // Merging runs from the last slot back to the first so that chains collapse into the
            // earliest slot. For three adjacent pairs, the fourth slot first takes the fifth's
            // end, and then the third slot takes that extended end.
            JoinTwoRanges(ref revStart, ref revEnd, ref expStart, ref expEnd);
            JoinTwoRanges(ref equStart, ref equEnd, ref revStart, ref revEnd);
            JoinTwoRanges(ref liabStart, ref liabEnd, ref equStart, ref equEnd);
            JoinTwoRanges(ref assetStart, ref assetEnd, ref liabStart, ref liabEnd);
        }

        private void GetRangeString(ref string pszStr, string fileName, string nStrId, AcctNum start, AcctNum end)
        {
            string startText = start.ToString();
            string endText = end.ToString();
            string refMessage = SimplyLanguage.Instance.GetString(fileName, nStrId);

            // type two stringID
            pszStr += string.Format(refMessage, startText, endText);
        }

        // Determining which class goes to which field is quite tricky, so use this
        // money to eliminate as many variables as possible.
        private void SeperateRangesInGroups()
        {
            // Each recognised group takes the next index value. A list holding exactly the five
            // groups therefore maps each index to that range's list position, in any order. index
            // advances only when a range matches one of the five groups.
            int index = 0;
		    foreach (AccountRange range in Settings)
		    {
                if ((int)AccountGroup.SimplyAcctGroup.AcctGroupAsset == range.AccountGroup.AccountGroupNum())
                {
                    m_assetIndex = index++;
                }
                else if((int)AccountGroup.SimplyAcctGroup.AcctGroupEquity == range.AccountGroup.AccountGroupNum())
                {
                    m_equityIndex = index++;
                }
                else if((int)AccountGroup.SimplyAcctGroup.AcctGroupExp == range.AccountGroup.AccountGroupNum())
                {
                    m_expenseIndex = index++;
                }
                else if ((int)AccountGroup.SimplyAcctGroup.AcctGroupLiab == range.AccountGroup.AccountGroupNum())
                {
                    m_liabilityIndex = index++;
                }
                else if ((int)AccountGroup.SimplyAcctGroup.AcctGroupRev == range.AccountGroup.AccountGroupNum())
                {
                    m_revenueIndex = index++;
                }
            }
        }
        #endregion
    }
}
