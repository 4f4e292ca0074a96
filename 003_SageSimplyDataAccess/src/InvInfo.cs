using System;
using System.Resources;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.Common;
using System.Data;
using System.Text;

namespace Sage.Simply.DataAccess
{
	#region DHO
    /// <summary>
    /// This provides the <see cref="DataHolderObject"/> that is used by the <see cref="InvInfoDLO"/>.
    /// </summary>
	[Serializable]
    public class InvInfoDHO : SimplyDHO
    {
	#region Private Member Variables

		private int m_inventId;
		private string m_bmpLocal = string.Empty;
		private string m_longDesc = string.Empty;
		private string m_thumb = string.Empty;
		private string m_longDescF = string.Empty;

	#endregion

	#region Constructors

		/// <summary>
		/// Create an initialized instance of the <see cref="InvInfoDHO"/>.
		/// </summary>
		public InvInfoDHO()
		{}

		/// <summary>
		/// Create an initialized instance of the <see cref="InvInfoDHO"/> and call the base constructor.
		/// </summary>
		public InvInfoDHO(int inventId) 
		{
			m_inventId = inventId;
		}

	#endregion // Constructors

	#region Public Properties

			/// <summary>
			/// This provides accessor methods for the .NET framework.
			/// </summary>
		public int InventId
		{
			get{ return m_inventId; }
			set{ m_inventId = value; }
		}
		/// <summary>
		/// This provides accessor methods for the .NET framework.
		/// </summary>
		public string BmpLocal
		{
			get{ return m_bmpLocal; }
			set{ m_bmpLocal = value; }
		}
		/// <summary>
		/// This provides accessor methods for the .NET framework.
		/// </summary>
		public string LongDesc
		{
			get{ return m_longDesc; }
			set{ m_longDesc = value; }
		}
		/// <summary>
		/// This provides accessor methods for the .NET framework.
		/// </summary>
		public string Thumb
		{
			get{ return m_thumb; }
			set{ m_thumb = value; }
		}
		/// <summary>
		/// This provides accessor methods for the .NET framework.
		/// </summary>
		public string LongDescF
		{
			get{ return m_longDescF; }
			set{ m_longDescF = value; }
		}


	#endregion

		public override KeyInfoBase Key
		{
			get
			{
				// The key is built from InventId alone, matching the single primary key column of
				// the table.
				return new KeyInfo<int>(this.InventId);
			}
		}
    #region DataAccessOverrides
        #region Equals
        /// <summary>
        /// This function overrides the equals operator.
        /// </summary>
        /// <param name="o">The item to compare to for equality.</param>
        /// <returns>True if the objects are equal, otherwise false.</returns>
        /// <exception cref="ArgumentException">This is thrown if the object is not null, but cannot be cast to this type of object.</exception>
        public override bool Equals(object o)
        {
            // The base comparison runs first; the cast below assumes it returned false for objects
            // that are not InvInfoDHO.
            if(!base.Equals(o))
            {
                return false;
            }
			InvInfoDHO obj = (InvInfoDHO)o;
            if(!object.Equals(m_inventId,obj.m_inventId) ||
				 !object.Equals(m_bmpLocal,obj.m_bmpLocal) ||
				 !object.Equals(m_longDesc,obj.m_longDesc) ||
				 !object.Equals(m_thumb,obj.m_thumb) ||
				 !object.Equals(m_longDescF,obj.m_longDescF))
            {
                return false;
            }
            return true;
        } 
        #endregion


        #region GetHashCode
        /// <summary>
        /// This function returns the default hash code.
        /// </summary>
        /// <returns>The default hash code result.</returns>
        public override int GetHashCode()
        {
            // Uses the base hash code, which takes none of this class's fields into account.
            return base.GetHashCode();
        } 
        #endregion

        #region Clone
        /// <summary>
        /// This method creates an clone of this instance.
        /// </summary>
        /// <returns>A clone of this object instance.</returns>
        public override Object Clone()
        {
			InvInfoDHO clone = (InvInfoDHO) base.Clone();
			return clone;
        }  
        #endregion
		#region CreateNewRevision
		/// <summary>
		/// Create a new <see cref="Sage.DALRONO.ACS.Framework.Common.Revision"/> of type <see cref="AuditStampRevision"/>.
		/// </summary>
		/// <returns>The new <see cref="Sage.DALRONO.ACS.Framework.Common.Revision"/> instance.</returns>
		public override Sage.DALRONO.RALNONO.Framework.Common.Revision CreateNewRevision()
		{
			// The audit stamp revision supplies the date, time, user and organisation values used
			// to detect conflicting edits.
			return new AuditStampRevision();
		}
		#endregion
    #endregion

	}

	#endregion

	#region DLO
	/// <summary>
    /// This class defines the <see cref="DataLayerObject"/> for the <see cref="InvInfoDHO"/>.
    /// </summary>
    public class InvInfoDLO : SimplyDLO
	{
	#region Private Member Variables
		private static InvInfoDLO s_DLO = null;
	#endregion
	
	#region Constructors
	    /// <summary>
		/// Create the underlying <see cref="DataLayerObject"/> overriding generic types.
		/// </summary>
        protected InvInfoDLO()
			: base()
		{
		}
	#endregion

	#region Public Properties
		/// <summary>
		/// Turning this on makes the framework keep the four audit stamp columns and use them in
		/// the conflict check of GetWhereClause.
		/// </summary>
		public override bool HasAuditStamp
		{
			get
			{
				return true;
			}
		}


		/// <summary>
		/// This overrides the base class to return the table name for this DLO.
		/// </summary>
		public override string TableName
		{
			get { return "tInvInfo"; }
		} 
				/// <summary>
		/// This overrides the base class to return the list of primary key column names for this DLO.
		/// </summary>
		public override string PrimaryKeyColumnNames
		{
			get { return "lInventId"; }
		} 
		/// <summary>
		/// This override returns the list of columns that are to be used as a <see cref="Sage.DALRONO.ACS.Framework.Common.Revision"/>.
		/// </summary>
		public override string RevisionColumnNames
		{
			// These columns make up the revision checked for conflicting edits, and must match the
			// audit stamp columns in the select, insert and update lists.
			get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
		}
	#endregion

		/// <summary>
		/// This override creates the <see cref="InvInfoDHO"/> instance for use by the <see cref="DataLayerObject"/>.
		/// </summary>
		/// <returns></returns>
		public override EntityDHO CreateDHO()
		{
			return new InvInfoDHO();
		}

		/// <summary>
		/// Create the key info from the reader.
		/// </summary>
		/// <param name="reader">The reader to create the key from.</param>
		/// <returns>The key.</returns>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			int index = 0;
			// Column 0 of the reader is taken as the key, so the key column must be selected
			// first.
			index = EntityDLO.GetInt32(reader, 0, 0);
			return new KeyInfo<int>(index);
		}

	#region Virtual Overrides

		/// <summary>
		/// Convert the given enum value to a column name.
		/// </summary>
		/// <param name="value">The enum value given.</param>
		/// <returns>The column name as a string.</returns>
		/// <exception cref="InvalidCastException">This is thrown if the enum given is of a different derived type, or is not a derived type of Enum.</exception>
		protected override string ColumnNameFromEnum(Enum value)
		{
			string result = null;
			InvInfoProperty enumVal = (InvInfoProperty)value;
			switch (enumVal)
			{
				case InvInfoProperty.InventId:
					result = "lInventId";
					break;
				case InvInfoProperty.BmpLocal:
					result = "sBmpLocal";
					break;
				case InvInfoProperty.LongDesc:
					result = "sLongDesc";
					break;
				case InvInfoProperty.Thumb:
					result = "sThumb";
					break;
				case InvInfoProperty.LongDescF:
					result = "sLongDescF";
					break;
				case InvInfoProperty.AuditStamp_Date:
					result = "dtASDate";
					break;
				case InvInfoProperty.AuditStamp_Time:
					result = "tmASTime";
					break;
				case InvInfoProperty.AuditStamp_UserId:
					result = "sASUserId";
					break;
				case InvInfoProperty.AuditStamp_OrgId:
					result = "sASOrgId";
					break;
				// Unmapped enum values give null instead of throwing, so callers must check for a
				// null column name.
				default:
					break;
			}
			return result;
		} // End ColumnNameFromEnum(value)
		/// <summary>
		/// This override adds the value of the given property as a parameter to the command.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			InvInfoDHO myDHO = (InvInfoDHO)dho;
			IDbDataParameter param = command.CreateParameter();
			InvInfoProperty value = (InvInfoProperty)sortOrder.Property;
			switch (value)
			{
				case InvInfoProperty.InventId:
				{
					param.Value = myDHO.InventId;
					param.DbType = DbType.Int32;
					break;
				}
				case InvInfoProperty.BmpLocal:
				{
					param.Value = myDHO.BmpLocal;
					param.DbType = DbType.String;
					// The size is the current text length, so an empty string gives size 0; a null
					// value here would throw.
					param.Size = myDHO.BmpLocal.Length;
					break;
				}
				case InvInfoProperty.LongDesc:
				{
					param.Value = myDHO.LongDesc;
					param.DbType = DbType.String;
					param.Size = myDHO.LongDesc.Length;
					break;
				}
				case InvInfoProperty.Thumb:
				{
					param.Value = myDHO.Thumb;
					param.DbType = DbType.String;
					param.Size = myDHO.Thumb.Length;
					break;
				}
				case InvInfoProperty.LongDescF:
				{
					param.Value = myDHO.LongDescF;
					param.DbType = DbType.String;
					param.Size = myDHO.LongDescF.Length;
					break;
				}
				case InvInfoProperty.AuditStamp_Date:
				{
					param.Value = myDHO.AuditStamp.Date;
					param.DbType = DbType.DateTime;
					break;
				}
				case InvInfoProperty.AuditStamp_Time:
				{
					param.Value = myDHO.AuditStamp.Time;
					param.DbType = DbType.DateTime;
					break;
				}
				case InvInfoProperty.AuditStamp_UserId:
				{
					param.Value = myDHO.AuditStamp.UserId;
					param.DbType = DbType.String;
					param.Size = myDHO.AuditStamp.UserId.Length;
					break;
				}
				case InvInfoProperty.AuditStamp_OrgId:
				{
					param.Value = myDHO.AuditStamp.OrgId;
					param.DbType = DbType.String;
					param.Size = myDHO.AuditStamp.OrgId.Length;
					break;
				}
				default:
					// Properties with no column mapping, including any added later to the enum,
					// are rejected rather than sent with no value.
					throw new InvalidCastException("Unknown property given.");
			}

			param.ParameterName = parameterName;
			command.Parameters.Add(param);
			return param;
		}
		/// <summary>
		/// This overrides the base class to return the column names used to lookup an object.
		/// </summary>
		/// <returns>The value to us in a where clause for the "Key".</returns>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] names = null;
			// Only integer keys are accepted; any other key type is logged and rejected.
			if (key is KeyInfo<int>)
			{
				names = new string[] {"lInventId"};
			}
			else
			{
				Log.Error(LogCategory.Development, "Bad key type given for InvInfo");
				throw new ArgumentException("Unknown key type","key");
			}
			return names;
		}
		/// <summary>
		/// This method is used for overrides to fill a DHO with data from a <see cref="IDataRecord"/>.
		/// </summary>
		/// <param name="groupNumber">The group number to determine which values to set.</param>
		/// <param name="record">The <see cref="IDataRecord"/> containing the values to set.</param>
		/// <param name="baseDHO">The <see cref="EntityDHO"/> object to modify.</param>
		/// <param name="currentColumn">A reference to an integer to use as a starting point to read from the <see cref="IDataRecord"/>.</param>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base class reads its own columns first and moves currentColumn past them, so
			// this group starts where the base class stopped.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			InvInfoDHO dho = (InvInfoDHO)baseDHO;
			switch (groupNumber)
			{
				case 0:
					// Columns are read by position in the order listed in SelectFieldsForGroup for
					// group 0; reordering either list without the other puts values in the wrong
					// fields.
					dho.InventId = EntityDLO.GetInt32(record, currentColumn++, 0);
					dho.BmpLocal = EntityDLO.GetString(record, currentColumn++, string.Empty);
					dho.LongDesc = EntityDLO.GetString(record, currentColumn++, string.Empty);
					dho.Thumb = EntityDLO.GetString(record, currentColumn++, string.Empty);
					dho.LongDescF = EntityDLO.GetString(record, currentColumn++, string.Empty);
					dho.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
					dho.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
					dho.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++, string.Empty);
					dho.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++, string.Empty);
				    // A freshly loaded object is marked unchanged so that filling its fields does
				    // not count as an edit.
				    dho.IsUnchanged = true;
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",groupNumber.ToString(),this.GetType().Name));
			}
		}
		/// <summary>
		/// This method is respossible for returning the SQL for the given group.
		/// </summary>
		/// <param name="groupNumber">The group to base the Prepare on.</param>
		/// <returns>The list of columns to use in this group, null if none is used.</returns>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			// Base columns come first, joined with a comma only when there are any, so the field
			// list never starts with a stray comma.
			string bits =base.SelectFieldsForGroup(groupNumber);
			if (null != bits && 0 != bits.Length)
			{
				bits += ", ";
			}
			switch (groupNumber)
			{
				case 0:
					// Must stay in the same order as the reads in FillDHOFromReader.
					bits += "lInventId, sBmpLocal, sLongDesc, sThumb, sLongDescF, dtASDate, tmASTime, sASUserId, sASOrgId";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",groupNumber.ToString(),this.GetType().Name));
			}
			return bits;
		}
		/// <summary>
		/// During an insert, the <see cref="EntityDLO"/> will call for the columns besides the primary key to set and their relavent parameter names.
		/// </summary>
		/// <param name="columnNames">The columns to use in the SQL.</param>
		/// <param name="paramStr">The parameters to use in the SQL.</param>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			base.GetInsertColumns(columnNames, paramStr);
			// The separator is only added when the base class wrote columns, keeping both lists
			// well formed when it adds none.
			if(0 != columnNames.Length)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
			// Column and parameter lists must match one for one in order and number.
			columnNames.Append("lInventId, sBmpLocal, sLongDesc, sThumb, sLongDescF, dtASDate, tmASTime, sASUserId, sASOrgId");
			paramStr.Append("?lInventId, ?sBmpLocal, ?sLongDesc, ?sThumb, ?sLongDescF, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
		}
		/// <summary>
		/// This method should be used to add the parameter values for the insert command.
		/// </summary>
		/// <param name="baseDHO">The <see cref="EntityDHO"/> with data to use.</param>
		/// <param name="command">The command object to add the parameters to.</param>
		/// <param name="dbOperation">The context of the current operation.  This is passed incase the method needs to help manage the database connection.</param>
		/// <param name="isReusingCmd">This flag is used to determine if the caller is reusing a single command, or it it is being created explicitly by the method.</param>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
			InvInfoDHO dho = (InvInfoDHO)baseDHO;
			// PreIncrement must run before the stamp parameters are added so the inserted row
			// carries the new stamp.
			dho.AuditStamp.PreIncrement();
			EntityDLO.AddParameter(command, isReusingCmd, "?lInventId", DbType.Int32, dho.InventId);
			EntityDLO.AddParameter(command, isReusingCmd, "?sBmpLocal", DbType.String, dho.BmpLocal);
			EntityDLO.AddParameter(command, isReusingCmd, "?sLongDesc", DbType.String, dho.LongDesc);
			EntityDLO.AddParameter(command, isReusingCmd, "?sThumb", DbType.String, dho.Thumb);
			EntityDLO.AddParameter(command, isReusingCmd, "?sLongDescF", DbType.String, dho.LongDescF);
			EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
			EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
			EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
			EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
		}
		/// <summary>
		/// This method should be used to add the parameter values for the update, but not the where clause.
		/// </summary>
		/// <param name="groupNumber">The groupnumber for the update parameters to add.</param>
		/// <param name="baseDHO">The <see cref="EntityDHO"/> with data to use.</param>
		/// <param name="command">The command object to add the parameters to.</param>
		/// <param name="dbOperation">The context of the current operation.  This is passed incase the method needs to help manage the database connection.</param>
		/// <param name="isReusingCmd">This flag is used to determine if the caller is reusing a single command, or it it is being created explicitly by the method.</param>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			InvInfoDHO dho = (InvInfoDHO)baseDHO;
			if (groupNumber == 0)
			{
				// The stamp is advanced before the parameters below read it, so the new date, time
				// and user are written; moving this after them would write the old stamp back.
				dho.AuditStamp.PreIncrement();
			}
			switch (groupNumber)
			{
				case 0:
				{
					EntityDLO.AddParameter(command, isReusingCmd, "?lInventId", DbType.Int32, dho.InventId);
					EntityDLO.AddParameter(command, isReusingCmd, "?sBmpLocal", DbType.String, dho.BmpLocal);
					EntityDLO.AddParameter(command, isReusingCmd, "?sLongDesc", DbType.String, dho.LongDesc);
					EntityDLO.AddParameter(command, isReusingCmd, "?sThumb", DbType.String, dho.Thumb);
					EntityDLO.AddParameter(command, isReusingCmd, "?sLongDescF", DbType.String, dho.LongDescF);
					EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
					EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
					EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, dho.AuditStamp.UserId);
					EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
					break;
				}
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",groupNumber.ToString(),this.GetType().Name));
			}
		}
		/// <summary>
		/// This method should be used to add the parameter values for the where clause in the update.
		/// </summary>
		/// <param name="groupNumber">The groupnumber for the update parameters to add.</param>
		/// <param name="baseDHO">The <see cref="EntityDHO"/> with data to use.</param>
		/// <param name="command">The command object to add the parameters to.</param>
		/// <param name="dbOperation">The context of the current operation.  This is passed incase the method needs to help manage the database connection.</param>
		/// <param name="isReusingCmd">This flag is used to determine if the caller is reusing a single command, or it it is being created explicitly by the method.</param>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
		    base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			InvInfoDHO dho = (InvInfoDHO)baseDHO;
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlInventId", DbType.Int32, dho.InventId);
			// These are the stamp values read from the row before PreIncrement, so the where
			// clause finds the row as it was loaded rather than as it is about to be written.
			EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);

		}
		/// <summary>
		/// This returns the group's columns for updating.
		/// </summary>
		/// <param name="groupNumber">The groupnumber for the update parameters to add.</param>
		/// <returns>The string with columns and parameter names for the update.</returns>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			// As with the select list, the base class part is joined with a comma only when it is
			// not empty.
			string bits =base.GetUpdateColumnsForGroup(groupNumber);
			if (null != bits && 0 != bits.Length)
			{
				bits += ", ";
			}

			switch (groupNumber)
			{
				case 0:
					bits += "lInventId = ?lInventId, sBmpLocal = ?sBmpLocal, sLongDesc = ?sLongDesc, sThumb = ?sThumb, sLongDescF = ?sLongDescF, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
					break;
				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",groupNumber.ToString(),this.GetType().Name));
			}
			return bits;
		}
		/// <summary>
		/// This returns the where clause for updating.
		/// </summary>
		/// <returns>The string with columns and parameter names for the where clause.</returns>
		protected override string GetWhereClause()
		{
			string query = base.GetWhereClause();
			// The audit stamp columns must still match the values read with the row, so an update
			// fails to match when another user saved first; a NULL stamp column always matches,
			// and date is compared to the day and time to the second, so stored precision does not
			// cause false conflicts.
			string bits = "lInventId = ?WhlInventId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
			if(null != query && 0 != query.Length)
			{
				// Both clauses are wrapped in parentheses so an OR in either one cannot bind
				// across the AND.
				query = string.Format("({0}) AND ({1})",query,bits);
			}
			else
			{
				query = bits;
			}
			return query;
		}
	#endregion

		public static InvInfoDLO Instance
		{
			get
			{
				// Created on first use with no locking, so two threads arriving at once could each
				// build an instance.
				if (InvInfoDLO.s_DLO == null)
				{
					InvInfoDLO.s_DLO = new InvInfoDLO();
				}
				return InvInfoDLO.s_DLO;
			}
		}
	}
	#endregion
}
