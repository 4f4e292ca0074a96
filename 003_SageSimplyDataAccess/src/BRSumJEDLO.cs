/*
 * Maps BRSumJE business objects to and from rows of the tBRSumJE table for the shared SimplyDLO
 * data-access framework. The base class drives the work and calls back into these overrides.
 * SelectFieldsForGroup builds the column list that FillDHOFromReader then reads by position.
 * GetInsertColumns pairs with AddInsertCommandParametersForDHO, and GetUpdateColumnsForGroup,
 * GetWhereClause and the two update-parameter methods together make one UPDATE. Each builder takes
 * the base class's text first and appends its own after it, and updates match on the id plus the
 * previous audit stamp, while a single shared instance is reached through Instance.
 */
namespace Sage.Simply.DataAccess
{
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.Simply.Common;
    using Sage.Simply.DataTypes.PropertyEnums;
    using System;
    using System.Data;
    using System.Text;
    using Sage.Simply.DataTypes;

    /////////////////////////////////////////////////////////////////////////////
    // Business Object : BRSumJE
    // Internal DLO
    public class BRSumJEDLO : SimplyDLO
    {
        /// <summary>
        /// Backing field for Instance; it stays null until the first access creates the object, and
        /// that same object is returned on every later access.
        /// </summary>
        private static BRSumJEDLO s_DLO;

        /// <summary>
        /// Protected, so code outside the class and its subclasses obtains the object through
        /// Instance.
        /// </summary>
        protected BRSumJEDLO()
            : base()
        {
        }

        /// <summary>
        /// True tells the framework that this table carries the four audit stamp columns named in
        /// RevisionColumnNames, which the insert, update and where code below write and compare.
        /// </summary>
        public override bool HasAuditStamp
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Table named in every statement this class builds.
        /// </summary>
        public override string TableName
        {
            get
            {
                return "tBRSumJE";
            }
        }

        /// <summary>
        /// Single integer key column; GetKeyFromReader and LookupKeyColumnNames both assume exactly
        /// this one column.
        /// </summary>
        public override string PrimaryKeyColumnNames
        {
            get
            {
                return "lId";
            }
        }

        /// <summary>
        /// Audit stamp columns, comma separated; the names must match the dtASDate, tmASTime,
        /// sASUserId and sASOrgId entries in the insert, update and where text below.
        /// </summary>
        public override string RevisionColumnNames
        {
            get
            {
                return "dtASDate, tmASTime, sASUserId, sASOrgId";
            }
        }

        /// <summary>
        /// Hands the framework an empty BRSumJEDHO to fill; the casts in the methods below rely on
        /// every object passed back to them being of this type.
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            return new BRSumJEDHO();
        }

        /// <summary>
        /// Reads the id from the first column of the record, so the query feeding this reader must
        /// select lId first; the last argument, 0, is the fallback value handed to GetInt32.
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            int nId = GetInt32(reader, 0, 0);

            return new KeyInfo<int>(nId);
        }

        /// <summary>
        /// Stores the key the framework allocated for a new row; a DHO of any other type makes the
        /// cast throw InvalidCastException.
        /// </summary>
        protected override void AssignNextPID(EntityDHO dho, int nextID)
        {
            BRSumJEDHO businessObject = (BRSumJEDHO)dho;
            businessObject.Id = nextID;
        }

        /// <summary>
        /// Translates a property enum into its column name. Most columns are the property name with
        /// a type prefix, but AcctNum maps to lAcctId and BRTransType to nBRTrTyp, so the mapping
        /// cannot be derived from the names. A value with no case leaves the result null, whereas
        /// AppendValueParameter throws for the same input.
        /// </summary>
        protected override string ColumnNameFromEnum(Enum value)
        {
            string strColumnName = null;
            BRSumJEProperty nProperty = (BRSumJEProperty)value;
            switch (nProperty)
            {
                case BRSumJEProperty.Id: strColumnName = "lId"; break;
                case BRSumJEProperty.BRSumId: strColumnName = "lBRSumId"; break;
                case BRSumJEProperty.AcctNum: strColumnName = "lAcctId"; break;
                case BRSumJEProperty.Amt: strColumnName = "dAmt"; break;
                case BRSumJEProperty.ExchRate: strColumnName = "dExchRate"; break;
                case BRSumJEProperty.Posted: strColumnName = "dtPosted"; break;
                case BRSumJEProperty.Source: strColumnName = "sSource"; break;
                case BRSumJEProperty.Comment: strColumnName = "sComment"; break;
                case BRSumJEProperty.JourId: strColumnName = "lJourId"; break;
                case BRSumJEProperty.DeptId: strColumnName = "lDeptId"; break;
                case BRSumJEProperty.LineNum: strColumnName = "nLineNum"; break;
                case BRSumJEProperty.BRTransType: strColumnName = "nBRTrTyp"; break;
                case BRSumJEProperty.Name: strColumnName = "sName"; break;
                case BRSumJEProperty.NoBRCorr: strColumnName = "bNoBRCorr"; break;
                case BRSumJEProperty.DSDet: strColumnName = "bDSDet"; break;
                case BRSumJEProperty.AcIntrnal: strColumnName = "lAcIntrnal"; break;
                case BRSumJEProperty.AuditStamp_Date: strColumnName = "dtASDate"; break;
                case BRSumJEProperty.AuditStamp_Time: strColumnName = "tmASTime"; break;
                case BRSumJEProperty.AuditStamp_UserId: strColumnName = "sASUserId"; break;
                case BRSumJEProperty.AuditStamp_OrgId: strColumnName = "sASOrgId"; break;
            }
            return strColumnName;
        }

        /// <summary>
        /// Creates one typed parameter holding the current value of the property named by
        /// sortOrder, names it parameterName, adds it to the command and returns it. String cases
        /// set Size to the value's own length, so Source, Comment, Name, UserId and OrgId must be
        /// non-null when they are requested; a Name of "Bank" gives Size 4. Boolean flags go out as
        /// DbType.Byte, and LineNum and BRTransType as Int16, matching the types used for insert
        /// and update.
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName,
            PropertySortOrder sortOrder, EntityDHO dho)
        {
            BRSumJEDHO businessObject = (BRSumJEDHO)dho;
            IDbDataParameter param = command.CreateParameter();
            BRSumJEProperty property = (BRSumJEProperty)sortOrder.Property;
            switch (property)
            {
                case BRSumJEProperty.Id:
                    param.Value = businessObject.Id;
                    param.DbType = DbType.Int32;
                    break;

                case BRSumJEProperty.BRSumId:
                    param.Value = businessObject.BRSumId;
                    param.DbType = DbType.Int32;
                    break;

                case BRSumJEProperty.AcctNum:
                    param.Value = businessObject.AcctNum;
                    param.DbType = DbType.Int32;
                    break;

                case BRSumJEProperty.Amt:
                    param.Value = businessObject.Amt;
                    param.DbType = DbType.Double;
                    break;

                case BRSumJEProperty.ExchRate:
                    param.Value = businessObject.ExchRate;
                    param.DbType = DbType.Double;
                    break;

                case BRSumJEProperty.Posted:
                    param.Value = businessObject.Posted;
                    param.DbType = DbType.DateTime;
                    break;

                case BRSumJEProperty.Source:
                    param.Value = businessObject.Source;
                    param.DbType = DbType.String;
                    param.Size = businessObject.Source.Length;
                    break;

                case BRSumJEProperty.Comment:
                    param.Value = businessObject.Comment;
                    param.DbType = DbType.String;
                    param.Size = businessObject.Comment.Length;
                    break;

                case BRSumJEProperty.JourId:
                    param.Value = businessObject.JourId;
                    param.DbType = DbType.Int32;
                    break;

                case BRSumJEProperty.DeptId:
                    param.Value = businessObject.DeptId;
                    param.DbType = DbType.Int32;
                    break;

                case BRSumJEProperty.LineNum:
                    param.Value = businessObject.LineNum;
                    param.DbType = DbType.Int16;
                    break;

                case BRSumJEProperty.BRTransType:
                    param.Value = businessObject.BRTransType;
                    param.DbType = DbType.Int16;
                    break;

                case BRSumJEProperty.Name:
                    param.Value = businessObject.Name;
                    param.DbType = DbType.String;
                    param.Size = businessObject.Name.Length;
                    break;

                case BRSumJEProperty.NoBRCorr:
                    param.Value = businessObject.NoBRCorr;
                    param.DbType = DbType.Byte;
                    break;

                case BRSumJEProperty.DSDet:
                    param.Value = businessObject.DSDet;
                    param.DbType = DbType.Byte;
                    break;

                case BRSumJEProperty.AcIntrnal:
                    param.Value = businessObject.AcIntrnal;
                    param.DbType = DbType.Int32;
                    break;

                case BRSumJEProperty.AuditStamp_Date:
                    param.Value = businessObject.AuditStamp.Date;
                    param.DbType = DbType.DateTime;
                    break;

                case BRSumJEProperty.AuditStamp_Time:
                    param.Value = businessObject.AuditStamp.Time;
                    param.DbType = DbType.DateTime;
                    break;

                case BRSumJEProperty.AuditStamp_UserId:
                    param.Value = businessObject.AuditStamp.UserId;
                    param.DbType = DbType.String;
                    param.Size = businessObject.AuditStamp.UserId.Length;
                    break;

                case BRSumJEProperty.AuditStamp_OrgId:
                    param.Value = businessObject.AuditStamp.OrgId;
                    param.DbType = DbType.String;
                    param.Size = businessObject.AuditStamp.OrgId.Length;
                    break;

                // Any property without a case, including a value outside the enum, ends here
                // instead of producing an untyped parameter.
                default:
                    throw new InvalidCastException("Unknown property given.");
            }
            // The name is set once after the switch for all cases, and the parameter is added to
            // the command only after a case has matched.
            param.ParameterName = parameterName;
            command.Parameters.Add(param);

            return param;
        }

        /// <summary>
        /// Only an integer key is accepted, giving the single column lId; any other key type is
        /// logged and rejected with ArgumentException, so callers never receive null from this
        /// method.
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] columnNames = null;

            if (key is KeyInfo<int>)
            {
                columnNames = new string[1] { 
                    "lId"
                };
            }
            else
            {
                Log.Error(LogCategory.Application, "Bad key type given for BRSumJE");
                throw new ArgumentException("Unknown key type", "key");
            }
            return columnNames;
        }

        /// <summary>
        /// Fills a DHO from one row of the query built by SelectFieldsForGroup for the same group.
        /// The base class reads its own columns first and moves currentColumn past them through the
        /// ref argument. Each line here then reads the next column and advances the index, so the
        /// read order must match the select list exactly: twenty columns from lId to sASOrgId.
        /// Inserting or moving a column in one place without the other shifts every later value
        /// into the wrong property.
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO,
            ref int currentColumn)
        {
            base.FillDHOFromReader(groupNumber,record,baseDHO,ref currentColumn);

            BRSumJEDHO businessObject = (BRSumJEDHO)baseDHO;
            switch (groupNumber)
            {
                case 0:
                    businessObject.Id = GetInt32(record, currentColumn++, 0);
                    businessObject.BRSumId = GetInt32(record, currentColumn++, 0);
                    businessObject.AcctNum = GetInt32(record, currentColumn++, 0);
                    businessObject.Amt = GetDouble(record, currentColumn++, 0.0);
                    businessObject.ExchRate = GetDouble(record, currentColumn++, 0.0);
                    // Posted and the two audit stamp times are read as nullable, so a NULL in the
                    // row stays null rather than becoming a default date; the integer, double and
                    // string reads instead pass 0, 0.0 or an empty string as their fallback.
                    businessObject.Posted = GetNullableDateTime(record, currentColumn++);
                    businessObject.Source = GetString(record, currentColumn++, string.Empty);
                    businessObject.Comment = GetString(record, currentColumn++, string.Empty);
                    businessObject.JourId = GetInt32(record, currentColumn++, 0);
                    businessObject.DeptId = GetInt32(record, currentColumn++, 0);
                    businessObject.LineNum = GetInt16(record, currentColumn++, 0);
                    businessObject.BRTransType = GetInt16(record, currentColumn++, 0);
                    businessObject.Name = GetString(record, currentColumn++, string.Empty);
                    // GetBooleanByte turns the byte-typed flag columns back into booleans, the
                    // reverse of the DbType.Byte parameters used when writing them.
                    businessObject.NoBRCorr = GetBooleanByte(record, currentColumn++, false);
                    businessObject.DSDet = GetBooleanByte(record, currentColumn++, false);
                    businessObject.AcIntrnal = GetInt32(record, currentColumn++, 0);
                    businessObject.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                    businessObject.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                    businessObject.AuditStamp.UserId = GetString(record, currentColumn++, string.Empty);
                    businessObject.AuditStamp.OrgId = GetString(record, currentColumn++, string.Empty);
                    // Set last, after every property assignment above, so the object ends the load
                    // flagged as unchanged.
                    businessObject.IsUnchanged = true;
                    
                    break;

                // Only group 0 exists for this table; the same group check is repeated in
                // SelectFieldsForGroup, GetUpdateColumnsForGroup and
                // AddUpdateCommandParametersForDHO.
                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
        }

        /// <summary>
        /// Returns the select list for a group, appended to whatever the base class selects. A
        /// comma is added only when the base text is non-empty, so with an empty base the result
        /// begins directly with lId, and with a base list "a, b" it reads "a, b, lId, ...".
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            string strFields = base.SelectFieldsForGroup(groupNumber);
            if ((strFields != null) && (strFields.Length != 0))
            {
                strFields += ", ";
            }
            switch (groupNumber)
            {
                case 0:
                    strFields += "lId, lBRSumId, lAcctId, dAmt, dExchRate, dtPosted, sSource, sComment, lJourId, lDeptId, nLineNum, " +
                                " nBRTrTyp, sName, bNoBRCorr, bDSDet, lAcIntrnal, dtASDate, tmASTime, sASUserId, sASOrgId";
                    break;

                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
            return strFields;
        }

        /// <summary>
        /// Appends the insert column names and the matching placeholder list. Both builders must
        /// end with the same count and order, since each placeholder is bound by name in
        /// AddInsertCommandParametersForDHO. The separator is written to both builders, but only
        /// when the base added columns, which is checked through columnNames alone.
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);
            if (columnNames.Length != 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }
            columnNames.Append("lId, lBRSumId, lAcctId, dAmt, dExchRate, dtPosted, sSource, sComment, lJourId, lDeptId, " +
                             "nLineNum, nBRTrTyp, sName, bNoBRCorr, bDSDet, lAcIntrnal, dtASDate, tmASTime, sASUserId, " +
                             "sASOrgId");
            paramStr.Append("?lId, ?lBRSumId, ?lAcctId, ?dAmt, ?dExchRate, ?dtPosted, ?sSource, ?sComment, ?lJourId, " +
                             "?lDeptId, ?nLineNum, ?nBRTrTyp, ?sName, ?bNoBRCorr, ?bDSDet, ?lAcIntrnal, ?dtASDate, ?tmASTime, " +
                             "?sASUserId, ?sASOrgId");
        }

        /// <summary>
        /// Binds one parameter for each placeholder written by GetInsertColumns, under the same
        /// names. PreIncrement runs on the audit stamp before any of its fields are read, so the
        /// stamp values sent with the new row are those present after that call.
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command,
            DbOperationContext dbOperation, bool isReusingCmd)
        {
            // The base parameters are added first, in step with the base columns placed ahead of
            // these in GetInsertColumns.
            base.AddInsertCommandParametersForDHO(baseDHO,command,dbOperation,isReusingCmd);

            BRSumJEDHO businessObject = (BRSumJEDHO)baseDHO;
            businessObject.AuditStamp.PreIncrement();
            AddParameter(command, isReusingCmd, "?lId", DbType.Int32, businessObject.Id);
            AddParameter(command, isReusingCmd, "?lBRSumId", DbType.Int32, businessObject.BRSumId);
            AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, businessObject.AcctNum);
            AddParameter(command, isReusingCmd, "?dAmt", DbType.Double, businessObject.Amt);
            AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, businessObject.ExchRate);
            AddParameter(command, isReusingCmd, "?dtPosted", DbType.DateTime, businessObject.Posted);
            AddParameter(command, isReusingCmd, "?sSource", DbType.String, businessObject.Source);
            AddParameter(command, isReusingCmd, "?sComment", DbType.String, businessObject.Comment);
            AddParameter(command, isReusingCmd, "?lJourId", DbType.Int32, businessObject.JourId);
            AddParameter(command, isReusingCmd, "?lDeptId", DbType.Int32, businessObject.DeptId);
            AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, businessObject.LineNum);
            AddParameter(command, isReusingCmd, "?nBRTrTyp", DbType.Int16, businessObject.BRTransType);
            AddParameter(command, isReusingCmd, "?sName", DbType.String, businessObject.Name);
            AddParameter(command, isReusingCmd, "?bNoBRCorr", DbType.Byte, businessObject.NoBRCorr);
            AddParameter(command, isReusingCmd, "?bDSDet", DbType.Byte, businessObject.DSDet);
            AddParameter(command, isReusingCmd, "?lAcIntrnal", DbType.Int32, businessObject.AcIntrnal);
            AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, businessObject.AuditStamp.Date);
            AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, businessObject.AuditStamp.Time);
            AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, businessObject.AuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, businessObject.AuditStamp.OrgId);
        }

        /// <summary>
        /// Binds the SET parameters for the text returned by GetUpdateColumnsForGroup, and each
        /// name must match a placeholder there. For group 0 the audit stamp is advanced before its
        /// fields are read, as on insert.
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
            DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateCommandParametersForDHO(groupNumber,baseDHO,command,dbOperation,isReusingCmd);

            BRSumJEDHO businessObject = (BRSumJEDHO)baseDHO;
            if (groupNumber == 0)
            {
                businessObject.AuditStamp.PreIncrement();
            }
            switch (groupNumber)
            {
                case 0:
                    // lId is bound with the object's current id, so the SET clause writes the key
                    // back with the value the object holds.
                    AddParameter(command, isReusingCmd, "?lId", DbType.Int32, businessObject.Id);
                    AddParameter(command, isReusingCmd, "?lBRSumId", DbType.Int32, businessObject.BRSumId);
                    AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, businessObject.AcctNum);
                    AddParameter(command, isReusingCmd, "?dAmt", DbType.Double, businessObject.Amt);
                    AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, businessObject.ExchRate);
                    AddParameter(command, isReusingCmd, "?dtPosted", DbType.DateTime, businessObject.Posted);
                    AddParameter(command, isReusingCmd, "?sSource", DbType.String, businessObject.Source);
                    AddParameter(command, isReusingCmd, "?sComment", DbType.String, businessObject.Comment);
                    AddParameter(command, isReusingCmd, "?lJourId", DbType.Int32, businessObject.JourId);
                    AddParameter(command, isReusingCmd, "?lDeptId", DbType.Int32, businessObject.DeptId);
                    AddParameter(command, isReusingCmd, "?nLineNum", DbType.Int16, businessObject.LineNum);
                    AddParameter(command, isReusingCmd, "?nBRTrTyp", DbType.Int16, businessObject.BRTransType);
                    AddParameter(command, isReusingCmd, "?sName", DbType.String, businessObject.Name);
                    AddParameter(command, isReusingCmd, "?bNoBRCorr", DbType.Byte, businessObject.NoBRCorr);
                    AddParameter(command, isReusingCmd, "?bDSDet", DbType.Byte, businessObject.DSDet);
                    AddParameter(command, isReusingCmd, "?lAcIntrnal", DbType.Int32, businessObject.AcIntrnal);
                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, businessObject.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, businessObject.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, businessObject.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, businessObject.AuditStamp.OrgId);
                   
                    break;

                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
        }

        /// <summary>
        /// Binds the WHERE parameters named in GetWhereClause. The "Wh" prefix keeps them apart
        /// from the SET parameters for the same columns. The stamp values come from PrevAuditStamp,
        /// not AuditStamp, so the row is matched against the earlier stamp rather than the one
        /// being written. Unlike the other update methods, this one does not check groupNumber.
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command,
            DbOperationContext dbOperation, bool isReusingCmd)
        {
            base.AddUpdateWhereParametersForDHO(groupNumber,baseDHO,command,dbOperation,isReusingCmd);

            BRSumJEDHO businessObject = (BRSumJEDHO)baseDHO;
            AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, businessObject.Id);
            AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, businessObject.AuditStamp.PrevAuditStamp.Date);
            AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, businessObject.AuditStamp.PrevAuditStamp.Time);
            AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, businessObject.AuditStamp.PrevAuditStamp.UserId);
            AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, businessObject.AuditStamp.PrevAuditStamp.OrgId);
        }

        /// <summary>
        /// Builds the SET list for a group, joined to the base text with a comma only when the base
        /// returned something; each "?name" here needs a parameter added in
        /// AddUpdateCommandParametersForDHO.
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string strClause = base.GetUpdateColumnsForGroup(groupNumber);
            if ((strClause != null) && (strClause.Length != 0))
            {
                strClause += ", ";
            }
            switch (groupNumber)
            {
                case 0:
                    strClause += "lId = ?lId, lBRSumId = ?lBRSumId, lAcctId = ?lAcctId, dAmt = ?dAmt, " +
                                 "dExchRate = ?dExchRate, dtPosted = ?dtPosted, sSource = ?sSource, " +
                                 "sComment = ?sComment, lJourId = ?lJourId, lDeptId = ?lDeptId, nLineNum = ?nLineNum, " +
                                 "nBRTrTyp = ?nBRTrTyp, sName = ?sName, bNoBRCorr = ?bNoBRCorr, bDSDet = ?bDSDet, " +
                                 "lAcIntrnal = ?lAcIntrnal, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, " +
                                 "sASOrgId = ?sASOrgId";
                    break;

                default:
                    throw new ApplicationException(string.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), GetType().Name));
            }
            return strClause;
        }

        /// <summary>
        /// Produces the optimistic concurrency check for updates: the row must have the given id
        /// and a stored audit stamp equal to the previous one. Dates are compared in whole days and
        /// times in whole seconds through TIMESTAMPDIFF, so a stored time of 10:15:30 against a
        /// parameter of 10:15:31 differs by 1 and the row does not match. A NULL in any stamp
        /// column lets that part pass.
        /// </summary>
        protected override string GetWhereClause()
        {
            string strClause = base.GetWhereClause();
            string strPredicate = "lId = ?WhlId AND " +
                                  "(dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND " +
                                  "(tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND " +
                                  "(sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND " +
                                  "(sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
            // With no base clause the predicate stands alone; otherwise both are kept, each in its
            // own parentheses and joined with AND, so an OR inside either side cannot bind across
            // them.
            if ((strClause == null) || (strClause.Length == 0))
            {
                strClause = strPredicate;
            }
            else
            {
                strClause = string.Format("({0}) AND ({1})", strClause, strPredicate);
            }
            return strClause;
        }

        /// <summary>
        /// Hides the base Instance with one of this type, so callers get a BRSumJEDLO without
        /// casting; the object is created on first use and shared after that.
        /// </summary>
        public new static BRSumJEDLO Instance
        {
            get
            {
                if (s_DLO == null)
                {
                    s_DLO = new BRSumJEDLO();
                }
                return s_DLO;
            }
        }
    }
}
