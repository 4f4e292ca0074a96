namespace Sage.Simply.DataAccess
{
	using System;
	
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.Simply.DataAccess.Collections;

	/// <summary>
	/// Summary description for ProjectDHO.
	/// </summary>
	[Serializable]
	public class ProjectDHO : LedgerDHO
	{
		#region Private Vars.  Hold our values.	
		private string m_nameF = String.Empty;
		private DateTime? m_start;
		private double m_strRevBal;
		private double m_strExpBal;
		private double m_revBudget;
		private double m_expBudget;
		private double m_sRevBalLY;
		private double m_sExpBalLY;
		private bool m_budget;
		private int m_compId;
		private int m_custId;
		private DateTime? m_end;
		private short m_status;
		private Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList m_projectBudgetAmts;
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public ProjectDHO()
		{}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="id">Id of the Project.</param>
		public ProjectDHO(int id) 
		{
			ID = id;
		}
		#endregion

		#region Properties.  Provide access to the values.		
		
		/// <summary>
		/// Start of a Project
		/// </summary>
		public DateTime? Start
		{
			get{return m_start;}
			set{m_start = value;}
		}

		/// <summary>
		/// StartRevenueBalance
		/// </summary>
		public double StartRevBal
		{
			get{return m_strRevBal;}
			set{m_strRevBal = value;}
		}

		/// <summary>
		/// StartExpenseBalance
		/// </summary>
		public double StartExpBal
		{
			get{return m_strExpBal;}
			set{m_strExpBal = value;}
		}

		/// <summary>
		/// RevenueBudget
		/// </summary>
		public double RevenueBudget
		{
			get{return m_revBudget;}
			set{m_revBudget = value;}
		}

		/// <summary>
		/// ExpenseBudget
		/// </summary>
		public double ExpenseBudget
		{
			get{return m_expBudget;}
			set{m_expBudget = value;}
		}

		/// <summary>
		/// StartRevenueBalanceLY
		/// </summary>
		public double StartRevenueBalanceLY
		{
			get{return m_sRevBalLY;}
			set{m_sRevBalLY = value;}
		}

		/// <summary>
		/// StartExpenseBalanceLY
		/// </summary>
		public double StartExpenseBalanceLY
		{
			get{return m_sExpBalLY;}
			set{m_sExpBalLY = value;}
		}

		/// <summary>
		/// Budget
		/// </summary>
		public bool Budget
		{
			get{return m_budget;}
			set{m_budget = value;}
		}

		/// <summary>
		/// CompanyId
		/// </summary>
		public int CompId
		{
			get{return m_compId;}
			set{m_compId = value;}
		}
		/// <summary>
		/// End of a Project
		/// </summary>
		public DateTime? End
		{
			get{return m_end;}
			set{m_end = value;}
		}

		/// <summary>
		/// Status of a Project
		/// </summary>
		public short Status
		{
			get{return m_status;}
			set{m_status = value;}
		}

		/// <summary>
		/// NameF
		/// </summary>
		public string NameF
		{
			get{return m_nameF;}
			set{m_nameF = value;}
		}

		/// <summary>
		/// CustomerId
		/// </summary>
		public int CustomerId
		{
			get{return m_custId;}
			set{m_custId = value;}
		}

		/// <summary>
		/// Returns whether Project Budget Amts have been loaded.
		/// </summary>
		public bool HasProjectBudgetAmtsBeenLoaded
		{
			// True once the list object exists; this does not show whether its rows have been
			// fetched.
			get{return null != m_projectBudgetAmts;}
		}

		/// <summary>
		/// Project Budget Amt Collections.
		/// </summary>
		public Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList ProjectBudgetAmts
		{
			get
			{
				//create DHO List.
				if(null == m_projectBudgetAmts)
					m_projectBudgetAmts = new Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList(new ProjectBudgetAmtDHODataSource(this));
				// Created on first access and kept, so HasProjectBudgetAmtsBeenLoaded becomes true
				// once this getter runs, even before any rows are read.
				return m_projectBudgetAmts;
			}
		}
		#endregion

		#region Keys
		/// <summary>
		/// <see cref="EntityDHO.Key"/>
		/// </summary>
		public override KeyInfoBase Key
		{
			get{
                   // The key is the ledger ID alone.
                   return new KeyInfo<int>(ID);
			   }
		}
		#endregion

		#region Object Overrides
		/// <summary>
		/// <see cref="object.Equals(object)"/>
		/// </summary>
		/// <param name="o"><see cref="object.Equals(object)"/></param>
		/// <returns><see cref="object.Equals(object)"/></returns>
		public override bool Equals(object o)
		{
			// Relies on the base to reject null and other types before the cast below; otherwise
			// the cast would throw.
			if(!base.Equals(o)) return false;
			ProjectDHO projectdho = (ProjectDHO)o;
			if(!Object.Equals(m_start, projectdho.m_start)) return false;
			if(!Object.Equals(m_strRevBal, projectdho.m_strRevBal)) return false;
			if(!Object.Equals(m_strExpBal, projectdho.m_strExpBal)) return false;
			if(!Object.Equals(m_revBudget, projectdho.m_revBudget)) return false;
			if(!Object.Equals(m_expBudget, projectdho.m_expBudget)) return false;
			if(!Object.Equals(m_sRevBalLY, projectdho.m_sRevBalLY)) return false;
			if(!Object.Equals(m_sExpBalLY, projectdho.m_sExpBalLY)) return false;
			if(!Object.Equals(m_budget, projectdho.m_budget)) return false;
			if(!Object.Equals(m_compId, projectdho.m_compId)) return false;
			if(!Object.Equals(m_end, projectdho.m_end)) return false;
			if(!Object.Equals(m_status, projectdho.m_status)) return false;
			if(!Object.Equals(m_nameF, projectdho.m_nameF)) return false;
			if(!Object.Equals(m_custId, projectdho.m_custId)) return false;
			// Also compares the budget list references, so a project whose list was created
			// differs from an otherwise equal one whose list was not.
			if(!Object.Equals(m_projectBudgetAmts, projectdho.m_projectBudgetAmts)) return false;
			
			//Done.  Everything matches.
			return true;
		}

		/// <summary>
		/// <see cref="object.GetHashCode()"/>
		/// </summary>
		/// <returns><see cref="object.GetHashCode()"/></returns>
		public override int GetHashCode()
		{
			// Uses only the base hash and no field compared in Equals, so equal objects still hash
			// alike.
			return base.GetHashCode();
			
		}

		/// <summary>
        /// <see cref="LedgerDHO.Clone()"/>
		/// </summary>
		/// <returns><see cref="EntityDHO.Clone"/></returns>
		public override object Clone()
		{
			//Clone the base which clones it a shallow copy.
            ProjectDHO newProject = (ProjectDHO) base.Clone();

			//Now clone any deep items that this object contains.
			if(null != m_projectBudgetAmts) newProject.m_projectBudgetAmts = (Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList) m_projectBudgetAmts.Clone();

			//Return ourselves.
			return newProject;
		}
		#endregion

		#region Revisions
		/// <summary>
		/// <see cref="EntityDHO.CreateNewRevision"/>
		/// </summary>
		/// <returns><see cref="EntityDHO.CreateNewRevision"/></returns>
		public override Sage.DALRONO.RALNONO.Framework.Common.Revision CreateNewRevision()
		{
			// Projects track revisions with an audit stamp.
			return new AuditStampRevision();
		}
		#endregion
	}
}
