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
	/// Transient data holding object for domain JourEntryBalForwardRptData
	/// </summary>
	public class JourEntryBalForwardRptDataDHO : TransientDHO
	{
		#region Fields
        /// <summary>
        /// Amount in the company's home currency, read as the first column of the summed result
        /// row. The consolidated query renames its SumOfAmount column to dAmt to match this
        /// property.
        /// </summary>
        private double m_dAmt = 0;
        /// <summary>
        /// Foreign amount, read from the second result column. The consolidated query likewise
        /// renames SumOfForAmt to dAmtFor.
        /// </summary>
        private double m_dAmtFor = 0;
		#endregion
		#region Public Properties
        /// <summary>
		/// Gets / sets the value of the dAmt piece of data - JEntAct.dAmount 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryBalForwardRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.dAmt)]
		public double dAmt
		{
			get
			{
				return m_dAmt;
			}
			set
			{
				m_dAmt = value;
			}
		}

        /// <summary>
		/// Gets / sets the value of the dAmtFor piece of data - JEntAct.dAmountFor 
		/// </summary>
		[EntityDataColumnAttribute(EntityDataColumnAttribute.DataColumns.AS)]
		[ResourceTypeKey((int)ResourceTypes.EntityPropertyInfo, (int)ResourceTypeSubsections.EntityPropertyInfo.RulePropertyTable,
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.JourEntryBalForwardRptData, 
			(int)ResourceTypeSubsectionKeys.EntityPropertyInfo.dAmtFor)]
		public double dAmtFor
		{
			get
			{
				return m_dAmtFor;
			}
			set
			{
				m_dAmtFor = value;
			}
		}
        #endregion

        #region Equals and HashCode Overrides
        /// <summary>
        /// Two rows are equal only when both sums match exactly as doubles. NaN never matches, even
        /// itself.
        /// </summary>
        public override bool Equals(object o)
		{
			if (o == null)    	
				return false;
			if (this == o) 
				return true;
			if (this.GetType() != o.GetType()) 	
				return false;
			else 
			{
				JourEntryBalForwardRptDataDHO tmp = (JourEntryBalForwardRptDataDHO)o;
			    if (m_dAmt != tmp.m_dAmt) return false; 
			    if (m_dAmtFor != tmp.m_dAmtFor) return false; 
			}
            return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion
	}
}
