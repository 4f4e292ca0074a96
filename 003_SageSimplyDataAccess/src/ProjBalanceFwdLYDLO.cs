/*
 * Maps the ProjBalanceFwdLY entity onto table tPjBFwdL for the SimplyDLO framework, which calls
 * these overrides to build SELECT, INSERT and UPDATE text and to move values between
 * ProjBalanceFwdLYDHO objects and data records. Every group-based override handles only group 0
 * and throws for any other group. Column lists, '?' placeholders and reader ordinals are written
 * out separately in several methods, so the eight columns must keep the same order and names in
 * all of them. Updates bind SET values from the audit stamp after PreIncrement and WHERE values
 * from its previous stamp. Callers get the single shared object through Instance.
 */
using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;


namespace Sage.Simply.DataAccess 
{
   /// <summary>
   /// This class encapsulates all database logic for accessing the ProjBalanceFwdLY
   /// entity.  This class is a singleton object that is stateless and reusable.
   /// This class extends SimplyDLO.
   /// </summary>
   public class ProjBalanceFwdLYDLO : SimplyDLO
   {
      #region Member Variables

      // Singleton implementation of this class
      static ProjBalanceFwdLYDLO s_DLO = null;
      #endregion Member Variables

      #region Constructors

      /// <summary>
      /// The constructor is protected.  Use the <c>Instance</c> property to get
      /// an instance of this class.
      /// </summary>
      protected ProjBalanceFwdLYDLO()
      {
      }
      #endregion Constructors

      #region DLO Overrides

      /// <summary>
      /// Returning true declares that rows carry the audit-stamp columns named in
      /// RevisionColumnNames.
      /// </summary>
      public override bool HasAuditStamp
      {	
         get { return true; }
      }
      public override string TableName
      {
         get { return "tPjBFwdL"; }
      }
      /// <summary>
      /// The key order is account, department, project, the same order GetKeyFromReader reads and
      /// LookupKeyColumnNames returns.
      /// </summary>
      public override string PrimaryKeyColumnNames
      {
         get { return "lAcctId, lDeptId, lPrjId"; }
      }
      public override string RevisionColumnNames
      {
         get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
      }

      public override EntityDHO CreateDHO()
      {
         return new ProjBalanceFwdLYDHO();
      }

      /// <summary>
      /// Builds the key from ordinals 0, 1 and 2 as account, department and project ids, so the
      /// record must start with those three columns in that order.
      /// </summary>
      public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
      {
         int AcctId = GetInt32(reader, 0, 0);
         int DeptId = GetInt32(reader, 1, 0);
         int PrjId = GetInt32(reader, 2, 0);

         KeyInfoWrapper.PjBFwdLKey keyWrapper = new KeyInfoWrapper.PjBFwdLKey(AcctId, DeptId, PrjId);

         return new KeyInfo<KeyInfoWrapper.PjBFwdLKey>(keyWrapper);
      }
    
      /// <summary>
      /// Translates a ProjBalanceFwdLYProperty value into its column name; any value without a case
      /// reaches the empty default and the method returns null.
      /// </summary>
      protected override string ColumnNameFromEnum(Enum value)
      {
         string columnName = null;

         ProjBalanceFwdLYProperty property = (ProjBalanceFwdLYProperty)value;

         switch (property)
         {
         case ProjBalanceFwdLYProperty.AcctId:
            columnName = "lAcctId";
            break;
         case ProjBalanceFwdLYProperty.DeptId:
            columnName = "lDeptId";
            break;
         case ProjBalanceFwdLYProperty.PrjId:
            columnName = "lPrjId";
            break;
         case ProjBalanceFwdLYProperty.Balance:
            columnName = "dBalAmt";
            break;
         case ProjBalanceFwdLYProperty.AuditStamp_Date:
            columnName = "dtASDate";
            break;
         case ProjBalanceFwdLYProperty.AuditStamp_Time:
            columnName = "tmASTime";
            break;
         case ProjBalanceFwdLYProperty.AuditStamp_UserId:
            columnName = "sASUserId";
            break;
         case ProjBalanceFwdLYProperty.AuditStamp_OrgId:
            columnName = "sASOrgId";
            break;
         default:
            break;
         }

         return columnName;
      }

      /// <summary>
      /// Creates one parameter holding the DHO's value for the property in sortOrder, typed to
      /// match that column, names it parameterName, adds it to the command and also returns it.
      /// </summary>
      protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder,
         EntityDHO dho)
      {
         ProjBalanceFwdLYDHO projBalanceFwdL = (ProjBalanceFwdLYDHO)dho;
         IDbDataParameter valueParameter = command.CreateParameter();

         ProjBalanceFwdLYProperty property = (ProjBalanceFwdLYProperty)sortOrder.Property;

         switch (property)
         {
         case ProjBalanceFwdLYProperty.AcctId:
            valueParameter.Value = projBalanceFwdL.AcctId;
            valueParameter.DbType = DbType.Int32;
            break;
         case ProjBalanceFwdLYProperty.DeptId:
            valueParameter.Value = projBalanceFwdL.DeptId;
            valueParameter.DbType = DbType.Int32;
            break;
         case ProjBalanceFwdLYProperty.PrjId:
            valueParameter.Value = projBalanceFwdL.PrjId;
            valueParameter.DbType = DbType.Int32;
            break;
         case ProjBalanceFwdLYProperty.Balance:
            valueParameter.Value = projBalanceFwdL.Balance;
            valueParameter.DbType = DbType.Double;
            break;
         case ProjBalanceFwdLYProperty.AuditStamp_Date:
            valueParameter.Value = projBalanceFwdL.AuditStamp.Date;
            valueParameter.DbType = DbType.DateTime;
            break;
         case ProjBalanceFwdLYProperty.AuditStamp_Time:
            valueParameter.Value = projBalanceFwdL.AuditStamp.Time;
            valueParameter.DbType = DbType.DateTime;
            break;
         case ProjBalanceFwdLYProperty.AuditStamp_UserId:
            valueParameter.Value = projBalanceFwdL.AuditStamp.UserId;
            valueParameter.DbType = DbType.String;
            // The size follows the current string's length, e.g. a user id of "ADMIN" gives Size
            // 5.
            valueParameter.Size = projBalanceFwdL.AuditStamp.UserId.Length;
            break;
         case ProjBalanceFwdLYProperty.AuditStamp_OrgId:
            valueParameter.Value = projBalanceFwdL.AuditStamp.OrgId;
            valueParameter.DbType = DbType.String;
            valueParameter.Size = projBalanceFwdL.AuditStamp.OrgId.Length;
            break;
         default:
            // An unlisted property throws here, before the parameter is named or added to the
            // command.
            throw new InvalidCastException("Unknown property given.");
         }

         valueParameter.ParameterName = parameterName;
         command.Parameters.Add(valueParameter);

         return valueParameter;
      }

      /// <summary>
      /// Only the three-part PjBFwdLKey wrapper is accepted, and its column names come back in
      /// primary-key order.
      /// </summary>
      protected override string[] LookupKeyColumnNames(KeyInfoBase key)
      {
         string[] names = null;

         if (key is KeyInfo<KeyInfoWrapper.PjBFwdLKey>)
         {
            names = new string[] { "lAcctId", "lDeptId", "lPrjId" };
         }
         else
         {
            // Any other key type is logged to the data-access category and then rejected with
            // ArgumentException.
            Log.Error(LogCategory.DataAccess, "Bad key type given for ProjBalanceFwdLY");
            throw new ArgumentException("Unknown key type", "key");
         }

         return names;
      }

      protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
      {
         // Load attributes of the EntityDLO base class first
         base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

         // After the base call, currentColumn points just past the base's columns, and each read
         // below advances it by one.
         ProjBalanceFwdLYDHO projBalanceFwdL = (ProjBalanceFwdLYDHO)baseDHO;

         switch (groupNumber)
         {
            // Reads the eight columns in the order SelectFieldsForGroup lists them; the audit date
            // and time use GetNullableDateTime, so they may come back null.
            case 0:
               projBalanceFwdL.AcctId = GetInt32(record, currentColumn++, 0);
               projBalanceFwdL.DeptId = GetInt32(record, currentColumn++, 0);
               projBalanceFwdL.PrjId = GetInt32(record, currentColumn++, 0);
               projBalanceFwdL.Balance = GetDouble(record, currentColumn++, 0);
               projBalanceFwdL.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
               projBalanceFwdL.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
               projBalanceFwdL.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
               projBalanceFwdL.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);
               // Set after every field is assigned, so the object is flagged unchanged in the
               // state it was loaded in.
               projBalanceFwdL.IsUnchanged = true;
               break;
            default:
               throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
         }
      }

 
      /// <summary>
      /// Returns the base's select list followed by this table's columns; the ", " separator is
      /// added only when the base returned text, e.g. base "x" gives "x, lAcctId, ..." and an empty
      /// base gives "lAcctId, ...".
      /// </summary>
      protected override string SelectFieldsForGroup(int groupNumber)
      {
         string fields = base.SelectFieldsForGroup(groupNumber);
         if (fields != null && fields.Length > 0)
         {
            fields += ", ";
         }
         switch (groupNumber)
         {
         case 0:
            fields += "lAcctId, lDeptId, lPrjId, dBalAmt, dtASDate, tmASTime, sASUserId, sASOrgId";
            break;
         default:
            throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
         }
         return fields;
      }


      /// <summary>
      /// Appends the column list and the matching placeholder list; both builders get the separator
      /// together, and the placeholder names must match those bound in
      /// AddInsertCommandParametersForDHO.
      /// </summary>
      protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
      {
         base.GetInsertColumns(columnNames, paramStr);
         if (columnNames.Length != 0)
         {
            columnNames.Append(", ");
            paramStr.Append(", ");
         }
         columnNames.Append("lAcctId, lDeptId, lPrjId, dBalAmt, dtASDate, tmASTime, sASUserId, sASOrgId");
         paramStr.Append("?lAcctId, ?lDeptId, ?lPrjId, ?dBalAmt, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
      }

      protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command,
         DbOperationContext dbOperation, bool isReusingCmd)
      {
         base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
         ProjBalanceFwdLYDHO projBalanceFwdL = (ProjBalanceFwdLYDHO)baseDHO;

         // PreIncrement runs before the audit values are read, so the inserted row gets the stamp
         // as it stands after that call.
         projBalanceFwdL.AuditStamp.PreIncrement();

         EntityDLO.AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, projBalanceFwdL.AcctId);
         EntityDLO.AddParameter(command, isReusingCmd, "?lDeptId", DbType.Int32, projBalanceFwdL.DeptId);
         EntityDLO.AddParameter(command, isReusingCmd, "?lPrjId", DbType.Int32, projBalanceFwdL.PrjId);
         EntityDLO.AddParameter(command, isReusingCmd, "?dBalAmt", DbType.Double, projBalanceFwdL.Balance);
         EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, projBalanceFwdL.AuditStamp.Date);
         EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, projBalanceFwdL.AuditStamp.Time);
         EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, projBalanceFwdL.AuditStamp.UserId);
         EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, projBalanceFwdL.AuditStamp.OrgId);
      }

      protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
         DbOperationContext dbOperation, bool isReusingCmd)
      {
         base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
         ProjBalanceFwdLYDHO projBalanceFwdL = (ProjBalanceFwdLYDHO)baseDHO;

         // Only group 0 passes through PreIncrement; for any other group the switch below throws,
         // after the base call has already run.
         if (groupNumber == 0)
         {
            projBalanceFwdL.AuditStamp.PreIncrement();
         }

         switch (groupNumber)
         {
         case 0:
            // The SET values include the three key columns as well, all taken from the DHO's
            // current values.
            EntityDLO.AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, projBalanceFwdL.AcctId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lDeptId", DbType.Int32, projBalanceFwdL.DeptId);
            EntityDLO.AddParameter(command, isReusingCmd, "?lPrjId", DbType.Int32, projBalanceFwdL.PrjId);
            EntityDLO.AddParameter(command, isReusingCmd, "?dBalAmt", DbType.Double, projBalanceFwdL.Balance);
            EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, projBalanceFwdL.AuditStamp.Date);
            EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, projBalanceFwdL.AuditStamp.Time);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, projBalanceFwdL.AuditStamp.UserId);
            EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, projBalanceFwdL.AuditStamp.OrgId);
            break;
         default:
            throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
         }
      }

      /// <summary>
      /// Binds the ?Wh placeholders used in GetWhereClause: the key from the DHO's current ids and
      /// the audit values from AuditStamp.PrevAuditStamp rather than from the stamp used for the
      /// SET list. No group check is made here.
      /// </summary>
      protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
         DbOperationContext dbOperation, bool isReusingCmd)
      {
         base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
         ProjBalanceFwdLYDHO projBalanceFwdL = (ProjBalanceFwdLYDHO)baseDHO;

         EntityDLO.AddParameter(command, isReusingCmd, "?WhlAcctId", DbType.Int32, projBalanceFwdL.AcctId);
         EntityDLO.AddParameter(command, isReusingCmd, "?WhlDeptId", DbType.Int32, projBalanceFwdL.DeptId);
         EntityDLO.AddParameter(command, isReusingCmd, "?WhlPrjId", DbType.Int32, projBalanceFwdL.PrjId);
         EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, projBalanceFwdL.AuditStamp.PrevAuditStamp.Date);
         EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, projBalanceFwdL.AuditStamp.PrevAuditStamp.Time);
         EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, projBalanceFwdL.AuditStamp.PrevAuditStamp.UserId);
         EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, projBalanceFwdL.AuditStamp.PrevAuditStamp.OrgId);
      }
  
      /// <summary>
      /// Builds the SET list for group 0, each column assigned from its same-named placeholder,
      /// after the base's list and a ", " when the base returned any text.
      /// </summary>
      protected override string GetUpdateColumnsForGroup(int groupNumber)
      {
         string columns = base.GetUpdateColumnsForGroup(groupNumber);
         if (columns != null && columns.Length > 0)
         {
            columns += ", ";
         }
         switch (groupNumber)
         {
         case 0:
            columns += "lAcctId = ?lAcctId, lDeptId = ?lDeptId, lPrjId = ?lPrjId, dBalAmt = ?dBalAmt, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
            break;
         default:
            throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
         }
         return columns;
      }
         
      protected override string GetWhereClause()
      {
         string where = null;

         where = base.GetWhereClause();
         // Matches the row by its three ids, then requires each stored audit column to be NULL or
         // to agree with the previous stamp: date less than one whole day apart, time less than
         // one whole second apart, user and org ids equal. If the stored stamp was changed by
         // another write, no row matches.
         string apostropheKey = "lAcctId = ?WhlAcctId AND lDeptId = ?WhlDeptId AND lPrjId = ?WhlPrjId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";

         // A base clause, when present, is kept and both parts are parenthesized, e.g. base "x =
         // 1" gives "(x = 1) AND (lAcctId = ...)".
         if (where == null || where.Length == 0)
         {
            where = apostropheKey;
         }
         else
         {
            where = String.Format("({0}) AND ({1})", where, apostropheKey);
         }

         return where;
      }

      #endregion DLO Overrides

      #region Singleton Property

      /// <summary> 
      /// This is a singleton instance of this class. The constructor is protected
      /// and users should use this property to get an instance of this class.
      /// </summary> 
      public static ProjBalanceFwdLYDLO Instance
      {
         get
         {
            // The instance is created on the first read of this property, and the same object is
            // returned on every later read.
            if (s_DLO == null)
            {
               s_DLO = new ProjBalanceFwdLYDLO();
            }

            return s_DLO;
         }
      }

      #endregion Singleton Property
   }
}
