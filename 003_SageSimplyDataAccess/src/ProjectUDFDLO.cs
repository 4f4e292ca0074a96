/*
 * Maps project user-defined-field records between ProjectUDFDHO objects and the tPrjUDF table, one
 * row per project keyed by lPrjId, holding five text fields, five byte-stored flags and four audit
 * stamp columns. Each override adds its own part to what the SimplyDLO base returns. Reads pair
 * SelectFieldsForGroup with FillDHOFromReader, which must list the same columns in the same order.
 * Inserts and updates advance the audit stamp before binding values. Updates find the row by its
 * key plus the previous stamp, so a row changed since it was read is not matched. Only group 0 is
 * supported, and the class is used through the shared object from Instance.
 */
using System;
using System.Data;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
/// <summary>
/// Supplies the table-specific pieces for SimplyDLO. Outside code gets the object through Instance,
/// because the constructor is protected.
/// </summary>
public class ProjectUDFDLO : SimplyDLO
{
	/// <summary>
	/// Backing field for Instance; it stays null until the first access and then keeps that single
	/// object.
	/// </summary>
	private static ProjectUDFDLO s_DLO; 

	#region Constructors 
	/// <summary>
	/// Protected, so only subclasses can construct directly; everyone else goes through Instance.
	/// </summary>
	protected ProjectUDFDLO() : base()
	{
	}
	#endregion 


    #region EntityDLO Implementation 
    /// <summary>
    /// Returns true for every row of this table. The stamp columns involved are the four named in
    /// RevisionColumnNames, and they are written by the insert and update paths below.
    /// </summary>
    public override bool HasAuditStamp
    { 
	    get 
	    {
		    return true;
	    }
    }

    public override string TableName
    {
	    get 
	    {
		    return "tPrjUDF";
	    }
    }

    /// <summary>
    /// Single-column key. GetKeyFromReader and LookupKeyColumnNames use this same column.
    /// </summary>
    public override string PrimaryKeyColumnNames
    {
	    get 
	    {
		    return "lPrjId";
	    }
    }

    /// <summary>
    /// The same four stamp columns that GetWhereClause compares against the previous stamp when
    /// updating.
    /// </summary>
    public override string RevisionColumnNames
    {
	    get 
	    {
		    return "dtASDate, tmASTime, sASUserId, sASOrgId";
	    }
    }

    /// <summary>
    /// Returns a new ProjectUDFDHO. Every method below casts its EntityDHO argument to this type,
    /// so it must be given objects of this type.
    /// </summary>
    public override EntityDHO CreateDHO()
    { 
	     return new ProjectUDFDHO(); 
    }

	/// <summary>
	/// Reads the key from column 0 of the record. The reader must therefore present lPrjId first,
	/// as the group-0 select list does when the base adds no columns of its own.
	/// </summary>
	public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
	{	
		int projectUDFKey = 0;

		projectUDFKey = GetInt32(reader, 0, 0);

		return new KeyInfo<int>(projectUDFKey);
	}

    #endregion 

    #region SimplyDLO Implementation 
    /// <summary>
    /// Translates a ProjectUDFProperty into its column name, e.g. PopInfo3 gives "bPopInfo3". A
    /// value with no case leaves name null and returns null, unlike AppendValueParameter, which
    /// throws for unknown properties.
    /// </summary>
    protected override string ColumnNameFromEnum(Enum value)
    {         
         string name = null; 
         ProjectUDFProperty property = (ProjectUDFProperty)value; 
         switch(property)
         { 
             case ProjectUDFProperty.ID:
                 name = "lPrjId";
                 break;

             case ProjectUDFProperty.UsrDfnd1:
                 name = "sUsrDfnd1";
                 break;

             case ProjectUDFProperty.UsrDfnd2:
                 name = "sUsrDfnd2";
                 break;

             case ProjectUDFProperty.UsrDfnd3:
                 name = "sUsrDfnd3";
                 break;

             case ProjectUDFProperty.UsrDfnd4:
                 name = "sUsrDfnd4";
                 break;

             case ProjectUDFProperty.UsrDfnd5:
                 name = "sUsrDfnd5";
                 break;

             case ProjectUDFProperty.PopInfo1:
                 name = "bPopInfo1";
                 break;

             case ProjectUDFProperty.PopInfo2:
                 name = "bPopInfo2";
                 break;

             case ProjectUDFProperty.PopInfo3:
                 name = "bPopInfo3";
                 break;

             case ProjectUDFProperty.PopInfo4:
                 name = "bPopInfo4";
                 break;

             case ProjectUDFProperty.PopInfo5:
                 name = "bPopInfo5";
                 break;

             case ProjectUDFProperty.AuditStamp_Date:
                 name = "dtASDate";
                 break;

             case ProjectUDFProperty.AuditStamp_Time:
                 name = "tmASTime";
                 break;

             case ProjectUDFProperty.AuditStamp_UserId:
                 name = "sASUserId";
                 break;

             case ProjectUDFProperty.AuditStamp_OrgId:
                 name = "sASOrgId";
                 break;

         } // end of switch       
                     
         return name;        
     }

    /// <summary>
    /// Builds one typed parameter from the DHO value of the property named by sortOrder.Property.
    /// String cases set Size from the value's current Length: UsrDfnd2 = "Blue" gives DbType.String
    /// with Size 4, and an empty string gives Size 0. Reading Length means these string values must
    /// not be null. Any property without a case throws InvalidCastException before anything is
    /// added to the command.
    /// </summary>
    protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
    {
        ProjectUDFDHO theDHO = (ProjectUDFDHO)dho;
        IDbDataParameter parameter = command.CreateParameter();
        ProjectUDFProperty property = (ProjectUDFProperty) sortOrder.Property;

        switch (property)
        {


                case ProjectUDFProperty.ID:
                parameter.Value = theDHO.ID;
                parameter.DbType = System.Data.DbType.Int32;
                break;

                case ProjectUDFProperty.UsrDfnd1:
                parameter.Value = theDHO.UsrDfnd1;
                parameter.DbType = System.Data.DbType.String;
                parameter.Size = theDHO.UsrDfnd1.Length;
                break;

                case ProjectUDFProperty.UsrDfnd2:
                parameter.Value = theDHO.UsrDfnd2;
                parameter.DbType = System.Data.DbType.String;
                parameter.Size = theDHO.UsrDfnd2.Length;
                break;

                case ProjectUDFProperty.UsrDfnd3:
                parameter.Value = theDHO.UsrDfnd3;
                parameter.DbType = System.Data.DbType.String;
                parameter.Size = theDHO.UsrDfnd3.Length;
                break;

                case ProjectUDFProperty.UsrDfnd4:
                parameter.Value = theDHO.UsrDfnd4;
                parameter.DbType = System.Data.DbType.String;
                parameter.Size = theDHO.UsrDfnd4.Length;
                break;

                case ProjectUDFProperty.UsrDfnd5:
                parameter.Value = theDHO.UsrDfnd5;
                parameter.DbType = System.Data.DbType.String;
                parameter.Size = theDHO.UsrDfnd5.Length;
                break;

                case ProjectUDFProperty.PopInfo1:
                parameter.Value = theDHO.PopInfo1;
                parameter.DbType = System.Data.DbType.Byte;
                break;

                case ProjectUDFProperty.PopInfo2:
                parameter.Value = theDHO.PopInfo2;
                parameter.DbType = System.Data.DbType.Byte;
                break;

                case ProjectUDFProperty.PopInfo3:
                parameter.Value = theDHO.PopInfo3;
                parameter.DbType = System.Data.DbType.Byte;
                break;

                case ProjectUDFProperty.PopInfo4:
                parameter.Value = theDHO.PopInfo4;
                parameter.DbType = System.Data.DbType.Byte;
                break;

                case ProjectUDFProperty.PopInfo5:
                parameter.Value = theDHO.PopInfo5;
                parameter.DbType = System.Data.DbType.Byte;
                break;

                case ProjectUDFProperty.AuditStamp_Date:
                parameter.Value = theDHO.AuditStamp.Date;
                parameter.DbType = System.Data.DbType.DateTime;
                break;

                case ProjectUDFProperty.AuditStamp_Time:
                parameter.Value = theDHO.AuditStamp.Time;
                parameter.DbType = System.Data.DbType.DateTime;
                break;

                case ProjectUDFProperty.AuditStamp_UserId:
                parameter.Value = theDHO.AuditStamp.UserId;
                parameter.DbType = System.Data.DbType.String;
                parameter.Size = theDHO.AuditStamp.UserId.Length;
                break;

                case ProjectUDFProperty.AuditStamp_OrgId:
                parameter.Value = theDHO.AuditStamp.OrgId;
                parameter.DbType = System.Data.DbType.String;
                parameter.Size = theDHO.AuditStamp.OrgId.Length;
                break;

                default:
                throw new InvalidCastException("Unknown property given.");
        }

        // Set after the switch so every case shares it. The parameter is then added to the command
        // and also returned to the caller.
        parameter.ParameterName = parameterName;
        command.Parameters.Add(parameter);

        return parameter;
    }

	
	/// <summary>
	/// Accepts only KeyInfo&lt;int&gt; keys, mapped to the single lPrjId column. Any other key
	/// type, and a null key, fails the as-test, is logged, and raises ArgumentException.
	/// </summary>
	protected override string[] LookupKeyColumnNames(KeyInfoBase key)
	{
		string[] result = null;
		if (key as KeyInfo<int> != null)
		{
			result = new string[] { 
				"lPrjId"
			};
		}
		else
		{
			Log.Error(LogCategory.Error, "Bad key type given for ProjectUDF");
			throw new ArgumentException("Unknown key type", "key");
		}
		return result;
	}

	/// <summary>
	/// The base fills its own columns first and advances currentColumn past them. This method then
	/// reads 15 consecutive columns in the order SelectFieldsForGroup lists them. If the base reads
	/// none, lPrjId is at 0, sUsrDfnd1 at 1, and so on to sASOrgId at 14, leaving currentColumn at
	/// 15.
	/// </summary>
	protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
	{
		base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn); 
		ProjectUDFDHO dho = (ProjectUDFDHO)baseDHO;
		switch(groupNumber)
		{
			case 0:
			dho.ID = GetInt32(record, currentColumn++, 0);
			dho.UsrDfnd1 = GetString(record, currentColumn++, String.Empty);
			dho.UsrDfnd2 = GetString(record, currentColumn++, String.Empty);
			dho.UsrDfnd3 = GetString(record, currentColumn++, String.Empty);
			dho.UsrDfnd4 = GetString(record, currentColumn++, String.Empty);
			dho.UsrDfnd5 = GetString(record, currentColumn++, String.Empty);
			// The five flags are read with GetBooleanByte, matching the byte columns bound with
			// DbType.Byte on insert and update.
			dho.PopInfo1 = GetBooleanByte(record, currentColumn++, false);
			dho.PopInfo2 = GetBooleanByte(record, currentColumn++, false);
			dho.PopInfo3 = GetBooleanByte(record, currentColumn++, false);
			dho.PopInfo4 = GetBooleanByte(record, currentColumn++, false);
			dho.PopInfo5 = GetBooleanByte(record, currentColumn++, false);
			// The audit date and time are read as nullable, matching the where clause, which also
			// accepts NULL in these columns.
			dho.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
			dho.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
			dho.AuditStamp.UserId = GetString(record, currentColumn++, String.Empty);
			dho.AuditStamp.OrgId = GetString(record, currentColumn++, String.Empty);
			// Set last, after every property is assigned, so the object starts out marked
			// unchanged once loaded.
			dho.IsUnchanged = true;
			break;

			default:
			// Any group other than 0 throws; for group 1 the message reads "Group 1 is not
			// supported by ProjectUDFDLO."
			throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
		}
	}

	/// <summary>
	/// Appends the group-0 column list to the base's list. A ", " separator goes in only when the
	/// base returned text: an empty base gives "lPrjId, ...", while a base of "x" gives "x, lPrjId,
	/// ...".
	/// </summary>
	protected override string SelectFieldsForGroup(int groupNumber)
	{
		string selectFields = base.SelectFieldsForGroup(groupNumber);
		if(selectFields != null && selectFields.Length > 0) 
			selectFields += ", ";
		switch(groupNumber)
		{
			case 0:
				// The verbatim string spans two lines. The embedded line break and spaces are just
				// whitespace inside the column list.
				selectFields += @"lPrjId, sUsrDfnd1, sUsrDfnd2, sUsrDfnd3, sUsrDfnd4, sUsrDfnd5, bPopInfo1, bPopInfo2, bPopInfo3, bPopInfo4, bPopInfo5, 
                        dtASDate, tmASTime, sASUserId, sASOrgId";
				break;
			default:
				throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
		}
		return selectFields;
	}

    /// <summary>
    /// Builds two parallel lists, column names and placeholders, 15 entries each and in the same
    /// order. Each ?name must match a name bound in AddInsertCommandParametersForDHO.
    /// </summary>
    protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
    {
        base.GetInsertColumns(columnNames, paramStr);
	    // Adds the separator to both builders together, and only when the base already wrote
	    // columns, so the two lists stay aligned.
	    if (columnNames.Length != 0)
	    {
	        columnNames.Append(", ");
	        paramStr.Append(", ");
	    }

        columnNames.Append("lPrjId, sUsrDfnd1, sUsrDfnd2, sUsrDfnd3, sUsrDfnd4, sUsrDfnd5, bPopInfo1, bPopInfo2, bPopInfo3, bPopInfo4, bPopInfo5, dtASDate, tmASTime, sASUserId, sASOrgId");
        paramStr.Append("?lPrjId, ?sUsrDfnd1, ?sUsrDfnd2, ?sUsrDfnd3, ?sUsrDfnd4, ?sUsrDfnd5, ?bPopInfo1, ?bPopInfo2, ?bPopInfo3, ?bPopInfo4, ?bPopInfo5, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId");
    }

    /// <summary>
    /// Binds all 15 insert values under the placeholder names from GetInsertColumns.
    /// </summary>
    protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation,
        bool isReusingCmd)
    {
        base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
        ProjectUDFDHO dho = (ProjectUDFDHO)baseDHO;

        // Runs before the stamp values are bound. Moving it below the AddParameter calls would
        // bind the stamp as it was before the increment.
        dho.AuditStamp.PreIncrement();

		AddParameter(command, isReusingCmd, "?lPrjId", System.Data.DbType.Int32, dho.ID);
		AddParameter(command, isReusingCmd, "?sUsrDfnd1", System.Data.DbType.String, dho.UsrDfnd1);
		AddParameter(command, isReusingCmd, "?sUsrDfnd2", System.Data.DbType.String, dho.UsrDfnd2);
		AddParameter(command, isReusingCmd, "?sUsrDfnd3", System.Data.DbType.String, dho.UsrDfnd3);
		AddParameter(command, isReusingCmd, "?sUsrDfnd4", System.Data.DbType.String, dho.UsrDfnd4);
		AddParameter(command, isReusingCmd, "?sUsrDfnd5", System.Data.DbType.String, dho.UsrDfnd5);
		AddParameter(command, isReusingCmd, "?bPopInfo1", System.Data.DbType.Byte, dho.PopInfo1);
		AddParameter(command, isReusingCmd, "?bPopInfo2", System.Data.DbType.Byte, dho.PopInfo2);
		AddParameter(command, isReusingCmd, "?bPopInfo3", System.Data.DbType.Byte, dho.PopInfo3);
		AddParameter(command, isReusingCmd, "?bPopInfo4", System.Data.DbType.Byte, dho.PopInfo4);
		AddParameter(command, isReusingCmd, "?bPopInfo5", System.Data.DbType.Byte, dho.PopInfo5);
		AddParameter(command, isReusingCmd, "?dtASDate", System.Data.DbType.DateTime, dho.AuditStamp.Date);
		AddParameter(command, isReusingCmd, "?tmASTime", System.Data.DbType.DateTime, dho.AuditStamp.Time);
		AddParameter(command, isReusingCmd, "?sASUserId", System.Data.DbType.String, dho.AuditStamp.UserId);
		AddParameter(command, isReusingCmd, "?sASOrgId", System.Data.DbType.String, dho.AuditStamp.OrgId);
    }

    /// <summary>
    /// Binds the SET values for an update, using the names that appear in GetUpdateColumnsForGroup.
    /// </summary>
    protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation,
        bool isReusingCmd)
    {
        base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
        ProjectUDFDHO dho = (ProjectUDFDHO)baseDHO;

		// The stamp is advanced only for group 0. Any other group falls to the default case and
		// throws after the base call, leaving the stamp untouched.
		if (groupNumber == 0)
		{
        	dho.AuditStamp.PreIncrement();
		}
		switch(groupNumber)
		{
		case 0:
            {
		AddParameter(command, isReusingCmd, "?lPrjId", System.Data.DbType.Int32, dho.ID);
		AddParameter(command, isReusingCmd, "?sUsrDfnd1", System.Data.DbType.String, dho.UsrDfnd1);
		AddParameter(command, isReusingCmd, "?sUsrDfnd2", System.Data.DbType.String, dho.UsrDfnd2);
		AddParameter(command, isReusingCmd, "?sUsrDfnd3", System.Data.DbType.String, dho.UsrDfnd3);
		AddParameter(command, isReusingCmd, "?sUsrDfnd4", System.Data.DbType.String, dho.UsrDfnd4);
		AddParameter(command, isReusingCmd, "?sUsrDfnd5", System.Data.DbType.String, dho.UsrDfnd5);
		AddParameter(command, isReusingCmd, "?bPopInfo1", System.Data.DbType.Byte, dho.PopInfo1);
		AddParameter(command, isReusingCmd, "?bPopInfo2", System.Data.DbType.Byte, dho.PopInfo2);
		AddParameter(command, isReusingCmd, "?bPopInfo3", System.Data.DbType.Byte, dho.PopInfo3);
		AddParameter(command, isReusingCmd, "?bPopInfo4", System.Data.DbType.Byte, dho.PopInfo4);
		AddParameter(command, isReusingCmd, "?bPopInfo5", System.Data.DbType.Byte, dho.PopInfo5);
		AddParameter(command, isReusingCmd, "?dtASDate", System.Data.DbType.DateTime, dho.AuditStamp.Date);
		AddParameter(command, isReusingCmd, "?tmASTime", System.Data.DbType.DateTime, dho.AuditStamp.Time);
		AddParameter(command, isReusingCmd, "?sASUserId", System.Data.DbType.String, dho.AuditStamp.UserId);
		AddParameter(command, isReusingCmd, "?sASOrgId", System.Data.DbType.String, dho.AuditStamp.OrgId);
            }
			break;
		default:
			throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
		}
    }

    /// <summary>
    /// Binds the key and the stamp held in PrevAuditStamp, not the current one that the update path
    /// may just have advanced. The Wh prefix keeps these names apart from the SET parameters for
    /// the same columns.
    /// </summary>
    protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation,
        bool isReusingCmd)
    {        
        base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
        ProjectUDFDHO dho = (ProjectUDFDHO)baseDHO;

		AddParameter(command, isReusingCmd, "?WhlPrjId", System.Data.DbType.Int32, dho.ID);
		AddParameter(command, isReusingCmd, "?WhdtASDate", System.Data.DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Date);
		AddParameter(command, isReusingCmd, "?WhtmASTime", System.Data.DbType.DateTime, dho.AuditStamp.PrevAuditStamp.Time);
		AddParameter(command, isReusingCmd, "?WhsASUserId", System.Data.DbType.String, dho.AuditStamp.PrevAuditStamp.UserId);
		AddParameter(command, isReusingCmd, "?WhsASOrgId", System.Data.DbType.String, dho.AuditStamp.PrevAuditStamp.OrgId);
    }

	/// <summary>
	/// SET list for group 0, including lPrjId itself. Every ?name here must be bound by
	/// AddUpdateCommandParametersForDHO. The separator rule is the same as in SelectFieldsForGroup.
	/// </summary>
	protected override string GetUpdateColumnsForGroup(int groupNumber)
	{
		string updateColumns = base.GetUpdateColumnsForGroup(groupNumber);
		if(updateColumns != null && updateColumns.Length > 0) 
			updateColumns += ", ";
		switch(groupNumber)
		{
			case 0:
				updateColumns += @"lPrjId = ?lPrjId, sUsrDfnd1 = ?sUsrDfnd1, sUsrDfnd2 = ?sUsrDfnd2, sUsrDfnd3 = ?sUsrDfnd3, sUsrDfnd4 = ?sUsrDfnd4, sUsrDfnd5 = ?sUsrDfnd5, bPopInfo1 = ?bPopInfo1, bPopInfo2 = ?bPopInfo2, bPopInfo3 = ?bPopInfo3, bPopInfo4 = ?bPopInfo4, bPopInfo5 = ?bPopInfo5, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId";
				break;
			default:
				throw new ApplicationException(String.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
		}
		return updateColumns;
	}

    /// <summary>
    /// Matches the row by key, and for each stamp column accepts either NULL or equality with the
    /// previous stamp. The date is compared to the day and the time to the second through
    /// TIMESTAMPDIFF returning 0. For example, stored 10:15:30 against ?WhtmASTime 10:15:30 gives 0
    /// and matches, while 10:15:31 gives 1 and does not.
    /// </summary>
    protected override string GetWhereClause()
    {
	    string baseWhereClause = base.GetWhereClause();
	    string whereClause = @"lPrjId = ?WhlPrjId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)"; 
	    // With no base clause this clause is used alone. Otherwise both are wrapped in parentheses
	    // and joined with AND, so operator precedence inside either one cannot leak across.
	    if (baseWhereClause == null || baseWhereClause.Length == 0)
	        baseWhereClause = whereClause;
	    else
	        baseWhereClause = String.Format("({0}) AND ({1})",baseWhereClause, whereClause);    
	    return baseWhereClause;
    }
    #endregion 
    
     /// <summary>
     /// Creates the shared instance on first access and returns that same object on every later
     /// call.
     /// </summary>
     public static ProjectUDFDLO Instance
     { 
        get 
        {
            if(s_DLO == null)
                s_DLO = new ProjectUDFDLO(); 
            return s_DLO; 
        }  
    }


}

}
