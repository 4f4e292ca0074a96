namespace Sage.Simply.DataAccess
{
	using System;
	
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.Simply.DataAccess.KeyInfoWrapper;

	/// <summary>
	/// Summary description for ProjectBudgetAmtDHO.
	/// </summary>
	[Serializable]
	public class ProjectBudgetAmtDHO : SimplyDHO
	{
		#region Member Variables
		/// <summary>
		/// The id, period and year fields default to 0, and the three-argument constructor leaves
		/// them there.
		/// </summary>
		private int m_prjId = 0;
		private short m_period = 0;
		private short m_year = 0;
		private double m_bgtRev;
		private double m_bgtExp;
		#endregion

		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public ProjectBudgetAmtDHO()
		{}

		/// <summary>
		/// Constructor
		/// </summary>
		public ProjectBudgetAmtDHO(int prjId, short period, short year)
		{
			m_prjId = prjId;
			m_period = period;
			m_year = year;
		}
		#endregion

		#region Properties
		/// <summary>
		/// PrjId
		/// </summary>
		public int ProjectId
		{
			get{return m_prjId;}
			set{m_prjId = value;}
		}

		/// <summary>
		/// Period for Project Budget
		/// </summary>
		public short Period
		{
			get{return m_period;}
			set{m_period = value;}			
		}

		/// <summary>
		/// Year for Project Budget
		/// </summary>
		public short Year
		{
			get{return m_year;}
			set{m_year = value;}			
		}

		/// <summary>
		/// BudgetRevenue
		/// </summary>
		public double BudgetRevenue
		{
			get{return m_bgtRev;}
			set{m_bgtRev = value;}
		}

		/// <summary>
		/// BudgetExpense
		/// </summary>
		public double BudgetExpense
		{
			get{return m_bgtExp;}
			set{m_bgtExp = value;}
		}
		#endregion
        #region Keys
        /// <summary>
        /// <see cref="EntityDHO.Key"/>
        /// </summary>
        public override KeyInfoBase Key
        {
            get{
                   // The key is built from the current project, period and year, so changing any
                   // of them changes the key.
                   return new KeyInfo<BgtPrjKey>(new BgtPrjKey(ProjectId,Period, Year));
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
			// Relies on the base to reject null and other types before the cast below.
			if(!base.Equals(o)) return false;
			ProjectBudgetAmtDHO ProjectBudgetAmtdho = (ProjectBudgetAmtDHO)o;

			if(!Object.Equals(m_prjId, ProjectBudgetAmtdho.m_prjId)) return false;
			if(!Object.Equals(m_period, ProjectBudgetAmtdho.m_period)) return false;
			if(!Object.Equals(m_year, ProjectBudgetAmtdho.m_year)) return false;
			// Doubles are compared exactly, so values that differ only by rounding are not equal.
			if(!Object.Equals(m_bgtRev, ProjectBudgetAmtdho.m_bgtRev)) return false;
            if(!Object.Equals(m_bgtExp, ProjectBudgetAmtdho.m_bgtExp)) return false;
			//Done.  Everything matches.
			return true;
		}

		/// <summary>
		/// <see cref="object.GetHashCode()"/>
		/// </summary>
		/// <returns><see cref="object.GetHashCode()"/></returns>
		public override int GetHashCode()
		{
			// Uses only the base hash, which is consistent with Equals, since equal objects also
			// pass the base test.
			return base.GetHashCode();
			
		}

		/// <summary>
		/// <see cref="EntityDHO.Clone"/>
		/// </summary>
		/// <returns><see cref="EntityDHO.Clone"/></returns>
		public override object Clone()
		{
			//Clone the base which clones it a shallow copy.
			ProjectBudgetAmtDHO newProjectBudgetAmt = (ProjectBudgetAmtDHO) base.Clone();

			//Return ourselves.
			return newProjectBudgetAmt;
		}
		#endregion

		#region Revisions
		/// <summary>
		/// <see cref="EntityDHO.CreateNewRevision"/>
		/// </summary>
		/// <returns><see cref="EntityDHO.CreateNewRevision"/></returns>
		public override Sage.DALRONO.RALNONO.Framework.Common.Revision CreateNewRevision()
		{
			return new AuditStampRevision();
		}
		#endregion
	}
}
