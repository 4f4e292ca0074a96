using System;
using System.Text;
using Sage.Simply.Common;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// An account group maps to one of the five ledger groups. Instances come from the version
    /// factory, so the number ranges and class lists depend on the product edition.
    /// </summary>
    public abstract class AccountGroup
    {
        /// <summary>
        /// These values are stored in AccountRange's class field and decoded by
        /// CreateAccountGroupByID. Renumbering them breaks ranges that are already saved.
        /// </summary>
        public enum SimplyAcctGroup : short
        {
            AcctGroupAsset  = 1,
            AcctGroupLiab   = 2,
            AcctGroupEquity = 3,
            AcctGroupRev    = 4,
            AcctGroupExp    = 5,
            // The names the statement of cash flows uses for the same groups.
            Asset = AcctGroupAsset,
            Liability = AcctGroupLiab,
            CapitalEquity = AcctGroupEquity,
            Income = AcctGroupRev,
            Expense = AcctGroupExp
        } ;

        /// <summary>
        /// The heading, subtotal and total classes are consecutive, starting at 5000. This keeps
        /// them apart from the posting class codes.
        /// </summary>
        public enum GeneralClass : short
        {
            CLHEADING = 5000,
            CLSUBTOTAL = CLHEADING+1,
            CLTOTAL = CLSUBTOTAL+1,
        } ;

        /// <summary>
        /// These are bit flags, one power of two each, so they can be combined with OR and tested
        /// with AND.
        /// </summary>
        public const int qPOSTABLE = 1; //Capable of being posted to
        public const int qINVENTORY = 2; //Requires a DBF link
        public const int qNONINVENT = 4; //Does not require a DBF link
        public const int qASSET = 8;  //Account is an Asset Account
        public const int qLIAB = 16;  //Account is a Liability Account
        public const int qEQUITY = 32;  //Account is an Equity Account
        public const int qREVENUE = 64;  //Account is a Revenue Account
        public const int qEXPENSE = 128;  //Account is an Expense/Cost of Goods Sold Account
        public const int qSUBSIDIARY = 256; //This account requires a subsidiary account
        public const int qNONINTEGRATION = 512;  //Account does not cause additional postings when posted to
        public const int qCREDITASSET = 1024;  //Credit balance is expected on transaction in this asset account
        public const int qNONCREDITASSET = 2048;  //Debit balance is expected on transaction in this asset account
        public const int qSHOWHOMEACCT = 4096;  //This account must have another account defined as its offset
        public const int qCREDITPAY = 8192;  //This account is accessible via the Payables data entry screen
        public const int qBANKCASH = 16384; //This account can be selected on Payment/Receipt data entry
        public const int qTAXTRACK = 32768; //This account will show up in Payables tax tracking

        /// <summary>
        /// These are the default ranges: each group gets one leading digit from 1 to 5, and each
        /// end is 9990000 above its start.
        /// </summary>
        public const int ASS_START = 10000000;
        public const int ASS_END = 19990000;
        public const int LIA_START = 20000000;
        public const int LIA_END = 29990000;
        public const int EQU_START = 30000000;
        public const int EQU_END = 39990000;
        public const int REV_START = 40000000;
        public const int REV_END = 49990000;
        public const int EXP_START = 50000000;
        public const int EXP_END = 59990000;

        /// <summary>
        /// These are the alternative ranges: asset, liability, revenue and expense get two leading
        /// digits each, and equity gets one, covering 1 through 9.
        /// </summary>
        public const int PRMR_ASS_START = 10000000;
        public const int PRMR_ASS_END = 29990000;
        public const int PRMR_LIA_START = 30000000;
        public const int PRMR_LIA_END = 49990000;
        public const int PRMR_EQU_START = 50000000;
        public const int PRMR_EQU_END = 59990000;
        public const int PRMR_REV_START = 60000000;
        public const int PRMR_REV_END = 79990000;
        public const int PRMR_EXP_START = 80000000;
        public const int PRMR_EXP_END = 99990000;

        protected const short CL_PROVERSION = 0x14;   /* category/class is for Pro Or Premier */

        public abstract short AccountGroupNum();

        public abstract int GetAcctClassFlag();

        public abstract void GetProBasicStartEndAccts(out int acctNumStart, out int acctNumEnd);

        public abstract override string ToString();

        /// <summary>
        /// The result is 248, the OR of 8, 16, 32, 64 and 128, which covers all five group flags.
        /// </summary>
        public static int AllClassFlag()
        {
            return qASSET | qLIAB | qEQUITY | qREVENUE | qEXPENSE;
        }

        public ListItemCollection GetClassesDataSource()
        {
            return SimplyLanguage.GetDataListFromMappingInfo(MapArray, "Ledger");
        }
        protected virtual StringIdToValueMap[] MapArray
        {
            // Subclasses that use GetClassesDataSource or GetClassString must override this, or
            // those calls throw.
            get { throw new NotImplementedException(); }
        }
        /// <summary>
        /// Returns an empty string when no mapping entry matches the class code.
        /// </summary>
        public string GetClassString(short classCode)
        {
            for (int i = 0; i < MapArray.GetLength(0); i++)
                if (Convert.ToInt16(MapArray[i].ValueMember) == classCode)
                    return SimplyLanguage.Instance.GetString("Ledger",MapArray[i].StringID);

            return "";
        }

        /// <summary>
        /// Any number outside 1 to 5, including 0 from an unset class, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static AccountGroup CreateAccountGroupByID(short groupNumber)
        {
            switch ((SimplyAcctGroup)groupNumber)
            {
                case SimplyAcctGroup.AcctGroupAsset:
                    return VersionFactoryDomainData.Instance.CreateAssetAcctGroup();
                case SimplyAcctGroup.AcctGroupEquity:
                    return VersionFactoryDomainData.Instance.CreateEquityAcctGroup();
                case SimplyAcctGroup.AcctGroupExp:
                    return VersionFactoryDomainData.Instance.CreateExpenseAcctGroup();
                case SimplyAcctGroup.AcctGroupLiab:
                    return VersionFactoryDomainData.Instance.CreateLiabilityAcctGroup();
                case SimplyAcctGroup.AcctGroupRev:
                    return VersionFactoryDomainData.Instance.CreateRevenueAcctGroup();
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        public bool IsSameGroup(AccountGroup group)
        {
            return this.IsSameGroup((SimplyAcctGroup)group.AccountGroupNum());
        }

        public bool IsSameGroup(SimplyAcctGroup group)
        {
            return this.AccountGroupNum() == (short)group;
        }

        public virtual bool IsAcctBankClass(short classNumber)
        {
            return false;
        }
        public virtual bool IsAcctCreditCardClass(short classNumber)
        {
            return false;
        }

        public virtual bool IsAcctCashClass(short classNumber)
        {
            return false;
        }

        public bool IsAcctBankCashClass(short classNumber)
        {
            return IsAcctBankClass(classNumber) || IsAcctCashClass(classNumber);
        }

        public bool IsAcctCCBankCashClass(short classNumber)
        {
            return IsAcctBankClass(classNumber) || IsAcctCashClass(classNumber) || IsAcctCreditCardClass(classNumber);
        }
        public virtual bool IsAcctInventoryClass(short classNumber)
        {
            return false;
        }

        // The group numbers (AccountGroupNum) under the names the conversion of another program's
        // payroll accounts uses: assets, liabilities, and the expenses an item posts to directly.
        public const short Assets = (short)SimplyAcctGroup.AcctGroupAsset;
        public const short Liabilities = (short)SimplyAcctGroup.AcctGroupLiab;
        public const short ExpenseDirect = (short)SimplyAcctGroup.AcctGroupExp;
    }
}
