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
	/// Transient data holding object for domain JourEntryAndAcctRecRptData
	/// </summary>
	public class JourEntryAndAcctRecRptDataDHO : TransientDHO
	{
		#region Fields
        /// <summary>
        /// Every field starts at a non-null default (0, false, string.Empty or null dates), so a
        /// row the reader never fills still compares cleanly in Equals.
        /// </summary>
        private int m_lId = 0;
        private string m_sASUserId = string.Empty;
        private string m_sASOrgId = string.Empty;
        /// <summary>
        /// Left null when the column is NULL. Equals treats two nulls as equal and a null as
        /// unequal to any date.
        /// </summary>
        private DateTime? m_dtASDate = null;
        /// <summary>
        /// Holds only a time of day in a DateTime?. It is filled separately from dtASDate and
        /// compared separately too.
        /// </summary>
        private DateTime? m_tmASTime = null;
        private DateTime? m_dtJourDate = null;
        private Int16 m_nModule = 0;
        private Int16 m_nType = 0;
        private string m_sSource = string.Empty;
        private string m_sComment = string.Empty;
        private int m_lCurrncyId = 0;
        private double m_dExchRate = 0;
        private int m_lRecId = 0;
        private Int16 m_nPymtClass = 0;
        /// <summary>
        /// This is a second journal comment with its own date in dtCmt2Date. Keep it apart from
        /// sComment and szComment when mapping columns.
        /// </summary>
        private string m_sComment2 = string.Empty;
        private DateTime? m_dtCmt2Date = null;
        private bool m_bExported = false;
        /// <summary>
        /// Company id taken from the journal entry row. tJEntAct_lCompId holds the id from the
        /// account line row, and the two may differ in consolidated reports.
        /// </summary>
        private int m_tJourEnt_lCompId = 0;
        private bool m_bAcctEntry = false;
        private bool m_bAEImport = false;
        /// <summary>
        /// The backing field is named m_bAftYEnd, but the property is bAfterYEnd. Search for both
        /// names when renaming.
        /// </summary>
        private bool m_bAftYEnd = false;
        private int m_lJEntId = 0;
        private Int16 m_nLineNum = 0;
        private int m_lAcctId = 0;
        private double m_dAmount = 0;
        private double m_dAmountFor = 0;
        /// <summary>
        /// Holds the account line's sComment column. It is named szComment so it does not clash
        /// with the entry-level sComment.
        /// </summary>
        private string m_szComment = string.Empty;
        private int m_lAcctDptId = 0;
        /// <summary>
        /// Company id from the account line row, kept next to tJourEnt_lCompId so both sides of the
        /// join can be seen.
        /// </summary>
        private int m_tJEntAct_lCompId = 0;
		#endregion
		#region Public Properties
        /// <summary>
		/// Gets / sets the value of the lId piece of data - ID 
		/// </summary>
		[EntityDataColumn(EntityDataColumnAttribute.DataColumns.PrimaryKey)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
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
		/// Gets / sets the value of the dtASDate piece of data - JEnt.dtASDate 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.dtASDate)]
		public DateTime? dtASDate
		{
			get
			{
				return m_dtASDate;
			}
			set
			{
				m_dtASDate = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the tmASTime piece of data - JEnt.tmASTime 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.tmASTime)]
		public DateTime? tmASTime
		{
			get
			{
				return m_tmASTime;
			}
			set
			{
				m_tmASTime = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the sASUserId piece of data - JEnt.sASUserId 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.sASUserId)]
		public string sASUserId
		{
			get
			{
				return m_sASUserId;
			}
			set
			{
				m_sASUserId = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the sASOrgId piece of data - JEnt.sASOrgId 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.sASOrgId)]
		public string sASOrgId
		{
			get
			{
				return m_sASOrgId;
			}
			set
			{
				m_sASOrgId = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the dtJourDate piece of data - JEnt.dtJourDate 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.dtJourDate)]
		public DateTime? dtJourDate
		{
			get
			{
				return m_dtJourDate;
			}
			set
			{
				m_dtJourDate = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the nModule piece of data - JEnt.nModule 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.nModule)]
		public Int16 nModule
		{
			get
			{
				return m_nModule;
			}
			set
			{
				m_nModule = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the nType piece of data - JEnt.nType 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.nType)]
		public Int16 nType
		{
			get
			{
				return m_nType;
			}
			set
			{
				m_nType = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the sSource piece of data - JEnt.sSource 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.sSource)]
		public string sSource
		{
			get
			{
				return m_sSource;
			}
			set
			{
				m_sSource = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the sComment piece of data - JEnt.sComment 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.sComment)]
		public string sComment
		{
			get
			{
				return m_sComment;
			}
			set
			{
				m_sComment = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the lCurrncyId piece of data - JEnt.lCurrncyId 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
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
		/// Gets / sets the value of the dExchRate piece of data - JEnt.dExchRate 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.dExchRate)]
		public double dExchRate
		{
			get
			{
				return m_dExchRate;
			}
			set
			{
				m_dExchRate = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the lRecId piece of data - JEnt.lRecId 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.lRecId)]
		public int lRecId
		{
			get
			{
				return m_lRecId;
			}
			set
			{
				m_lRecId = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the nPymtClass piece of data - JEnt.nPymtClass 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.nPymtClass)]
		public Int16 nPymtClass
		{
			get
			{
				return m_nPymtClass;
			}
			set
			{
				m_nPymtClass = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the sComment2 piece of data - JEnt.sComment2 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.sComment2)]
		public string sComment2
		{
			get
			{
				return m_sComment2;
			}
			set
			{
				m_sComment2 = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the dtCmt2Date piece of data - JEnt.dtCmt2Date 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.dtCmt2Date)]
		public DateTime? dtCmt2Date
		{
			get
			{
				return m_dtCmt2Date;
			}
			set
			{
				m_dtCmt2Date = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the bExported piece of data - JEnt.bExported 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.bExported)]
		public bool bExported
		{
			get
			{
				return m_bExported;
			}
			set
			{
				m_bExported = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the tJourEnt_lCompId piece of data - JEnt.tJourEnt_lCompId 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.tJourEnt_lCompId)]
		public int tJourEnt_lCompId
		{
			get
			{
				return m_tJourEnt_lCompId;
			}
			set
			{
				m_tJourEnt_lCompId = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the bAcctEntry piece of data - JEnt.bAcctEntry 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.bAcctEntry)]
		public bool bAcctEntry
		{
			get
			{
				return m_bAcctEntry;
			}
			set
			{
				m_bAcctEntry = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the bAfterYEnd piece of data - JEnt.bAfterYEnd 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.bAfterYEnd)]
		public bool bAfterYEnd
		{
			// Reads and writes m_bAftYEnd. The property and field names do not match.
			get
			{
				return m_bAftYEnd;
			}
			set
			{
				m_bAftYEnd = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the bAEImport piece of data - JEnt.bAEImport 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.bAEImport)]
		public bool bAEImport
		{
			get
			{
				return m_bAEImport;
			}
			set
			{
				m_bAEImport = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the lJEntId piece of data - JEntAct.lJEntId 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.lJEntId)]
		public int lJEntId
		{
			get
			{
				return m_lJEntId;
			}
			set
			{
				m_lJEntId = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the nLineNum piece of data - JEntAct.nLineNum 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.nLineNum)]
		public Int16 nLineNum
		{
			get
			{
				return m_nLineNum;
			}
			set
			{
				m_nLineNum = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the lAcctId piece of data - JEntAct.lAcctId 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.lAcctId)]
		public int lAcctId
		{
			get
			{
				return m_lAcctId;
			}
			set
			{
				m_lAcctId = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the dAmount piece of data - JEntAct.dAmount 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.dAmount)]
		public double dAmount
		{
			get
			{
				return m_dAmount;
			}
			set
			{
				m_dAmount = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the dAmountFor piece of data - JEntAct.dAmountFor 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.dAmountFor)]
		public double dAmountFor
		{
			get
			{
				return m_dAmountFor;
			}
			set
			{
				m_dAmountFor = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the szComment piece of data - JEntAct.sComment 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.szComment)]
		public string szComment
		{
			// Maps to JEntAct.sComment, not JEnt.sComment, which belongs to sComment.
			get
			{
				return m_szComment;
			}
			set
			{
				m_szComment = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the lAcctDptId piece of data - JEntAct.lAcctDptId 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.lAcctDptId)]
		public int lAcctDptId
		{
			get
			{
				return m_lAcctDptId;
			}
			set
			{
				m_lAcctDptId = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the tJEntAct_lCompId piece of data - JEntAct.tJEntAct_lCompId 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryAndAcctRecRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.tJEntAct_lCompId)]
		public int tJEntAct_lCompId
		{
			get
			{
				return m_tJEntAct_lCompId;
			}
			set
			{
				m_tJEntAct_lCompId = value;
			}
		}
        #endregion

        #region Equals and HashCode Overrides
        /// <summary>
        /// Equal only when every field matches and the runtime types are identical.
        /// </summary>
        public override bool Equals(object o)
		{
			if (o == null)    	
				return false;
			if (this == o) 
				return true;
			// Exact type check, so an instance of a derived class never equals a base instance,
			// even with the same field values.
			if (this.GetType() != o.GetType()) 	
				return false;
			else 
			{
				JourEntryAndAcctRecRptDataDHO tmp = (JourEntryAndAcctRecRptDataDHO)o;
			    if (m_lId != tmp.m_lId) return false; 
			    // Nullable comparison. Two nulls match, and a null never matches a value.
			    if (m_dtASDate != tmp.m_dtASDate) return false; 
			    if (m_tmASTime != tmp.m_tmASTime) return false; 
			    // String != compares by value and case, so an empty string and null count as
			    // different.
			    if (m_sASUserId != tmp.m_sASUserId) return false; 
			    if (m_sASOrgId != tmp.m_sASOrgId) return false; 
			    if (m_dtJourDate != tmp.m_dtJourDate) return false; 
			    if (m_nModule != tmp.m_nModule) return false; 
			    if (m_nType != tmp.m_nType) return false; 
			    if (m_sSource != tmp.m_sSource) return false; 
			    if (m_sComment != tmp.m_sComment) return false; 
			    if (m_lCurrncyId != tmp.m_lCurrncyId) return false; 
			    // Double comparison is exact. NaN never equals NaN, and 0.0 equals -0.0.
			    if (m_dExchRate != tmp.m_dExchRate) return false; 
			    if (m_lRecId != tmp.m_lRecId) return false; 
			    if (m_nPymtClass != tmp.m_nPymtClass) return false; 
			    if (m_sComment2 != tmp.m_sComment2) return false; 
			    if (m_dtCmt2Date != tmp.m_dtCmt2Date) return false; 
			    if (m_bExported != tmp.m_bExported) return false; 
			    if (m_tJourEnt_lCompId != tmp.m_tJourEnt_lCompId) return false; 
			    if (m_bAcctEntry != tmp.m_bAcctEntry) return false; 
			    if (m_bAEImport != tmp.m_bAEImport) return false; 
			    // Compares m_bAftYEnd, the backing field of bAfterYEnd.
			    if (m_bAftYEnd != tmp.m_bAftYEnd) return false; 
			    if (m_lJEntId != tmp.m_lJEntId) return false; 
			    if (m_nLineNum != tmp.m_nLineNum) return false; 
			    if (m_lAcctId != tmp.m_lAcctId) return false; 
			    // Amounts are compared bit for bit as doubles. Two sums that differ only by
			    // rounding make the objects unequal.
			    if (m_dAmount != tmp.m_dAmount) return false; 
			    if (m_dAmountFor != tmp.m_dAmountFor) return false; 
			    if (m_szComment != tmp.m_szComment) return false; 
			    if (m_lAcctDptId != tmp.m_lAcctDptId) return false; 
			    // Both company ids take part, so rows that differ only in company are distinct.
			    if (m_tJEntAct_lCompId != tmp.m_tJEntAct_lCompId) return false; 
			}
            return true;
		}

		/// <summary>
		/// Returns a hash built from some of the integer fields that Equals compares.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				int hash = m_lId;
				hash = hash * 31 + m_lJEntId;
				hash = hash * 31 + m_nLineNum;
				hash = hash * 31 + m_lAcctId;
				return hash;
			}
		}
		#endregion
	}
}
