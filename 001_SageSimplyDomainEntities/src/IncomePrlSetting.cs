using System;
using Sage.Simply.InteropToLegacy;
using System.Diagnostics;
using System.ComponentModel;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;

using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// IncomePrlSetting
    /// </summary>
    public class IncomePrlSetting : PayrollSetting, Sage.Simply.Domain.Entities.IPayrollLinkedAccount
    {
        /// <summary>
        /// The income IDs run from 1 to 28 inclusive.
        /// </summary>
        public const int StartIncomeID = 1;
        
        public const int EndIncomeID = 28;

        //         Make sure these numbers are backward compatible (they are hard coded in SQL statements and other places)
        #region Income Types (incTypeBase.Code)
        public const int Adv = 1;
        public const int Benef = 2;
        public const int BenefQ = 3;
        public const int VacatAccrd = 4;
        public const int VacatPaid = 5;

        public const int Reg = 6;
        public const int Ovt1 = 7;
        public const int Ovt2 = 8;

        /// <summary>
        /// A to T are the 20 user-defined income slots, IDs 9 to 28.
        /// </summary>
        public const int A = 9;
        public const int B = 10;
        public const int C = 11;
        public const int D = 12;
        public const int E = 13;
        public const int F = 14;
        public const int G = 15;
        public const int H = 16;
        public const int I = 17;
        public const int J = 18;
        public const int K = 19;
        public const int L = 20;
        public const int M = 21;
        public const int N = 22;
        public const int O = 23;
        public const int P = 24;
        public const int Q = 25;
        public const int R = 26;
        public const int S = 27;
        public const int T = 28;

        public const int User_Defined_Begin = A;
        public const int User_Defined_End = T;
        #endregion

        /// <summary>
        /// These are the eight IDs that get localized names in DisplayName. Any other
        /// system-generated ID gets an empty name.
        /// </summary>
        private enum SystemGeneratedID : int
        {
            ID_INC_CAN_ADVANCE =  Adv,
            ID_INC_CAN_BENEFITS = Benef,
            ID_INC_CAN_BENEFITS_QUE = BenefQ,
            ID_INC_CAN_VACATION_ACCRUED = VacatAccrd,
            ID_INC_CAN_VACATION_PAID =  VacatPaid,
            ID_INC_CAN_REGULAR = Reg,
            ID_INC_CAN_OVERTIME1 = Ovt1,
            ID_INC_CAN_OVERTIME2 = Ovt2
        }

        /// <summary>
        /// 0 marks a non-payroll row. -1 marks an income that is not a pay rate. 1 to 3 are the
        /// fixed pay-rate positions of Regular, Overtime 1 and Overtime 2.
        /// </summary>
        public const int TB_NON_PAYROLL = 0;
        private const int TB_NON_PAYRATE = -1;
        private const int TB_REG_RATE = 1;
        private const int TB_OVT1_RATE = 2;
        private const int TB_OVT2_RATE = 3;

        /// <summary>
        /// These lengths match the 12-character limits in the ValidateStringLength attributes on
        /// Name, NameF, Unit and UnitF.
        /// </summary>
        public const int LENGTH_NAME = 12;
        public const int LENGTH_NAME_F = LENGTH_NAME;
        public const int LENGTH_UNIT = 12;
        public const int LENGTH_UNIT_F = LENGTH_UNIT;

        private IncomeTypeBase m_incomeTypeBase;
        public string UnitDisplayable
        {
            get
            {
                // The base type's unit takes priority. The record's own Unit is shown only when
                // the base type's unit is empty.
                if( IncomeTypeBase.Unit.CompareTo("") == 0) return Unit; 
                else return IncomeTypeBase.Unit;
            }
        }
        public IncomeTypeBase IncomeTypeBase
        {
            get
            {
                // The lookup result is cached. Any change to the stored income class has to set
                // this field to null, or a stale type would be returned. The IncomeType setter
                // does that.
                if (m_incomeTypeBase == null)
                    m_incomeTypeBase = IncomeTypes.Instance.GetIncomeTypeById(IncomeTypeDisplayable);
                return m_incomeTypeBase;
            }
            set
            {
                m_incomeTypeBase = value;
            }
        }
        public override string DisplayName
        {
            get
            {
                if (IsSystemGenerated)
                {
                    switch (ID)
                    {
                        case (int)SystemGeneratedID.ID_INC_CAN_ADVANCE:
                            return SimplyLanguage.Instance.GetString("PayrollDef",
                                                                     "STRID_INC_ADVANCE");

                        case (int)SystemGeneratedID.ID_INC_CAN_BENEFITS:
                            return SimplyLanguage.Instance.GetString("PayrollDef",
                                                                     "STRID_INC_BENEFITS");

                        case (int)SystemGeneratedID.ID_INC_CAN_BENEFITS_QUE:
                            return SimplyLanguage.Instance.GetString("PayrollDef",
                                                                     "STRID_INC_BENEFITS_QUE");

                        case (int)SystemGeneratedID.ID_INC_CAN_VACATION_ACCRUED:
                            return SimplyLanguage.Instance.GetString("PayrollDef",
                                                                     "STRID_INC_VACATION_ACCRUED");

                        case (int)SystemGeneratedID.ID_INC_CAN_VACATION_PAID:
                            return SimplyLanguage.Instance.GetString("PayrollDef",
                                                                     "STRID_INC_VACATION_PAID");

                        case (int)SystemGeneratedID.ID_INC_CAN_REGULAR:
                            return SimplyLanguage.Instance.GetString("PayrollDef",
                                                                     "STRID_INC_REGULAR");

                        case (int)SystemGeneratedID.ID_INC_CAN_OVERTIME1:
                            return SimplyLanguage.Instance.GetString("PayrollDef",
                                                                     "STRID_INC_OVERTIME1");

                        case (int)SystemGeneratedID.ID_INC_CAN_OVERTIME2:
                            return SimplyLanguage.Instance.GetString("PayrollDef",
                                                                     "STRID_INC_OVERTIME2");
                    }
                }
                else
                    return SimplyLanguage.Instance.GetString("Containr", "CNT_SETTING_INC_NAME") +
                           " " + (ID - FirstUserDefinedID);

                // This is reached only for a system-generated ID outside the eight cases above.
                // Such a row gets an empty display name.
                return "";
            }
        }
        private LinkedAccounts m_linkedAccountsInstance;
        public LinkedAccounts LinkedAccountsInstance
        {
            get
            {
                // With no instance assigned, reads fall back to the shared
                // LinkedAccounts.Instance.
                return (m_linkedAccountsInstance == null) ? LinkedAccounts.Instance:m_linkedAccountsInstance;
            }
            set
            {
                m_linkedAccountsInstance = value;
            }
        }
        public override IAcctNum LinkedAcctNum
        {
            get
            {
                // The Vacation Paid row has no linked account of its own. It reads and writes the
                // vacation-owing account held in LinkedAccounts.
                if (ID == Sage.Simply.Domain.Entities.IncomePrlSetting.VacatPaid)
                    return LinkedAccountsInstance.AcNholOwe;
                else
                    return base.LinkedAcctNum;
            }
            set
            {
                if (ID == Sage.Simply.Domain.Entities.IncomePrlSetting.VacatPaid)
                {
                    // A write to the Vacation Paid account is applied only when a LinkedAccounts
                    // instance has been assigned to this entity. Otherwise the value is dropped
                    // and the shared instance is left unchanged.
                    if (m_linkedAccountsInstance != null)
                        LinkedAccountsInstance.AcNholOwe = value;
                }
                else
                    base.LinkedAcctNum = value;
            }
        }
        public INCOME_CLASS IncomeType
        {
            get
            {
                return (INCOME_CLASS)this.MyDHO.Type;
            }
            set
            {
                if (this.IncomeType != value)
                {
                    PrePropertySet("IncomeType", this.IncomeType, value);
                    try
                    {
                        // The cache must be cleared before Type is written. The next read of
                        // IncomeTypeBase then resolves against the new class, and the flag rules
                        // below apply to that class.
                        IncomeTypeBase = null;
                        this.MyDHO.Type = Convert.ToInt16(value);

                        // When no base type exists for the new class, the class is still stored
                        // but no deduction flags are changed.
                        if (IncomeTypeBase == null)
                            return;

                        // These three rules are exclusive and checked in this order. A type that
                        // clears all fields never reaches the insurable-hours rules.
                        if (IncomeTypeBase.ClearAllCalcFieldsOnSelect())
                        {
                            // Each flag is set through its property, so each change is tracked and
                            // raises its own property notifications inside this IncomeType change.
                            this.Tax = false;
                            this.TaxQ = false;
                            this.Ei = false;

                            this.InsHr = false;
                            this.CppQ = false;
                            this.Eht = false;
                            this.Qhsf = false;
                            this.Qpip = false;
                            this.Vac = false;
                        }
                        else if (IncomeTypeBase.ClearInsuranceHrOnSelect())
                        {
                            this.InsHr = false;
                        }
                        else if (IncomeTypeBase.SetInsuranceHrOnSelect())
                        {
                            this.InsHr = true;
                        }
                    }
                    finally
                    {
                        // This runs in finally, so the change notification is paired with
                        // PrePropertySet even on the early return above or if a flag setter
                        // throws.
                        PostPropertySet("IncomeType", value);
                    }
                }
            }
        }
        public short IncomeTypeDisplayable
        {
            get
            {
                // Both vacation rows report -1 (non pay rate) instead of their stored class.
                // ValidPayRate and IsHourRate therefore always treat them as not a pay rate.
                if (ID == Sage.Simply.Domain.Entities.IncomePrlSetting.VacatAccrd || ID == Sage.Simply.Domain.Entities.IncomePrlSetting.VacatPaid)
                    return TB_NON_PAYRATE;
                else
                    return this.MyDHO.Type;
            }
            set
            {
                // The value goes through IncomeType so that the flag-clearing rules and change
                // tracking apply.
                IncomeType = (INCOME_CLASS)value;
            }
        }
        public short PayRate
        {
            get
            {
                // Regular and the two overtime rows take the fixed positions 1 to 3.
                if (ID == IncomePrlSetting.Reg)
                    return TB_REG_RATE;
                else if (ID == IncomePrlSetting.Ovt1)
                    return TB_OVT1_RATE;
                else if (ID == IncomePrlSetting.Ovt2)
                    return TB_OVT2_RATE;
                else if (IncomePrlSettings.Instance.IsUserDefinedIncome(ID))
                    return (short)(ID - 5);
                else
                    return TB_NON_PAYRATE;
            }
        }
        protected override int FirstUserDefinedID
        {
            get
            {
                // The value is one less than the first user-defined ID (9), so user-defined
                // numbering starts at 1.
                return IncomePrlSetting.Ovt2; // 8
            }
        }
        public bool GetUseInPaySlipDefault(int provNum)
        {
            bool isFieldSelected = false;

            // This gives the default for showing the income on the pay slip, based on the province
            // number passed in.
            switch (ID)
            {
                case (IncomePrlSetting.BenefQ): // BQU, Benefits Québec 
                    {
                        // Quebec benefits are shown only for an employee in Quebec.
                        isFieldSelected = (provNum == (int)PROVINCE_NUM.CODE_QUE);
                        break;
                    }
                case (IncomePrlSetting.Adv): //ADV, Advance
                case (IncomePrlSetting.Benef): //BEN, Benefits
                case (IncomePrlSetting.VacatAccrd): //ACC, Vacation Accrued
                case (IncomePrlSetting.VacatPaid): //VAC, Vacation
                    {
                        isFieldSelected = true;
                        break;
                    }
                default:
                    {
                        // Any other income is shown by default only when it has a linked account
                        // (account ID not 0).
                        isFieldSelected = (LinkedAcctNum.AcctNumAsID != 0);
                        break;
                    }
            }
            return isFieldSelected;
        }

        public int GetRegularWageID()
        {
            return IncomePrlSetting.Reg;
        }
        public ListItemCollection IncomeTypeList()
        {
            return IncomeTypes.Instance.CreateIncomeTypeCollection(this);
        }
        public bool ValidPayRate()
        {
            // Rows whose displayed type is -1 are never valid pay rates. That includes both
            // vacation rows.
            if (IncomeTypeDisplayable == TB_NON_PAYRATE)
                return false;

            // A pay rate needs a linked account. An account ID of 0 means none.
            if (LinkedAcctNum.AcctNumAsID == 0)
                return false;

            // System rows pass once they have an account. A user-defined row must also be an
            // hour-rate class (3 or 4) and have a non-empty name.
            return (IsSystemGenerated) || ((IncomeTypeDisplayable == 3 || IncomeTypeDisplayable == 4) && Name.Length != 0);
        }
        
        /// <summary>
        /// This decides whether the income counts toward workers' compensation assessment in the
        /// given province.
        /// </summary>
        public bool IsWCBAssessible(short provNum)
        {
            switch (ID)
            {
                // Advances and accrued vacation are never assessable.
                case Sage.Simply.Domain.Entities.IncomePrlSetting.Adv: //ADV, Advance
                case Sage.Simply.Domain.Entities.IncomePrlSetting.VacatAccrd: //ACC, Vacation Accrued
                    return false;

                case Sage.Simply.Domain.Entities.IncomePrlSetting.Benef: //BEN, Benefits
                    // General benefits are not assessable in Alberta, Nova Scotia or Quebec, and
                    // are assessable in every other province.
                    switch (provNum)
                    {
                        case (int)PROVINCE_NUM.CODE_AB:
                        case (int)PROVINCE_NUM.CODE_NS:
                            return false;
                        case (int)PROVINCE_NUM.CODE_QUE:
                            return false;
                        default:
                            return true;
                    }
                case Sage.Simply.Domain.Entities.IncomePrlSetting.BenefQ: //BQU, Benefits Québec 
                    // Quebec benefits are assessable only in Quebec.
                    return (provNum == (int)PROVINCE_NUM.CODE_QUE);

                default:
                    // Every other income is assessable exactly when income tax applies to it.
                    return Tax;
            }
        }
        public bool IsHourRate()
        {
            // This uses the same class test (3 or 4) as ValidPayRate. The vacation rows always
            // fail it because their displayed type is -1.
            return (IncomeTypeDisplayable == 3 || IncomeTypeDisplayable == 4);
        }
        #region .ctors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>
        /// Use this constructor to create a new entity without a parent entity.
        /// </remarks>
        public IncomePrlSetting() : base()
        {
            // Every constructor sets the Custom merge rule, so the Merge override below is used
            // for concurrent saves.
            this.MergeRule = TableMergeRule.Custom;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>
        /// Use this constructor to create a new entity and specify the parent entity.
        /// </remarks>
        /// <param name="parent">The parent entity</param>
        /// <param name="parentPropertyName">The property or field name used to create this entity</param>
        public IncomePrlSetting(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
        {
            this.MergeRule = TableMergeRule.Custom;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>
        /// Use this constructor when instantiating the child entity from the DLO 
        /// </remarks>
        /// <param name="parent">The parent entity</param>
        /// <param name="parentPropertyName">The property or field name used to create this entity</param>
        /// <param name="dho">The DHO object to populate the DHO with, should not be null</param>
        public IncomePrlSetting(ITracksChanges parent, string parentPropertyName, IncomePrlSettingDHO dho) : base(parent, parentPropertyName)
        {
            // The DHO is installed before the merge rule is set, so the entity works on the loaded
            // row and not on a new empty one.
            this.SetDHO(dho);
            this.MergeRule = TableMergeRule.Custom;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <remarks>
        /// Use this constructor when creating a new entity and you have the values for all unique fields.
        /// This constructor is different from the others in that it does NOT call InitNew. You need to call
        /// InitNew on the new entity before using it.
        /// </remarks>
        /// <param name="compId">CompId</param>
        /// <param name="id">ID</param>
        public IncomePrlSetting(Int32 compId, Int32 id)
        {
            // The key is written straight to the DHO, without PrePropertySet/PostPropertySet, so
            // these assignments are not recorded as changes.
            this.MyDHO.CompId = compId;
            this.MyDHO.ID = id;
            this.MergeRule = TableMergeRule.Custom;
        }
        #endregion

        /// <summary>
        /// DHO property cast to correct class
        /// </summary>
        protected new IncomePrlSettingDHO MyDHO
        {
            [DebuggerStepThrough()]
            get
            {
                // The cast throws if a DHO of another type was installed. CreateDHO always
                // supplies IncomePrlSettingDHO.
                return (IncomePrlSettingDHO)DHO;
            }
        }

        #region Properties

        /// <summary>
        /// Key
        /// </summary>
        public new KeyInfo<CompPy5Key> Key
        {
            [DebuggerStepThrough()]
            get
            {
                return (KeyInfo<CompPy5Key>)this.MyDHO.Key;
            }
        } 

        /// <summary>
        /// DLO
        /// </summary>
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
        {
            get
            {
                return IncomePrlSettingDLO.Instance;
            }
        }
        /// <summary>
        /// CompId
        /// </summary>
        /// <remarks>
        /// The ID of a company. SEC_Key: 5:0.
        /// </remarks>
        public virtual Int32 CompId
        {
            [DebuggerStepThrough()]
            get
            {
                return this.MyDHO.CompId;
            }
            set
            {
                // As with every property here, an unchanged value raises no notifications and is
                // not marked as a change.
                if( this.CompId != value)
                {
                    PrePropertySet("CompId", this.CompId, value);
                    try
                    {
                        this.MyDHO.CompId = value;
                    }
                    finally
                    {
                        PostPropertySet("CompId", value);
                    }
                }
            }
        }

        /// <summary>
        /// CppQ
        /// </summary>
        /// <remarks>
        /// CPP/QPP  (T/F) See SEC_Key: 5:3.
        /// </remarks>
        public virtual Boolean CppQ
        {
            [DebuggerStepThrough()]
            get
            {
                return this.MyDHO.CppQ;
            }
            set
            {
                if( this.CppQ != value)
                {
                    PrePropertySet("CppQ", this.CppQ, value);
                    try
                    {
                        this.MyDHO.CppQ = value;
                    }
                    finally
                    {
                        PostPropertySet("CppQ", value);
                    }
                }
            }
        }

        /// <summary>
        /// Editable
        /// </summary>
        /// <remarks>
        /// User-editable (T) or not-editable (F).
        /// </remarks>
        public virtual Boolean Editable
        {
            [DebuggerStepThrough()]
            get
            {
                return this.MyDHO.Editable;
            }
            set
            {
                if( this.Editable != value)
                {
                    PrePropertySet("Editable", this.Editable, value);
                    try
                    {
                        this.MyDHO.Editable = value;
                    }
                    finally
                    {
                        PostPropertySet("Editable", value);
                    }
                }
            }
        }

        /// <summary>
        /// Eht
        /// </summary>
        /// <remarks>
        /// EHT (T/F) See SEC_Key: 5:5.
        /// </remarks>
        public virtual Boolean Eht
        {
            [DebuggerStepThrough()]
            get
            {
                return this.MyDHO.Eht;
            }
            set
            {
                if( this.Eht != value)
                {
                    PrePropertySet("Eht", this.Eht, value);
                    try
                    {
                        this.MyDHO.Eht = value;
                    }
                    finally
                    {
                        PostPropertySet("Eht", value);
                    }
                }
            }
        }

        /// <summary>
        /// Ei
        /// </summary>
        /// <remarks>
        /// EI (T/F) See SEC_Key: 5:1.
        /// </remarks>
        public virtual Boolean Ei
        {
            [DebuggerStepThrough()]
            get
            {
                return this.MyDHO.Ei;
            }
            set
            {
                if( this.Ei != value)
                {
                    PrePropertySet("Ei", this.Ei, value);
                    try
                    {
                        this.MyDHO.Ei = value;
                    }
                    finally
                    {
                        PostPropertySet("Ei", value);
                    }
                }
            }
        }

        /// <summary>
        /// InsHr
        /// </summary>
        /// <remarks>
        /// Insurable hours (T/F) See SEC_Key: 5:2.
        /// </remarks>
        public virtual Boolean InsHr
        {
            [DebuggerStepThrough()]
            get
            {
                return this.MyDHO.InsHr;
            }
            set
            {
                if( this.InsHr != value)
                {
                    PrePropertySet("InsHr", this.InsHr, value);
                    try
                    {
                        this.MyDHO.InsHr = value;
                    }
                    finally
                    {
                        PostPropertySet("InsHr", value);
                    }
                }
            }
        }

        /// <summary>
        /// Name
        /// </summary>
        /// <remarks>
        /// Abbreviated or short name for the income type.
        /// </remarks>
        [ValidateStringLength(MaxLength = 12)]
        public override String Name 
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
            }
        }

        /// <summary>
        /// NameF
        /// </summary>
        /// <remarks>
        /// The french abbreviated or short name for the income type.
        /// </remarks>
        [ValidateStringLength(MaxLength = 12)]
        public override String NameF 
        {
            get
            {
                return base.NameF;
            }
            set
            {
                base.NameF = value;
            }
        }

        /// <summary>
        /// Qhsf
        /// </summary>
        /// <remarks>
        /// QHSF  (T/F) See SEC_Key: 5:6.
        /// </remarks>
        public virtual Boolean Qhsf
        {
            [DebuggerStepThrough()]
            get
            {
                return this.MyDHO.Qhsf;
            }
            set
            {
                if( this.Qhsf != value)
                {
                    PrePropertySet("Qhsf", this.Qhsf, value);
                    try
                    {
                        this.MyDHO.Qhsf = value;
                    }
                    finally
                    {
                        PostPropertySet("Qhsf", value);
                    }
                }
            }
        }

        /// <summary>
        /// Qpip
        /// </summary>
        /// <remarks>
        /// QPIP  (T/F) See SEC_Key: 5:4.
        /// </remarks>
        public virtual Boolean Qpip
        {
            [DebuggerStepThrough()]
            get
            {
                return this.MyDHO.Qpip;
            }
            set
            {
                if( this.Qpip != value)
                {
                    PrePropertySet("Qpip", this.Qpip, value);
                    try
                    {
                        this.MyDHO.Qpip = value;
                    }
                    finally
                    {
                        PostPropertySet("Qpip", value);
                    }
                }
            }
        }

        /// <summary>
        /// Tax
        /// </summary>
        /// <remarks>
        /// Income tax (T/F) See SEC_Key: 5:1.
        /// </remarks>
        public virtual Boolean Tax
        {
            [DebuggerStepThrough()]
            get
            {
                return this.MyDHO.Tax;
            }
            set
            {
                if( this.Tax != value)
                {
                    PrePropertySet("Tax", this.Tax, value);
                    try
                    {
                        this.MyDHO.Tax = value;
                    }
                    finally
                    {
                        PostPropertySet("Tax", value);
                    }
                }
            }
        }

        /// <summary>
        /// TaxQ
        /// </summary>
        /// <remarks>
        /// Quebec Tax (T/F) See SEC_Key: 5:1.
        /// </remarks>
        public virtual Boolean TaxQ
        {
            [DebuggerStepThrough()]
            get
            {
                return this.MyDHO.TaxQ;
            }
            set
            {
                if( this.TaxQ != value)
                {
                    PrePropertySet("TaxQ", this.TaxQ, value);
                    try
                    {
                        this.MyDHO.TaxQ = value;
                    }
                    finally
                    {
                        PostPropertySet("TaxQ", value);
                    }
                }
            }
        }

        /// <summary>
        /// Unit
        /// </summary>
        /// <remarks>
        /// Unit for determining the total amount. No impact on calculations.
        /// </remarks>
        [ValidateStringLength(MaxLength = 12)]
        public virtual String Unit
        {
            [DebuggerStepThrough()]
            get
            {
                return this.MyDHO.Unit;
            }
            set
            {
                if( this.Unit != value)
                {
                    PrePropertySet("Unit", this.Unit, value);
                    try
                    {
                        this.MyDHO.Unit = value;
                    }
                    finally
                    {
                        PostPropertySet("Unit", value);
                    }
                }
            }
        }

        /// <summary>
        /// UnitF
        /// </summary>
        /// <remarks>
        /// French Unit for determining the total amount.
        /// </remarks>
        [ValidateStringLength(MaxLength = 12)]
        public virtual String UnitF
        {
            [DebuggerStepThrough()]
            get
            {
                return this.MyDHO.UnitF;
            }
            set
            {
                if( this.UnitF != value)
                {
                    PrePropertySet("UnitF", this.UnitF, value);
                    try
                    {
                        this.MyDHO.UnitF = value;
                    }
                    finally
                    {
                        PostPropertySet("UnitF", value);
                    }
                }
            }
        }

        /// <summary>
        /// Vac
        /// </summary>
        /// <remarks>
        /// VAC (T/F) See SEC_Key: 5:7.
        /// </remarks>
        public virtual Boolean Vac
        {
            [DebuggerStepThrough()]
            get
            {
                return this.MyDHO.Vac;
            }
            set
            {
                if( this.Vac != value)
                {
                    PrePropertySet("Vac", this.Vac, value);
                    try
                    {
                        this.MyDHO.Vac = value;
                    }
                    finally
                    {
                        PostPropertySet("Vac", value);
                    }
                }
            }
        }
        #endregion

        #region Private member variables
        #endregion

        #region PID related overrides
        public override int LockNextPID()
        {
            // All PID calls use the global operation, so they take part in whatever operation
            // ConnectionManager currently holds.
            return IncomePrlSettingDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }
        public override int GetNextPID()
        {
            return IncomePrlSettingDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }
        public override bool IsStatusChanged()
        {
            return IncomePrlSettingDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }
        #endregion

        /// <summary>
        /// CreateInstance - Allows base class to create instances of this object.
        /// </summary>
        /// <returns>A new child SimplyEntity.</returns>
        public override SimplyEntity CreateInstance()
        {
            return new IncomePrlSetting();
        }

        /// <summary>
        /// CreateDHO - Creates a DHO object for this entity
        /// </summary>
        /// <returns>An IncomePrlSettingDHO object</returns>
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO CreateDHO()
        {
            return new IncomePrlSettingDHO();
        }

        /// <summary>
        /// Load this entity's DHO from the DLO based on the key found in the entity.
        /// </summary>
        /// <remarks>
        /// This entity must already contain a valid key to load with otherwise an assert will occur.
        /// </remarks>
        /// <returns>True if the load was successful</returns>
        public override bool Load() 
        {
            bool hasChildren = this.Load(this.MyDHO.CompId, 
                                         this.MyDHO.ID);
            if (hasChildren)
            {
                // After a successful load, an empty property name with a null value is posted so
                // that listeners refresh every property. Nothing is posted when the record was not
                // found.
                PostPropertySet("", null);
            }

            return hasChildren;
        }

        /// <summary>
        /// Loads the entity and its children from the database.
        /// </summary>
        /// <param name="compId">The value of the CompId.</param>
        /// <param name="id">The value of the ID.</param>
        /// <returns>True if the load was successful.</returns>
        public bool LoadWithChildren( Int32 compId, Int32 id )
        {
            // The two values form the CompPy5Key used by every load, delete and existence check in
            // this class.
            return this.LoadWithChildren(new KeyInfo<CompPy5Key>(new CompPy5Key(compId, id)));
        }

        /// <summary>
        /// RejectChanges
        /// </summary>
        public override void RejectChanges()
        {
            base.RejectChanges();
        }

        /// <summary>
        /// Resets the entity's properties to their default state (usually null or empty)
        /// as if it was new without wiping out its parent entity.  This is used for 
        /// reusing an instance of an entity.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
            // The key is cleared so that a reused instance is saved as a new row and does not
            // overwrite the old one.
            this.MyDHO.CompId = 0;
            this.MyDHO.ID = 0;
        }
        /// <summary>
        /// Merge - merges a newer version from disk (fromDisk) with the current (local) version.
        /// This object must have the same key information as the fromDisk object.
        /// </summary>
        /// <param name="fromDisk">The new version from disk</param>
        /// <param name="throwIfMergeRequired">Set to true if you wish to abort the merge on the first conflict, false if 
        /// you wish to continue merging after a conflict to identify all records that have problems.</param>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // Merging with anything other than an IncomePrlSetting is an error, never a silent
            // no-op.
            IncomePrlSetting diskObj = fromDisk as IncomePrlSetting;
            if (diskObj == null)
                throw new MergePropertyException("IncomePrlSetting", "none", this, null);
            object orig;
            bool exists;

            // This is a three-way merge per field. When no original value was recorded, the local
            // value counts as the original. A field changed on disk is then accepted, because no
            // local edit can conflict.
            exists = this.GetOriginalFieldValue("CompId", out orig);
            if (!exists)
                orig = this.CompId;
            if (!object.Equals(orig, diskObj.CompId))
            {
                // DB changed this property since load, so attempt a merge
                // The only valid merge condition is that the local copy

                // hasn't changed the value thus allowing the new value to
                // be accepted (since no conflict).
                if (exists && !object.Equals(this.CompId, diskObj.CompId))
                    throw new MergePropertyException("IncomePrlSetting", "CompId", this.CompId, diskObj.CompId);
                else
                    this.CompId = diskObj.CompId;
            }
        
            exists = this.GetOriginalFieldValue("CppQ", out orig);
            if (!exists)
                orig = this.CppQ;
            if (!object.Equals(orig, diskObj.CppQ))
            {
                // DB changed this property since load, so attempt a merge
                // The only valid merge condition is that the local copy

                // hasn't changed the value thus allowing the new value to
                // be accepted (since no conflict).
                if (exists && !object.Equals(this.CppQ, diskObj.CppQ))
                    throw new MergePropertyException("IncomePrlSetting", "CppQ", this.CppQ, diskObj.CppQ);
                else
                    this.CppQ = diskObj.CppQ;
            }
        
            exists = this.GetOriginalFieldValue("Editable", out orig);
            if (!exists)
                orig = this.Editable;
            if (!object.Equals(orig, diskObj.Editable))
            {
                // DB changed this property since load, so attempt a merge
                // The only valid merge condition is that the local copy

                // hasn't changed the value thus allowing the new value to
                // be accepted (since no conflict).
                if (exists && !object.Equals(this.Editable, diskObj.Editable))
                    throw new MergePropertyException("IncomePrlSetting", "Editable", this.Editable, diskObj.Editable);
                else
                    this.Editable = diskObj.Editable;
            }
        
            exists = this.GetOriginalFieldValue("Eht", out orig);
            if (!exists)
                orig = this.Eht;
            if (!object.Equals(orig, diskObj.Eht))
            {
                // DB changed this property since load, so attempt a merge
                // The only valid merge condition is that the local copy

                // hasn't changed the value thus allowing the new value to
                // be accepted (since no conflict).
                if (exists && !object.Equals(this.Eht, diskObj.Eht))
                    throw new MergePropertyException("IncomePrlSetting", "Eht", this.Eht, diskObj.Eht);
                else
                    this.Eht = diskObj.Eht;
            }
        
            exists = this.GetOriginalFieldValue("Ei", out orig);
            if (!exists)
                orig = this.Ei;
            if (!object.Equals(orig, diskObj.Ei))
            {
                // DB changed this property since load, so attempt a merge
                // The only valid merge condition is that the local copy

                // hasn't changed the value thus allowing the new value to
                // be accepted (since no conflict).
                if (exists && !object.Equals(this.Ei, diskObj.Ei))
                    throw new MergePropertyException("IncomePrlSetting", "Ei", this.Ei, diskObj.Ei);
                else
                    this.Ei = diskObj.Ei;
            }
        
            // The key fields CompId and ID go through the same three-way rule as ordinary fields.
            exists = this.GetOriginalFieldValue("ID", out orig);
            if (!exists)
                orig = this.ID;
            if (!object.Equals(orig, diskObj.ID))
            {
                // DB changed this property since load, so attempt a merge
                // The only valid merge condition is that the local copy

                // hasn't changed the value thus allowing the new value to
                // be accepted (since no conflict).
                if (exists && !object.Equals(this.ID, diskObj.ID))
                    throw new MergePropertyException("IncomePrlSetting", "ID", this.ID, diskObj.ID);
                else
                    this.ID = diskObj.ID;
            }
        
            exists = this.GetOriginalFieldValue("InsHr", out orig);
            if (!exists)
                orig = this.InsHr;
            if (!object.Equals(orig, diskObj.InsHr))
            {
                // DB changed this property since load, so attempt a merge
                // The only valid merge condition is that the local copy

                // hasn't changed the value thus allowing the new value to
                // be accepted (since no conflict).
                if (exists && !object.Equals(this.InsHr, diskObj.InsHr))
                    throw new MergePropertyException("IncomePrlSetting", "InsHr", this.InsHr, diskObj.InsHr);
                else
                    this.InsHr = diskObj.InsHr;
            }
        
            // The linked account is merged by account ID and department ID separately, so each can
            // conflict on its own.
            exists = this.GetOriginalFieldValue("LinkedAcctNumAsID", out orig);
            if (!exists)
                orig = this.LinkedAcctNumAsID;
            if (!object.Equals(orig, diskObj.LinkedAcctNumAsID))
            {
                // DB changed this property since load, so attempt a merge
                // The only valid merge condition is that the local copy

                // hasn't changed the value thus allowing the new value to
                // be accepted (since no conflict).
                if (exists && !object.Equals(this.LinkedAcctNumAsID, diskObj.LinkedAcctNumAsID))
                    throw new MergePropertyException("IncomePrlSetting", "LinkedAcctNumAsID", this.LinkedAcctNumAsID, diskObj.LinkedAcctNumAsID);
                else
                    this.LinkedAcctNumAsID = diskObj.LinkedAcctNumAsID;
            }
        
            exists = this.GetOriginalFieldValue("LinkedAcctDeptID", out orig);
            if (!exists)
                orig = this.LinkedAcctDeptID;
            if (!object.Equals(orig, diskObj.LinkedAcctDeptID))
            {
                // DB changed this property since load, so attempt a merge
                // The only valid merge condition is that the local copy

                // hasn't changed the value thus allowing the new value to
                // be accepted (since no conflict).
                if (exists && !object.Equals(this.LinkedAcctDeptID, diskObj.LinkedAcctDeptID))
                    throw new MergePropertyException("IncomePrlSetting", "LinkedAcctDeptID", this.LinkedAcctDeptID, diskObj.LinkedAcctDeptID);
                else
                    this.LinkedAcctDeptID = diskObj.LinkedAcctDeptID;
            }
        
            exists = this.GetOriginalFieldValue("Name", out orig);
            if (!exists)
                orig = this.Name;
            if (!object.Equals(orig, diskObj.Name))
            {
                // DB changed this property since load, so attempt a merge
                // The only valid merge condition is that the local copy

                // hasn't changed the value thus allowing the new value to
                // be accepted (since no conflict).
                if (exists && !object.Equals(this.Name, diskObj.Name))
                    throw new MergePropertyException("IncomePrlSetting", "Name", this.Name, diskObj.Name);
                else
                    this.Name = diskObj.Name;
            }
        
            exists = this.GetOriginalFieldValue("NameF", out orig);
            if (!exists)
                orig = this.NameF;
            if (!object.Equals(orig, diskObj.NameF))
            {
                // DB changed this property since load, so attempt a merge
                // The only valid merge condition is that the local copy

                // hasn't changed the value thus allowing the new value to
                // be accepted (since no conflict).
                if (exists && !object.Equals(this.NameF, diskObj.NameF))
                    throw new MergePropertyException("IncomePrlSetting", "NameF", this.NameF, diskObj.NameF);
                else
                    this.NameF = diskObj.NameF;
            }
        
            exists = this.GetOriginalFieldValue("Qhsf", out orig);
            if (!exists)
                orig = this.Qhsf;
            if (!object.Equals(orig, diskObj.Qhsf))
            {
                // DB changed this property since load, so attempt a merge
                // The only valid merge condition is that the local copy

                // hasn't changed the value thus allowing the new value to
                // be accepted (since no conflict).
                if (exists && !object.Equals(this.Qhsf, diskObj.Qhsf))
                    throw new MergePropertyException("IncomePrlSetting", "Qhsf", this.Qhsf, diskObj.Qhsf);
                else
                    this.Qhsf = diskObj.Qhsf;
            }
        
            exists = this.GetOriginalFieldValue("Qpip", out orig);
            if (!exists)
                orig = this.Qpip;
            if (!object.Equals(orig, diskObj.Qpip))
            {
                // DB changed this property since load, so attempt a merge
                // The only valid merge condition is that the local copy

                // hasn't changed the value thus allowing the new value to
                // be accepted (since no conflict).
                if (exists && !object.Equals(this.Qpip, diskObj.Qpip))
                    throw new MergePropertyException("IncomePrlSetting", "Qpip", this.Qpip, diskObj.Qpip);
                else
                    this.Qpip = diskObj.Qpip;
            }
        
            // IsSystemGenerated is merged as well, because it decides how DisplayName and
            // ValidPayRate treat the row.
            exists = this.GetOriginalFieldValue("IsSystemGenerated", out orig);
            if (!exists)
                orig = this.IsSystemGenerated;
            if (!object.Equals(orig, diskObj.IsSystemGenerated))
            {
                // DB changed this property since load, so attempt a merge
                // The only valid merge condition is that the local copy

                // hasn't changed the value thus allowing the new value to
                // be accepted (since no conflict).
                if (exists && !object.Equals(this.IsSystemGenerated, diskObj.IsSystemGenerated))
                    throw new MergePropertyException("IncomePrlSetting", "IsSystemGenerated", this.IsSystemGenerated, diskObj.IsSystemGenerated);
                else
                    this.IsSystemGenerated = diskObj.IsSystemGenerated;
            }
        
            exists = this.GetOriginalFieldValue("Tax", out orig);
            if (!exists)
                orig = this.Tax;
            if (!object.Equals(orig, diskObj.Tax))
            {
                // DB changed this property since load, so attempt a merge
                // The only valid merge condition is that the local copy

                // hasn't changed the value thus allowing the new value to
                // be accepted (since no conflict).
                if (exists && !object.Equals(this.Tax, diskObj.Tax))
                    throw new MergePropertyException("IncomePrlSetting", "Tax", this.Tax, diskObj.Tax);
                else
                    this.Tax = diskObj.Tax;
            }
        
            exists = this.GetOriginalFieldValue("TaxQ", out orig);
            if (!exists)
                orig = this.TaxQ;
            if (!object.Equals(orig, diskObj.TaxQ))
            {
                // DB changed this property since load, so attempt a merge
                // The only valid merge condition is that the local copy

                // hasn't changed the value thus allowing the new value to
                // be accepted (since no conflict).
                if (exists && !object.Equals(this.TaxQ, diskObj.TaxQ))
                    throw new MergePropertyException("IncomePrlSetting", "TaxQ", this.TaxQ, diskObj.TaxQ);
                else
                    this.TaxQ = diskObj.TaxQ;
            }
        
            exists = this.GetOriginalFieldValue("Unit", out orig);
            if (!exists)
                orig = this.Unit;
            if (!object.Equals(orig, diskObj.Unit))
            {
                // DB changed this property since load, so attempt a merge
                // The only valid merge condition is that the local copy

                // hasn't changed the value thus allowing the new value to
                // be accepted (since no conflict).
                if (exists && !object.Equals(this.Unit, diskObj.Unit))
                    throw new MergePropertyException("IncomePrlSetting", "Unit", this.Unit, diskObj.Unit);
                else
                    this.Unit = diskObj.Unit;
            }
        
            exists = this.GetOriginalFieldValue("UnitF", out orig);
            if (!exists)
                orig = this.UnitF;
            if (!object.Equals(orig, diskObj.UnitF))
            {
                // DB changed this property since load, so attempt a merge
                // The only valid merge condition is that the local copy

                // hasn't changed the value thus allowing the new value to
                // be accepted (since no conflict).
                if (exists && !object.Equals(this.UnitF, diskObj.UnitF))
                    throw new MergePropertyException("IncomePrlSetting", "UnitF", this.UnitF, diskObj.UnitF);
                else
                    this.UnitF = diskObj.UnitF;
            }
        
            exists = this.GetOriginalFieldValue("Vac", out orig);
            if (!exists)
                orig = this.Vac;
            if (!object.Equals(orig, diskObj.Vac))
            {
                // DB changed this property since load, so attempt a merge
                // The only valid merge condition is that the local copy

                // hasn't changed the value thus allowing the new value to
                // be accepted (since no conflict).
                if (exists && !object.Equals(this.Vac, diskObj.Vac))
                    throw new MergePropertyException("IncomePrlSetting", "Vac", this.Vac, diskObj.Vac);
                else
                    this.Vac = diskObj.Vac;
            }
        
            // merge children if any
            
            this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        /// <summary>
        /// NewBasedOnCurrent returns a new copy of this entity based
        /// on the latest field values found in the DB associated with this entity.
        /// If you wish to cancel the save, dispose of this copy and use the copy you get back
        /// to gain access to the latest property values that may have been changed
        /// by other users.
        /// Remember to call Dispose when you are done with it.
        /// </summary>
        /// <returns>A new Entity object filled with the latest values from disk</returns>
        protected override Entity NewBasedOnCurrent()
        {
            IncomePrlSetting retVal = new IncomePrlSetting();
            // The copy is loaded by this entity's own key, so it holds the latest database values
            // for the same row.
            retVal.LoadByKey(this.DHO.Key);
            return retVal;
        }

        private void LoadByKey(KeyInfoBase keyInfo)
        {
            base.Load(keyInfo);
        }

        /// <summary>
        /// Deletes all entries in the backing store.
        /// </summary>
        /// <returns>The number of entries deleted.  -1 if not known.</returns>
        public static int DeleteAll()
        {
            int retVal = 0;
            try
            {
                retVal = IncomePrlSettingDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                // Inside a transaction the database error is rethrown so the caller can roll back.
                // Outside one it is handled here and the method returns 0.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(ex);
            }
            return retVal;
        }
        /// <summary>
        /// CountAll - returns the total number of records in the backing store.
        /// 
        /// Warning: Use cautiously!  Will dump contents of table into memory!
        /// </summary>
        /// <returns>The number of entries in the backing store</returns>
        public static long CountAll()
        {
            long retVal = 0;
            try
            {
                // This returns 0 when a database error is handled outside a transaction, so 0 does
                // not prove the table is empty.
                retVal = IncomePrlSettingDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(ex);
            }
            return retVal;
        }

        /// <summary>
        /// Determine if at least one entity exists in the database.
        /// </summary>
        /// <returns>True if at least one entity exists, false otherwise</returns>
        public static bool DoesAnyExist()
        {
            bool retVal = false;
            try
            {
                // This returns false when a database error is handled outside a transaction.
                retVal = IncomePrlSettingDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(ex);
            }
            return retVal;
        }

        /// <summary>
        /// Deletes this entity from the database based on the unique KeyInfo info.
        /// </summary>
        /// <param name="compId">The value of the CompId.</param>
        /// <param name="id">The value of the ID.</param>
        public static void Delete( Int32 compId, Int32 id )
        {
            try
            {
                // Only the single row with this key is deleted. Errors follow the same rule:
                // rethrown inside a transaction, handled outside.
                IncomePrlSettingDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<CompPy5Key>(new CompPy5Key( compId, id )) }, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Loads a specific instance.
        /// </summary>
        /// <param name="compId">The value of the CompId.</param>
        /// <param name="id">The value of the ID.</param>
        /// <returns>True if found, false otherwise</returns>
        public bool Load( Int32 compId, Int32 id )
        {
            // TryLoad returns false for a missing row. Notifications are posted only when the row
            // was found.
            bool retVal = base.TryLoad(new KeyInfo<CompPy5Key>(new CompPy5Key(compId, id)));
            if (retVal)
            {
                PostPropertySet("", null);
            }
            return retVal;
        }

        /// <summary>
        /// Loads a specific instance. Assumes that the instance being loaded exists.
        /// </summary>
        /// <param name="compId">The value of the CompId.</param>
        /// <param name="id">The value of the ID.</param>
        public void LoadExists(Int32 compId, Int32 id)
        {
            // Unlike Load(compId, id), this uses base.Load and posts the refresh notification
            // unconditionally, so the row must already exist.
            base.Load(new KeyInfo<CompPy5Key>(new CompPy5Key(compId, id)));
            PostPropertySet("", null);
        }

        /// <summary>
        /// Determine if at one IncomePrlSetting exists in the database.
        /// </summary>
        /// <param name="compId">The value of the CompId.</param>
        /// <param name="id">The value of the ID.</param>
        /// <returns>True if the IncomePrlSetting exists, false otherwise</returns>
        public static bool DoesExist( Int32 compId, Int32 id )
        {
            bool retVal = false;
            try
            {
                // This returns false when a database error is handled outside a transaction, so
                // false can also mean the check failed.
                retVal = Entity.DoesEntityExist(new KeyInfo<CompPy5Key>(new CompPy5Key( compId, id )), IncomePrlSettingDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(ex);
            }
            return retVal;
        }

        /// <summary>
        /// Deletes the entities from the database given a filter.
        /// </summary>
        /// <remarks>
        /// Be VERY careful with this method, if you gave a bad filter, you will delete LOTS of rows.
        /// </remarks>
        /// <param name="filter">The filter for the delete.</param>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                // The filter is passed on unchanged. An overly broad filter deletes every matching
                // row.
                IncomePrlSettingDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                else
                    DomainExceptionHandler.HandleException(ex);
            }
        }

		/// <summary>
		/// Fires after a new entity has been successfully saved.
		/// </summary>
		/// <remarks>
		/// This event is static and therefore is linked to all entities of this type.
		/// </remarks>
		public static event SavedEventHandler IncomePrlSettingSaved
		{
			add 
			{
				// Handlers are registered per type, not per instance, so they receive saves from
				// every IncomePrlSetting. A subscriber must remove its handler or it stays
				// registered.
				Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.AddStaticSavedEventHandler(value, typeof(IncomePrlSetting));
			}
			remove 
			{
				Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.RemoveStaticSavedEventHandler(value, typeof(IncomePrlSetting));
			}
		}

		/// <summary>
		/// Fires after an entity has been deleted.
		/// </summary>
		/// <remarks>
		/// This event is static and therefore is linked to all entities of this type.
		/// </remarks>
		public static event DeletedEventHandler IncomePrlSettingDeleted
		{
			add 
			{
				// Deletion handlers are also registered per type and must be removed by the
				// subscriber.
				Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.AddStaticDeletedEventHandler(value, typeof(IncomePrlSetting));
			}
			remove 
			{
				Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.RemoveStaticDeletedEventHandler(value, typeof(IncomePrlSetting));
			}
		}
    }
}
