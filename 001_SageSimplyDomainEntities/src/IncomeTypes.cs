/*
 * Defines the fixed set of payroll income types and decides which of them a given income setting
 * may offer. Each type derives from IncomeTypeBase, which builds a localized name and unit from
 * the "Setup" resource section and gives default answers for validity and field locking that the
 * nested types override. IncomeTypes is a lazily created singleton holding one instance of each
 * type in a fixed order. CreateIncomeTypeCollection filters that list through ValidForSetting into
 * name/ID pairs, and GetIncomeTypeById finds a type by its ID.
 */
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    public abstract class IncomeTypeBase
    {
        public abstract int ID { get; }

        /// <summary>
        /// Resource key looked up under the "Setup" section to build Name, so each subclass only
        /// supplies the key.
        /// </summary>
        protected abstract string ResourceID { get; }

        public virtual string Name { get { return SimplyLanguage.Instance.GetString("Setup", ResourceID); } }

        public virtual string Unit { get { return SimplyLanguage.Instance.GetString("Setup", "STRID_INC_UNIT_PERIOD"); } }

        /// <summary>
        /// Default rule: a type is offered only for settings that are not system generated. Income,
        /// Benefit, Reimbursement and PieceRate rely on it; the other nested types replace it.
        /// </summary>
        public virtual bool ValidForSetting(IncomePrlSetting setting)
        {
            if (!setting.IsSystemGenerated)
            {
                return true;
            }
            return false;
        }

        public virtual bool ClearAllCalcFieldsOnSelect()
        {
            return false;
        }

        /// <summary>
        /// The base answers for ClearInsuranceHrOnSelect and SetInsuranceHrOnSelect are false, and
        /// none of the nested types here override them.
        /// </summary>
        public virtual bool ClearInsuranceHrOnSelect()
        {
            return false;
        }

        public virtual bool SetInsuranceHrOnSelect()
        {
            return false;
        }

        /// <summary>
        /// Calc fields are read-only exactly when selecting the type clears them, so only types
        /// that override ClearAllCalcFieldsOnSelect, such as reimbursement, lock them.
        /// </summary>
        public bool CalcFieldsReadOnly()
        {
            return ClearAllCalcFieldsOnSelect();
        }

        /// <summary>
        /// Insurance hours are locked by default; of the types here only IncomeTypeIncome unlocks
        /// them.
        /// </summary>
        public virtual bool InsuranceHrReadOnly()
        {
            return true;
        }
    }

    public class IncomeTypes
    {
        /// <summary>
        /// Holds one instance per type in registration order, which is also the order of the
        /// generated item list; that order is not ID order, since Differential (ID 4) follows
        /// PieceRate (ID 5).
        /// </summary>
        private IBasicList m_allIncomeTypes;

        private static IncomeTypes m_incomeTypes;

        private IncomeTypes()
        {
            m_allIncomeTypes = new BasicList<IncomeTypeBase>();
            m_allIncomeTypes.Add(new IncomeTypeSystem());
            m_allIncomeTypes.Add(new IncomeTypeIncome());
            m_allIncomeTypes.Add(new IncomeTypeBenefit());
            m_allIncomeTypes.Add(new IncomeTypeReimbursment());
            m_allIncomeTypes.Add(new IncomeTypeHourly());
            m_allIncomeTypes.Add(new IncomeTypePieceRate());
            m_allIncomeTypes.Add(new IncomeTypeDifferential());
            m_allIncomeTypes.Add(new IncomeTypeOwnersDraw());
        }

        public static IncomeTypes Instance
        {
            get
            {
                if (m_incomeTypes == null)
                {
                    m_incomeTypes = new IncomeTypes();
                }
                return m_incomeTypes;
            }
        }

        /// <summary>
        /// Each type is asked in registration order, and the kept types become (Name, ID) lines.
        /// For a system-generated setting whose IncomeTypeDisplayable is -1, the result is System,
        /// Hourly, Differential: System matches -1, Hourly and Differential accept every setting,
        /// the base rule rejects the rest and OwnersDraw always refuses. For a setting that is not
        /// system generated and has any other IncomeTypeDisplayable, the result is Income, Benefit,
        /// Reimbursement, Hourly, PieceRate, Differential.
        /// </summary>
        public ListItemCollection CreateIncomeTypeCollection(IncomePrlSetting incomePrlSetting)
        {
            ListItemCollection newIncomeList = new ListItemCollection();
            foreach (IncomeTypeBase type in m_allIncomeTypes)
            {
                if (type.ValidForSetting(incomePrlSetting) == true)
                {
                    newIncomeList.AddOneDataLine(type.Name, type.ID);
                }
            }
            return newIncomeList;
        }

        /// <summary>
        /// Linear search over the registered types that returns null for an ID no type uses.
        /// OwnersDraw (6) is still found here, although it never appears in the generated list.
        /// </summary>
        public IncomeTypeBase GetIncomeTypeById(int ID)
        {
            foreach (IncomeTypeBase type in m_allIncomeTypes)
            {
                if (type.ID == ID)
                {
                    return type;
                }
            }
            return null;
        }

        private class IncomeTypeSystem : IncomeTypeBase
        {
            protected override string ResourceID
            {
                get { return "STRID_INC_TYPE_SYSTEM"; }
            }

            public override int ID
            {
                get { return -1; }
            }

            /// <summary>
            /// Offered exactly when the setting's IncomeTypeDisplayable is -1, whether or not the
            /// setting is system generated.
            /// </summary>
            public override bool ValidForSetting(IncomePrlSetting setting)
            {
                if (setting.IncomeTypeDisplayable == -1)
                {
                    return true;
                }
                return false;
            }
        }

        private class IncomeTypeIncome : IncomeTypeBase
        {
            protected override string ResourceID
            {
                get { return "INCOME"; }
            }

            public override int ID
            {
                get { return 0; }
            }

            public override bool InsuranceHrReadOnly()
            {
                return false;
            }
        }

        private class IncomeTypeBenefit : IncomeTypeBase
        {
            protected override string ResourceID
            {
                get { return "BENEFIT"; }
            }

            public override int ID
            {
                get { return 1; }
            }
        }

        private class IncomeTypeReimbursment : IncomeTypeBase
        {
            protected override string ResourceID
            {
                get { return "REIMBURSEMENT"; }
            }

            public override int ID
            {
                get { return 2; }
            }

            public override bool ClearAllCalcFieldsOnSelect()
            {
                return true;
            }
        }

        private class IncomeTypeHourly : IncomeTypeBase
        {
            protected override string ResourceID
            {
                get { return "HOURLYRATE"; }
            }

            public override int ID
            {
                get { return 3; }
            }

            public override string Unit
            {
                get { return SimplyLanguage.Instance.GetString("Setup", "STRID_INC_UNIT_HOUR"); }
            }

            /// <summary>
            /// Hourly is offered for every setting, system generated or not.
            /// </summary>
            public override bool ValidForSetting(IncomePrlSetting setting)
            {
                return true;
            }
        }

        private class IncomeTypePieceRate : IncomeTypeBase
        {
            protected override string ResourceID
            {
                get { return "STRID_INC_TYPE_PIECERATE"; }
            }

            public override int ID
            {
                get { return 5; }
            }

            public override string Unit
            {
                get { return SimplyLanguage.Instance.GetString("Setup", "STRID_INC_UNIT_ITEM"); }
            }
        }

        private class IncomeTypeDifferential : IncomeTypeBase
        {
            protected override string ResourceID
            {
                get { return "DIFFERENTIALRATE"; }
            }

            public override int ID
            {
                get { return 4; }
            }

            public override string Unit
            {
                get { return SimplyLanguage.Instance.GetString("Setup", "STRID_INC_UNIT_HOUR"); }
            }

            public override bool ValidForSetting(IncomePrlSetting setting)
            {
                return true;
            }
        }

        private class IncomeTypeOwnersDraw : IncomeTypeBase
        {
            protected override string ResourceID
            {
                get { return "STRID_INC_TYPE_OWNERSDRAW"; }
            }

            public override int ID
            {
                get { return 6; }
            }

            public override string Unit
            {
                get { return ""; }
            }

            /// <summary>
            /// Owner's draw is never offered in the selection list, so it can only be reached by
            /// ID.
            /// </summary>
            public override bool ValidForSetting(IncomePrlSetting setting)
            {
                return false;
            }
        }
    }
}
