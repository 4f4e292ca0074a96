/*****************************************************************************
 * This is an automatically generated DataHandler Object (DHO)
 * It represents the main entity object in the SBL rules.
 * It contains the public properties that represent the properties (columns) of the entity
 * It contains attributes that describe the entity (such as mapping to a database table)
 * It contains attributes that describe the Resource information for localization
 * It contains methods Equals and GetHashCode
 */
 
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Sage.Interop; 
 
namespace Sage.Simply.DataAccess.Reports 
{
	/// <summary>
	/// Transient data holding object for domain GLAccountRptData
	/// </summary>
	public class GLAccountRptDataDHO : TransientDHO
	{
		#region Fields
        /// <summary>
        /// lId is the primary key. lIntrnalId is a separate computed column, so the two cannot be
        /// swapped.
        /// </summary>
        private int m_lId = 0;
        private int m_lIntrnalId = 0;
        private string m_sName = string.Empty;
        /// <summary>
        /// Stored as a string, not a char, so the default is string.Empty and comparisons in Equals
        /// are by value.
        /// </summary>
        private string m_cFunc = string.Empty;
        private Int16 m_nAcctClass = 0;
        private string m_sGifiCode = string.Empty;
        /// <summary>
        /// dYts through dForYtcLY are computed columns, not copies of GLAcct columns. They cover
        /// this year and last year (LY), in home and foreign (For) amounts.
        /// </summary>
        private double m_dYts = 0;
        private double m_dYtc = 0;
        private double m_dForYts = 0;
        private double m_dForYtc = 0;
        /// <summary>
        /// Last-year counterpart of dYts. The mapping attributes mark the last-year values as
        /// computed, the same as the current ones.
        /// </summary>
        private double m_dYtsLY = 0;
        private double m_dYtcLY = 0;
        private double m_dForYtsLY = 0;
        private double m_dForYtcLY = 0;
        /// <summary>
        /// Currency id of the account itself, read from GLAcct.lCurrncyId.
        /// </summary>
        private int m_lCurrncyId = 0;
        private bool m_bSuppress = false;
        private bool m_bDoBudget = false;
        private string m_sNameAlt = string.Empty;
        private bool m_bDispNotes = false;
        private string m_sAcctNotes = string.Empty;
		#endregion
		#region Public Properties
        /// <summary>
		/// Gets / sets the value of the lId piece of data - ID 
		/// </summary>
		[EntityDataColumn(EntityDataColumnAttribute.DataColumns.PrimaryKey)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.GLAccountRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.lId)]
		public int lId
		{
			get
			{
				return m_lId;
			}
			set
			{
				m_lId = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the lIntrnalId piece of data - lIntrnalId 
		/// </summary>
		[EntityDataColumn(EntityDataColumnAttribute.DataColumns.ComputedColumn)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.GLAccountRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.lIntrnalId)]
		public int lIntrnalId
		{
			get
			{
				return m_lIntrnalId;
			}
			set
			{
				m_lIntrnalId = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the sName piece of data - GLAcct.sName 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.GLAccountRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.sName)]
		public string sName
		{
			get
			{
				return m_sName;
			}
			set
			{
				m_sName = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the cFunc piece of data - GLAcct.cFunc 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.GLAccountRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.cFunc)]
		public string cFunc
		{
			get
			{
				return m_cFunc;
			}
			set
			{
				m_cFunc = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the nAcctClass piece of data - GLAcct.nAcctClass 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.GLAccountRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.nAcctClass)]
		public Int16 nAcctClass
		{
			get
			{
				return m_nAcctClass;
			}
			set
			{
				m_nAcctClass = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the sGifiCode piece of data - GLAcct.sGifiCode 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.GLAccountRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.sGifiCode)]
		public string sGifiCode
		{
			get
			{
				return m_sGifiCode;
			}
			set
			{
				m_sGifiCode = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the dYts piece of data - dYts 
		/// </summary>
		[EntityDataColumn(EntityDataColumnAttribute.DataColumns.ComputedColumn)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.GLAccountRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.dYts)]
		public double dYts
		{
			get
			{
				return m_dYts;
			}
			set
			{
				m_dYts = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the dYtc piece of data - dYtc 
		/// </summary>
		[EntityDataColumn(EntityDataColumnAttribute.DataColumns.ComputedColumn)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.GLAccountRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.dYtc)]
		public double dYtc
		{
			get
			{
				return m_dYtc;
			}
			set
			{
				m_dYtc = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the dForYts piece of data - dForYts 
		/// </summary>
		[EntityDataColumn(EntityDataColumnAttribute.DataColumns.ComputedColumn)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.GLAccountRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.dForYts)]
		public double dForYts
		{
			get
			{
				return m_dForYts;
			}
			set
			{
				m_dForYts = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the dForYtc piece of data - dForYtc 
		/// </summary>
		[EntityDataColumn(EntityDataColumnAttribute.DataColumns.ComputedColumn)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.GLAccountRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.dForYtc)]
		public double dForYtc
		{
			get
			{
				return m_dForYtc;
			}
			set
			{
				m_dForYtc = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the dYtsLY piece of data - dYtsLY 
		/// </summary>
		[EntityDataColumn(EntityDataColumnAttribute.DataColumns.ComputedColumn)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.GLAccountRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.dYtsLY)]
		public double dYtsLY
		{
			get
			{
				return m_dYtsLY;
			}
			set
			{
				m_dYtsLY = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the dYtcLY piece of data - dYtcLY 
		/// </summary>
		[EntityDataColumn(EntityDataColumnAttribute.DataColumns.ComputedColumn)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.GLAccountRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.dYtcLY)]
		public double dYtcLY
		{
			get
			{
				return m_dYtcLY;
			}
			set
			{
				m_dYtcLY = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the dForYtsLY piece of data - dForYtsLY 
		/// </summary>
		[EntityDataColumn(EntityDataColumnAttribute.DataColumns.ComputedColumn)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.GLAccountRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.dForYtsLY)]
		public double dForYtsLY
		{
			get
			{
				return m_dForYtsLY;
			}
			set
			{
				m_dForYtsLY = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the dForYtcLY piece of data - dForYtcLY 
		/// </summary>
		[EntityDataColumn(EntityDataColumnAttribute.DataColumns.ComputedColumn)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.GLAccountRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.dForYtcLY)]
		public double dForYtcLY
		{
			get
			{
				return m_dForYtcLY;
			}
			set
			{
				m_dForYtcLY = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the lCurrncyId piece of data - GLAcct.lCurrncyId 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.GLAccountRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.lCurrncyId)]
		public int lCurrncyId
		{
			get
			{
				return m_lCurrncyId;
			}
			set
			{
				m_lCurrncyId = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the bSuppress piece of data - GLAcct.bSuppress 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.GLAccountRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.bSuppress)]
		public bool bSuppress
		{
			get
			{
				return m_bSuppress;
			}
			set
			{
				m_bSuppress = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the bDoBudget piece of data - GLAcct.bDoBudget 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.GLAccountRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.bDoBudget)]
		public bool bDoBudget
		{
			get
			{
				return m_bDoBudget;
			}
			set
			{
				m_bDoBudget = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the sNameAlt piece of data - GLAcct.sNameAlt 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.GLAccountRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.sNameAlt)]
		public string sNameAlt
		{
			get
			{
				return m_sNameAlt;
			}
			set
			{
				m_sNameAlt = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the bDispNotes piece of data - GLAcct.bDispNotes 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.GLAccountRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.bDispNotes)]
		public bool bDispNotes
		{
			get
			{
				return m_bDispNotes;
			}
			set
			{
				m_bDispNotes = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the sAcctNotes piece of data - GLAcct.sAcctNotes 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.GLAccountRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.sAcctNotes)]
		public string sAcctNotes
		{
			get
			{
				return m_sAcctNotes;
			}
			set
			{
				m_sAcctNotes = value;
			}
		}
        #endregion

        #region Equals and HashCode Overrides
        /// <summary>
        /// Equal only when all twenty fields match and the runtime types are identical.
        /// </summary>
        public override bool Equals(object o)
		{
			if (o == null)    	
				return false;
			if (this == o) 
				return true;
			// Exact type check, so a derived class instance never equals a base instance.
			if (this.GetType() != o.GetType()) 	
				return false;
			else 
			{
				GLAccountRptDataDHO tmp = (GLAccountRptDataDHO)o;
			    if (m_lId != tmp.m_lId) return false; 
			    if (m_lIntrnalId != tmp.m_lIntrnalId) return false; 
			    // String != is an ordinal value comparison. Names that differ only in case are
			    // unequal.
			    if (m_sName != tmp.m_sName) return false; 
			    if (m_cFunc != tmp.m_cFunc) return false; 
			    if (m_nAcctClass != tmp.m_nAcctClass) return false; 
			    if (m_sGifiCode != tmp.m_sGifiCode) return false; 
			    // Balances are compared exactly as doubles. NaN is never equal, and 0.0 equals
			    // -0.0.
			    if (m_dYts != tmp.m_dYts) return false; 
			    if (m_dYtc != tmp.m_dYtc) return false; 
			    if (m_dForYts != tmp.m_dForYts) return false; 
			    if (m_dForYtc != tmp.m_dForYtc) return false; 
			    if (m_dYtsLY != tmp.m_dYtsLY) return false; 
			    if (m_dYtcLY != tmp.m_dYtcLY) return false; 
			    if (m_dForYtsLY != tmp.m_dForYtsLY) return false; 
			    if (m_dForYtcLY != tmp.m_dForYtcLY) return false; 
			    if (m_lCurrncyId != tmp.m_lCurrncyId) return false; 
			    if (m_bSuppress != tmp.m_bSuppress) return false; 
			    if (m_bDoBudget != tmp.m_bDoBudget) return false; 
			    if (m_sNameAlt != tmp.m_sNameAlt) return false; 
			    if (m_bDispNotes != tmp.m_bDispNotes) return false; 
			    // Notes take part in equality, so two accounts with the same balances but
			    // different notes are unequal.
			    if (m_sAcctNotes != tmp.m_sAcctNotes) return false; 
			}
            return true;
		}

		/// <summary>
		/// Returns the inherited hash, not one derived from the fields that Equals compares.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion
	}
}
