/*
 * Maps each row of tVenMemo, keyed by the single lVenId column, between an entity object and SQL
 * text plus parameters. VenMemoDHO holds the vendor id, memo text and optional to-do date, and its
 * audit stamp comes through the SimplyDHO base. VenMemoDLO, reached through the lazily created
 * static Instance, gives the table and column names, builds the SELECT, INSERT, UPDATE and WHERE
 * fragments with their parameters, and reads result rows back into a DHO. Column group 0 is the
 * only one handled; any other group number throws ApplicationException after the base call has
 * run. Each UPDATE matches the row only if its stored audit stamp agrees with the previous stamp
 * the DHO carries.
 */
using System;
using System.Data;
using System.Text;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataTypes;

using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Entity for one tVenMemo row; equality compares the vendor id, memo and to-do date after the
    /// base check.
    /// </summary>
    [Serializable()]
    public class VenMemoDHO : SimplyDHO
    {
        /// <summary>
        /// Key value; it stays 0 until set through the constructor, the setter or
        /// FillDHOFromReader.
        /// </summary>
        private int m_venId = 0;
        /// <summary>
        /// Null means no to-do date; FillDHOFromReader stores null here when the column is NULL.
        /// </summary>
        private Nullable< DateTime > m_dateToDo = null;
        /// <summary>
        /// Starts empty rather than null; AppendValueParameter reads Memo.Length, so Memo must be
        /// non-null when it is asked for that property.
        /// </summary>
        private string m_memo = String.Empty;

        /// <summary>
        /// Used by VenMemoDLO.CreateDHO to get an empty object that FillDHOFromReader then fills.
        /// </summary>
        public VenMemoDHO()
        {
        }

        /// <summary>
        /// Sets only the key; Memo stays empty and DateToDo stays null.
        /// </summary>
        public VenMemoDHO( Int32 venId )
        {
            m_venId = venId;
        }

        public Int32 VenId
        {
            [DebuggerStepThrough]
            get
            {
                return m_venId;
            }
            [DebuggerStepThrough]
            set
            {
                m_venId = value;
            }
        }


        public String Memo
        {
            [DebuggerStepThrough]
            get
            {
                return m_memo;
            }
            [DebuggerStepThrough]
            set
            {
                m_memo = value;
            }
        }

        public Nullable< DateTime > DateToDo
        {
            [DebuggerStepThrough]
            get
            {
                return m_dateToDo;
            }
            [DebuggerStepThrough]
            set
            {
                m_dateToDo = value;
            }
        }

        /// <summary>
        /// A new KeyInfo&lt;Int32&gt; is built on every read, so the key always reflects the
        /// current VenId; LookupKeyColumnNames accepts only this key type.
        /// </summary>
        public override KeyInfoBase Key
        {
            get
            {
                return new KeyInfo< Int32 >( VenId );
            }
        }


        /// <summary>
        /// The base check runs first; if it returned true for an object that is not a VenMemoDHO,
        /// the cast below would throw InvalidCastException.
        /// </summary>
        public override bool Equals(object o)
        {
            if (base.Equals( o ) == false)
            {
                return false;
            }

            VenMemoDHO dho = (VenMemoDHO) o;

            // object.Equals boxes both values, so two null DateToDo values compare equal and a
            // null never matches a set date.
            if (!object.Equals( m_venId, dho.m_venId ))
            {
                return false;
            }
            if (!object.Equals( m_memo, dho.m_memo ))
            {
                return false;
            }
            if (!object.Equals( m_dateToDo, dho.m_dateToDo ))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Only the base hash is used; VenId, Memo and DateToDo, which Equals compares, do not feed
        /// into it.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Returns the base clone typed as VenMemoDHO; this override copies no field itself.
        /// </summary>
        public override object Clone()
        {
            VenMemoDHO obj = (VenMemoDHO)base.Clone();

            return obj;
        }

		/// <summary>
		/// Pairs with HasAuditStamp returning true and with the four audit columns named in
		/// RevisionColumnNames.
		/// </summary>
		public override Revision CreateNewRevision()
		{
			return new AuditStampRevision();
		}
    }

    /// <summary>
    /// Describes how VenMemoDHO maps to tVenMemo, and builds the SQL pieces and parameters the
    /// SimplyDLO base puts together.
    /// </summary>
    public class VenMemoDLO : SimplyDLO
    {
        /// <summary>
        /// Filled on the first read of Instance and reused afterwards.
        /// </summary>
        static private VenMemoDLO s_DLO = null;

        /// <summary>
        /// Protected so outside code goes through Instance, while subclasses can still construct.
        /// </summary>
        protected VenMemoDLO ()
        {
        }

        override public bool HasAuditStamp
        {
            get
            {
                return true;
            }
        }

	    override public String TableName
		{
			get
			{
				return "tVenMemo";
			}
		}

		override public String PrimaryKeyColumnNames
		{
			get
			{
				return "lVenId";
			}
		}

		/// <summary>
		/// The same four audit columns, in the same order, appear in the SELECT, INSERT and UPDATE
		/// lists below.
		/// </summary>
		override public String RevisionColumnNames
		{
			get
			{
                return "dtASDate, tmASTime, sASUserId, sASOrgId";
			}
		}

        override public EntityDHO CreateDHO()
        {
            return new VenMemoDHO();
        }

        /// <summary>
        /// Reads only column 0, so the reader's first column must be lVenId, as it is in the group
        /// 0 SELECT list.
        /// </summary>
        override public KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            KeyInfo < Int32 > key = null;
            int currentParam = 0;

            key = new KeyInfo< Int32 >( EntityDLO.GetInt32( reader, currentParam++, 0) );

            return key;
        }


        /// <summary>
        /// Values not listed below fall through and return null instead of throwing, unlike
        /// AppendValueParameter.
        /// </summary>
        override protected string ColumnNameFromEnum(Enum value)
        {
            String columnName = null;

            Sage.Simply.DataTypes.PropertyEnums.VenMemoProperty convertedVal = (Sage.Simply.DataTypes.PropertyEnums.VenMemoProperty)(object)value;

            switch(convertedVal)
            {
			    case VenMemoProperty.VenId:
				    columnName = "lVenId";
				    break;
			    case VenMemoProperty.Memo:
				    columnName = "sMemo";
				    break;
			    case VenMemoProperty.DateToDo:
				    columnName = "dtDateToDo";
				    break;
                case VenMemoProperty.AuditStamp_Date:
                    columnName = "dtASDate";
                    break;
                case VenMemoProperty.AuditStamp_Time:
                    columnName = "tmASTime";
                    break;
                case VenMemoProperty.AuditStamp_UserId:
                    columnName = "sASUserId";
                    break;
                case VenMemoProperty.AuditStamp_OrgId:
                    columnName = "sASOrgId";
                    break;
            }

            return columnName;
        }

        /// <summary>
        /// Builds one parameter holding the DHO's current value for the property named in
        /// sortOrder, and adds it to command under parameterName.
        /// </summary>
        override protected IDbDataParameter AppendValueParameter(IDbCommand command, String parameterName, Sage.DALRONO.RALNONO.Framework.Common.PropertySortOrder sortOrder, EntityDHO dho)
        {
            VenMemoDHO convertedObject = (VenMemoDHO)(object)dho;
            IDbDataParameter parameter = command.CreateParameter();

            Sage.Simply.DataTypes.PropertyEnums.VenMemoProperty convertedVal = (Sage.Simply.DataTypes.PropertyEnums.VenMemoProperty)(object)sortOrder.Property;

            switch(convertedVal)
            {
                case VenMemoProperty.VenId:
                    parameter.Value = convertedObject.VenId;
                    parameter.DbType = DbType.Int32;
                    break;
                case VenMemoProperty.Memo:
                    parameter.Value = convertedObject.Memo;
                    parameter.DbType = DbType.String;
                    // Size is the current length of the text; for example, a memo of "Call Monday"
                    // gives Size 11.
                    parameter.Size = convertedObject.Memo.Length;
                    break;
                case VenMemoProperty.DateToDo:
                    // A null DateToDo boxes to a null reference, not DBNull.Value.
                    parameter.Value = convertedObject.DateToDo;
                    parameter.DbType = DbType.DateTime;
                    break;
                case VenMemoProperty.AuditStamp_Date:
                    parameter.Value = convertedObject.AuditStamp.Date;
                    parameter.DbType = DbType.DateTime;
                    break;
                case VenMemoProperty.AuditStamp_Time:
                    parameter.Value = convertedObject.AuditStamp.Time;
                    parameter.DbType = DbType.DateTime;
                    break;
                case VenMemoProperty.AuditStamp_UserId:
                    parameter.Value = convertedObject.AuditStamp.UserId;
                    parameter.DbType = DbType.String;
                    parameter.Size = convertedObject.AuditStamp.UserId.Length;
                    break;
                case VenMemoProperty.AuditStamp_OrgId:
                    parameter.Value = convertedObject.AuditStamp.OrgId;
                    parameter.DbType = DbType.String;
                    parameter.Size = convertedObject.AuditStamp.OrgId.Length;
                    break;
                // Any property without a case here throws, so every VenMemoProperty value this
                // method receives needs a case above.
                default:
                    throw new InvalidCastException("Unknown property given.");
            }

            // The name is set once after the switch, so every branch shares it.
            parameter.ParameterName = parameterName;
            command.Parameters.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// Only a KeyInfo&lt;Int32&gt; is accepted; any other key type is logged and then throws
        /// ArgumentException.
        /// </summary>
        override protected string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] KeyColumnName = null;
            if (key is KeyInfo<Int32>)
            {
                KeyColumnName = new string[1] { "lVenId" };
            }
            else
            {
                Log.Error(LogCategory.Application, "Bad key type given for VenMemo");
                throw new ArgumentException("Unknown key type", "key");
            }

            return KeyColumnName;
        }

        /// <summary>
        /// The base reads its columns first and advances currentColumn, so the seven reads below
        /// start just after them and must keep the order of SelectFieldsForGroup.
        /// </summary>
        override protected void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

            VenMemoDHO convertedDHO = (VenMemoDHO) (object)baseDHO;

            switch (groupNumber)
            {
                case 0:
                    convertedDHO.VenId = EntityDLO.GetInt32(record, currentColumn++, 0);
                    convertedDHO.Memo = EntityDLO.GetString( record, currentColumn++, String.Empty);
                    convertedDHO.DateToDo = EntityDLO.GetNullableDateTime( record, currentColumn++);
                    convertedDHO.AuditStamp.Date = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    convertedDHO.AuditStamp.Time = EntityDLO.GetNullableDateTime(record, currentColumn++);
                    convertedDHO.AuditStamp.UserId = EntityDLO.GetString(record, currentColumn++, String.Empty);
                    convertedDHO.AuditStamp.OrgId = EntityDLO.GetString(record, currentColumn++, String.Empty);
                    // Set last, after every assignment above has run.
                    convertedDHO.IsUnchanged = true;
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",groupNumber.ToString(), this.GetType().Name) );
            }
        }

        /// <summary>
        /// The base field list comes first; for example, if the base returns "x", the result is "x,
        /// lVenId, sMemo, ...", and if it returns empty, only the seven names remain.
        /// </summary>
        override protected string SelectFieldsForGroup(int groupNumber)
        {
            string sqlFields = base.SelectFieldsForGroup(groupNumber);

            if (!String.IsNullOrEmpty(sqlFields))
            {
                sqlFields += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    sqlFields += "lVenId, sMemo, dtDateToDo, dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",groupNumber.ToString(), this.GetType().Name) );
            }

            return sqlFields;
        }


        /// <summary>
        /// Both builders are extended in step; the seven column names and the seven ? placeholders
        /// must stay in the same order and count.
        /// </summary>
        override protected void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);

            if (columnNames.Length != 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            columnNames.Append("lVenId, sMemo, dtDateToDo, dtASDate, tmASTime, sASUserId, sASOrgId");
            paramStr.Append("?lVenId, ?sMemo, ?dtDateToDo, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
        }

        override protected void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

            VenMemoDHO dho = (VenMemoDHO)(object)baseDHO;

            // Called before any audit value is read, so the parameters below carry whatever stamp
            // PreIncrement leaves.
            dho.AuditStamp.PreIncrement();

            EntityDLO.AddParameter(command, isReusingCmd, "?lVenId", DbType.Int32, dho.VenId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sMemo", DbType.String, dho.Memo);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtDateToDo", DbType.DateTime, dho.DateToDo);
            EntityDLO.AddParameter(command, isReusingCmd,  "?dtASDate", DbType.DateTime,  dho.AuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd,  "?tmASTime", DbType.DateTime,  dho.AuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd,  "?sASUserId", DbType.String,  dho.AuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd,  "?sASOrgId", DbType.String,  dho.AuditStamp.OrgId);
        }

        /// <summary>
        /// The base call runs for every group number, and an unsupported group throws only
        /// afterwards in the switch.
        /// </summary>
        override protected void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            VenMemoDHO dho = (VenMemoDHO) (object)baseDHO;

            // The stamp is advanced only for group 0, the one group that writes audit columns.
            if (groupNumber == 0)
            {
                dho.AuditStamp.PreIncrement();
            }

            switch (groupNumber)
            {
                case 0  :
                    EntityDLO.AddParameter(command, isReusingCmd, "?lVenId", DbType.Int32, dho.VenId);
                    EntityDLO.AddParameter(command, isReusingCmd, "?sMemo", DbType.String, dho.Memo);
                    EntityDLO.AddParameter(command, isReusingCmd, "?dtDateToDo", DbType.DateTime, dho.DateToDo);
                    EntityDLO.AddParameter(command, isReusingCmd,  "?dtASDate", DbType.DateTime, dho.AuditStamp.Date);
                    EntityDLO.AddParameter(command, isReusingCmd,  "?tmASTime", DbType.DateTime, dho.AuditStamp.Time);
                    EntityDLO.AddParameter(command, isReusingCmd,  "?sASUserId", DbType.String, dho.AuditStamp.UserId);
                    EntityDLO.AddParameter(command, isReusingCmd,  "?sASOrgId", DbType.String, dho.AuditStamp.OrgId);
                    break;
                default :
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",groupNumber.ToString(), this.GetType().Name) );
            }
        }

        /// <summary>
        /// The ?Wh parameters use the previous audit stamp, which GetWhereClause compares against
        /// the stamp stored in the row.
        /// </summary>
        override protected void AddUpdateWhereParametersForDHO( int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

            VenMemoDHO dho = (VenMemoDHO)(object)baseDHO;

            EntityDLO.AddParameter(command, isReusingCmd, "?WhlVenId", DbType.Int32, dho.VenId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
        }

        override protected string GetUpdateColumnsForGroup(int groupNumber)
        {
            string updateStatement = base.GetUpdateColumnsForGroup(groupNumber);

            if (!String.IsNullOrEmpty(updateStatement))
            {
                updateStatement += ", ";
            }

            switch (groupNumber)
            {
                case 0:
                    // lVenId is rewritten with its own value as well; the ?lVenId name is the same
                    // one AddUpdateCommandParametersForDHO adds.
                    updateStatement += "lVenId = ?lVenId, sMemo = ?sMemo, dtDateToDo = ?dtDateToDo, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
                    break;
                default:
                    throw new ApplicationException(String.Format("Group {0} is not supported by {1}.",groupNumber.ToString(), this.GetType().Name) );
            }

            return updateStatement;
        }

        override protected string GetWhereClause()
        {
            string whereClause = base.GetWhereClause();
            // The row matches only when lVenId is equal and each audit column is either NULL or
            // agrees with the previous stamp: the date on the same day, the time with
            // TIMESTAMPDIFF in seconds equal to 0, and the user and org ids equal. If another
            // write changed any of these, no row matches.
            string addOnStatement = "lVenId = ?WhlVenId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

            if (String.IsNullOrEmpty(whereClause))
            {
                whereClause = String.Format("{0}", addOnStatement);
            }
            else
            {
                // The base clause is wrapped in parentheses so its own ORs cannot mix with this
                // clause's ANDs.
                whereClause = String.Format("({0}) AND ({1})", whereClause, addOnStatement);
            }

            return whereClause;
        }

        /// <summary>
        /// Created on first access and then returned unchanged on every later call.
        /// </summary>
        static public VenMemoDLO Instance
        {
            get
            {
                if(s_DLO == null)
                {
                    s_DLO = new VenMemoDLO();
                }

                return s_DLO;
            }
        }
    }
}
