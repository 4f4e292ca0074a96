/*
 * Exposes one row of the account list report and loads those rows with sort and filter criteria
 * chosen by the caller. Most properties pass straight through to an AcctListRptDataDHO. Group,
 * FuncStr, Departments and HistAccts live in fields of the entity itself, so they stay at their
 * defaults (0 or null) until a caller sets them. Name switches between the English and alternate
 * name columns on each access. GetPropertyValue lets report code fetch values by property name and
 * hands unknown names to ListRptData.
 */
using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess.Reports;
using Sage.Simply.Domain.Entities.Reports;

namespace Sage.Simply.Domain.Entities
{
	[Serializable]
	public class AcctListRptData : ListRptData
	{
		/// <summary>
		/// Not backed by the DHO; AcctClassStr reads it to pick the AccountGroup that turns
		/// AcctClass into text.
		/// </summary>
		private int m_group;
		private String m_funcStr;
		private List<string> m_departments;
		private List<string> m_histAccts;

		#region constructors
		public AcctListRptData()
		{
			AcctListRptDataDHO dho = new AcctListRptDataDHO();
			TransientDHO = dho;
		}

		public AcctListRptData( AcctListRptDataDHO dho )
			: base( dho )
		{ }
		#endregion

		#region public properties
		public int Id
		{
			get { return MyTransientDHO.lId; }
			set { MyTransientDHO.lId = value; }
		}

		public string AcctId
		{
			// Computed from Id on every read and has no setter, so changing Id is the only way to
			// change it.
			get { return new AcctNum( Id ).ToString(); }
		}

		public int IntrnalId
		{
			get { return MyTransientDHO.lIntrnalId; }
			set { MyTransientDHO.lIntrnalId = value; }
		}

		public override string Name
		{
			// UseEnglish() is checked on every get and set, so a set writes sName or sNameAlt
			// depending on the language active at that moment, and a later get may read the other
			// column.
			get { return SimplyLanguage.Instance.UseEnglish() ? MyTransientDHO.sName : MyTransientDHO.sNameAlt; }
			set { if( SimplyLanguage.Instance.UseEnglish() ) MyTransientDHO.sName = value; else MyTransientDHO.sNameAlt = value; }
		}

		public String Func
		{
			get { return MyTransientDHO.cFunc; }
			set { MyTransientDHO.cFunc = value; }
		}
		public int Group
		{
			get { return m_group; }
			set { m_group = value; }
		}

		public string AcctClassStr
		{
			get
			{
				// m_group is narrowed to short for CreateAccountGroupByID; if Group was never set
				// it is 0, so group 0 decides the class text.
				AccountGroup acctGroup = AccountGroup.CreateAccountGroupByID( (short) m_group );
				return acctGroup.GetClassString( AcctClass );
			}
		}
		/// <summary>
		/// Gets or sets the Function String.
		/// </summary>
		public String FuncStr
		{
			get { return m_funcStr; }
			set { m_funcStr = value; }
		}
		public Int16 AcctClass
		{
			get { return MyTransientDHO.nAcctClass; }
			set { MyTransientDHO.nAcctClass = value; }
		}

		public List<String> Departments
		{
			get { return m_departments; }
			set { m_departments = value; }
		}

		public List<String> HistAccts
		{
			get { return m_histAccts; }
			set { m_histAccts = value; }
		}

		public int CurrncyId
		{
			get { return MyTransientDHO.lCurrncyId; }
			set { MyTransientDHO.lCurrncyId = value; }
		}

		public double Ytc
		{
			get { return MyTransientDHO.dYtc; }
			set { MyTransientDHO.dYtc = value; }
		}

		public double ForYtc
		{
			get { return MyTransientDHO.dForYtc; }
			set { MyTransientDHO.dForYtc = value; }
		}

		public String GifiCode
		{
			get { return MyTransientDHO.sGifiCode; }
			set { MyTransientDHO.sGifiCode = value; }
		}

		public override bool Inactive
		{
			get { return MyTransientDHO.bInactive; }
			set { MyTransientDHO.bInactive = value; }
		}

		public override String UsrDfnd1
		{
			get { return MyTransientDHO.sUsrDfnd1; }
			set { MyTransientDHO.sUsrDfnd1 = value; }
		}
		public override String UsrDfnd2
		{
			get { return MyTransientDHO.sUsrDfnd2; }
			set { MyTransientDHO.sUsrDfnd2 = value; }
		}
		public override String UsrDfnd3
		{
			get { return MyTransientDHO.sUsrDfnd3; }
			set { MyTransientDHO.sUsrDfnd3 = value; }
		}
		public override String UsrDfnd4
		{
			get { return MyTransientDHO.sUsrDfnd4; }
			set { MyTransientDHO.sUsrDfnd4 = value; }
		}
		public override String UsrDfnd5
		{
			get { return MyTransientDHO.sUsrDfnd5; }
			set { MyTransientDHO.sUsrDfnd5 = value; }
		}
		/// <summary>
		/// Unlike Name, it always reads and writes sNameAlt, whatever language is active.
		/// </summary>
		public String NameAlt
		{
			get { return MyTransientDHO.sNameAlt; }
			set { MyTransientDHO.sNameAlt = value; }
		}
		public double Balance
		{
			get
			{
				// A constant that is not read from the DHO, so GetPropertyValue("Balance") reports
				// 0.0 for every account.
				return 0.0;
			}
		}
		#endregion

		#region private and internal properties
		public AcctListRptDataDHO MyTransientDHO
		{
			get { return this.TransientDHO as AcctListRptDataDHO; }
		}

		#region Override functions
		public override object GetPropertyValue( String property )
		{
			// Matching is exact and case-sensitive, and value-type results such as Id or Ytc come
			// back boxed. Names such as "Name", "Inactive" or "UsrDfnd1" are not listed here; they
			// reach the overrides above through the base class switch.
			switch( property )
			{
				case "Id":
					return Id;
				case "AcctId":
					return AcctId;
				case "IntrnalId":
					return IntrnalId;
				case "Func":
					return Func;
				case "Group":
					return Group;
				case "AcctClassStr":
					return AcctClassStr;
				case "FuncStr":
					return FuncStr;
				case "AcctClass":
					return AcctClass;
				case "Departments":
					return Departments;
				case "HistAccts":
					return HistAccts;
				case "CurrncyId":
					return CurrncyId;
				case "Ytc":
					return Ytc;
				case "ForYtc":
					return ForYtc;
				case "GifiCode":
					return GifiCode;
				case "NameAlt":
					return NameAlt;
				case "Balance":
					return Balance;
				default:
					return base.GetPropertyValue( property );
			}
		}

		#endregion Override functions

		#endregion
	}

	public class AcctListRptDataList : TransientEntityList<AcctListRptData>
	{
		#region methods
		/// <summary>
		/// Forwards both criteria lists unchanged to AcctListRptDataDLO on the global operation and
		/// converts the returned DHOs into entities.
		/// </summary>
		public void Load( IBasicList sortCriteria, IBasicList filterCriteria )
		{
			this.TransformDHOList( new AcctListRptDataDLO().Load( ConnectionManager.Instance.GlobalOperation, sortCriteria, filterCriteria ) );
		}

		protected override AcctListRptData TransformDHO( TransientDHO dho )
		{
			// A direct cast, so any DHO other than AcctListRptDataDHO throws InvalidCastException.
			AcctListRptDataDHO locDHO = (AcctListRptDataDHO) dho;
			return new AcctListRptData( locDHO );
		}
		#endregion
	}
}
