/*
 * Maps budget-amount rows keyed by project, account, department, year and period to the tPrjBgtA
 * table by overriding the hooks of the SimplyDLO/EntityDLO base. The base supplies its own select,
 * insert and update fragments first, and each override appends this table's columns after them.
 * Column order matters: the select list, the reader-filling code and the key reader all assume the
 * same sequence. Only column group 0 is supported, and every group-based override throws for any
 * other group. Updates bind plain parameters for the SET list and "Wh"-prefixed ones for the WHERE
 * clause, both filled from the DHO's current property values.
 */
namespace Sage.Simply.DataAccess
{
	using System;
	using System.Data;
	using System.Text;

	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.Simply.DataAccess.KeyInfoWrapper;
	
	using pe = Sage.Simply.DataTypes.PropertyEnums;


	/// <summary>
	/// Maps Project Budget Amounts to the Database.	
	/// </summary>
	public class ProjectBudgetAmtByAcctDLO : SimplyDLO
	{
		#region DLO Singleton
		/// <summary>
		/// Gets the singleton <see cref="ProjectBudgetAmtByAcctDLO"/>
		/// </summary>
		public static ProjectBudgetAmtByAcctDLO Instance
		{
			get
			{
				// The first get creates the instance and later gets return that same object; the
				// protected constructor leaves this as the only public way to get one.
				if(null==s_DLO) s_DLO = new ProjectBudgetAmtByAcctDLO();
				return s_DLO;
			}
		}

		/// <summary>
		/// Null until Instance is first read.
		/// </summary>
		private static ProjectBudgetAmtByAcctDLO s_DLO;

		/// <summary>
		/// Protected constructor since this should be a singleton.
		/// </summary>
		protected ProjectBudgetAmtByAcctDLO() {}
		#endregion

		#region ACS DLO Implementation.

		/// <summary>
		/// <see cref="EntityDLO.TableName"/>
		/// </summary>
		public override string TableName
		{
			get{return "tPrjBgtA";}
		}

		/// <summary>
		/// <see cref="EntityDLO.PrimaryKeyColumnNames"/>
		/// </summary>
		public override string PrimaryKeyColumnNames
		{
			// The composite key's column order is the same one used by GetKeyFromReader's indexes
			// 0 to 4 and by LookupKeyColumnNames.
			get{return "lPrjId, lAcctId, lDptId, nYear, nPeriod";}
		}


		/// <summary>
		/// <see cref="EntityDLO.RevisionColumnNames"/>
		/// </summary>
		public override string RevisionColumnNames
		{
			// No revision columns are named for this table.
			get{return "";}
		}

        /// <summary>
        /// <see cref="EntityDLO.CreateDHO"/>
        /// </summary>
        public override EntityDHO CreateDHO()
        {
            // Returns an empty DHO whose fields are set later, for example by FillDHOFromReader.
            return new ProjectBudgetAmtByAcctDHO();
        }

        /// <summary>
        /// <see cref="EntityDLO.GetKeyFromReader(IDataRecord)"/>
        /// </summary>
        public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
        {
            // Reads the key by absolute position, so the record's first five columns must be
            // lPrjId, lAcctId, lDptId, nYear and nPeriod in that order.
            int projectId = GetInt32(reader, 0, 0);
            int acctId = GetInt32(reader, 1, 0);
            int dptId = GetInt32(reader, 2, 0);
            // Year and period are read as 16-bit values, matching the Int16 parameter types used
            // for nYear and nPeriod in every other method here.
            short year = GetInt16(reader, 3, 0);
            short period = GetInt16(reader, 4, 0);
            // A row starting (12, 4000, 2, 1, 3) gives a key wrapping PrjBgtAKey(12, 4000, 2, 1,
            // 3).
            return new KeyInfo<PrjBgtAKey>(new PrjBgtAKey(projectId, acctId, dptId, year, period));
        }

		/// <summary>
		/// <see cref="EntityDLO.ColumnNameFromEnum"/>
		/// </summary>
		/// <param name="value"><see cref="EntityDLO.ColumnNameFromEnum"/></param>
		/// <returns><see cref="EntityDLO.ColumnNameFromEnum"/></returns>
		protected override string ColumnNameFromEnum(Enum value)
		{
			string columnName = null;
			// Maps a property enum value to its column name; only five properties have cases, so
			// account and department have no mapping here.
			switch((pe.ProjectBudgetAmtByAcctProperty) value)
			{
				case pe.ProjectBudgetAmtByAcctProperty.ProjectId:
					columnName="lPrjId";
					break;

				case pe.ProjectBudgetAmtByAcctProperty.Year:
					columnName="nYear";
					break;

				case pe.ProjectBudgetAmtByAcctProperty.Period:
					columnName="nPeriod";
					break;

				case pe.ProjectBudgetAmtByAcctProperty.BudgetAmt:
					columnName="dBgtAmt";
					break;

				case pe.ProjectBudgetAmtByAcctProperty.AmtType:
					columnName="nAmtType";
					break;
			}

			// Stays null for any enum value with no matching case.
			return columnName;
		}

        /// <summary>
        /// <see cref="EntityDLO.AppendValueParameter"/>
        /// </summary>
        protected override IDbDataParameter AppendValueParameter(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
        {
            //Cast to the real DHO
            ProjectBudgetAmtByAcctDHO projectBudgetAmt = (ProjectBudgetAmtByAcctDHO)dho;

            //Create a new IDbDataParameter 
            IDbDataParameter p = command.CreateParameter();

            //Use the property and create a value for it
            switch((pe.ProjectBudgetAmtByAcctProperty)(object) sortOrder.Property)
            {
                // Each case pairs a DHO property with the same DbType that the insert and update
                // parameters use for that column, so sort values and stored values have the same
                // types.
                case pe.ProjectBudgetAmtByAcctProperty.ProjectId:
                    p.Value = projectBudgetAmt.PrjId;                    
                    p.DbType = DbType.Int32;
                    break;

                case pe.ProjectBudgetAmtByAcctProperty.Year:
                    p.Value = projectBudgetAmt.Year;
                    p.DbType = DbType.Int16;
                    break;

                case pe.ProjectBudgetAmtByAcctProperty.Period:
                    p.Value = projectBudgetAmt.Period;
                    p.DbType = DbType.Int16;
                    break;

                case pe.ProjectBudgetAmtByAcctProperty.BudgetAmt:
                    p.Value = projectBudgetAmt.BudgetAmount;
                    p.DbType = DbType.Double;
                    break;

                case pe.ProjectBudgetAmtByAcctProperty.AmtType:
                    p.Value = projectBudgetAmt.AmtType;
                    p.DbType = DbType.Int16;
                    break;

                // Unlike ColumnNameFromEnum, which returns null for an unmatched property, this
                // method throws.
                default:
                    throw new InvalidCastException("Unknown property given.");
            }

            //Set the Params name
            p.ParameterName = parameterName;

            //Add param to the command.
            command.Parameters.Add(p);
            return p;
        }
    
        /// <summary>
        /// <see cref="EntityDLO.LookupKeyColumnNames"/>
        /// </summary>
        protected override string[] LookupKeyColumnNames(KeyInfoBase key)
        {
            string[] columnNames = null;
            // Only the composite PrjBgtAKey form is accepted; any other key type is logged and
            // rejected with an ArgumentException.
            if( key is KeyInfo<PrjBgtAKey>)
            {
                // Names in the same order as the fields of PrjBgtAKey built in GetKeyFromReader.
                columnNames = new string [] { "lPrjId", "lAcctId", "lDptId", "nYear", "nPeriod"};
            }
            else
            {
                Log.Error(LogCategory.DataAccess, "Bad key type given for ProjectBudgetAmtByAcct");
                throw new ArgumentException("Unknown key type", "key");
            }
            return columnNames;
        }

        /// <summary>
        /// <see cref="EntityDLO.FillDHOFromReader(int, IDataRecord, EntityDHO, ref int)"/>
        /// </summary>
        protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
        {
            // The base reads its own columns first and moves currentColumn past them, so the reads
            // below start where the base stopped; if the base read two columns, lPrjId is read at
            // index 2 and currentColumn leaves as 9.
            base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
            ProjectBudgetAmtByAcctDHO projectBudgetAmt = (ProjectBudgetAmtByAcctDHO) baseDHO;

            switch(groupNumber)
            {
                case 0:
                    //1 lPrjId
                    projectBudgetAmt.PrjId = GetInt32(record, currentColumn++, 0); 

                    //2 lAcctId
                    projectBudgetAmt.AcctId = GetInt32(record, currentColumn++, 0); 

                    //3 lDptId
                    projectBudgetAmt.DptId = GetInt32(record, currentColumn++, 0); 

                    //4 nYear
                    projectBudgetAmt.Year = GetInt16(record, currentColumn++, 0);

                    //5 nPeriod
                    projectBudgetAmt.Period = GetInt16(record, currentColumn++, 0);

                    //6 dBgtAmt
                    projectBudgetAmt.BudgetAmount = GetDouble(record, currentColumn++, 0);

                    //7 nAmtType
                    projectBudgetAmt.AmtType = GetInt16(record, currentColumn++, 0);

                    // Set only after all seven fields have been assigned from the record.
                    projectBudgetAmt.IsUnchanged = true;
                    break;

                default:
                    throw new ApplicationException("Group "+groupNumber+" is not supported by "+this.GetType().Name+".");
            }
        }

        /// <summary>
        /// <see cref="EntityDLO.SelectFieldsForGroup"/>
        /// </summary>
        protected override string SelectFieldsForGroup(int groupNumber)
        {
            // Whatever columns the base selects come before this table's seven, which is why
            // FillDHOFromReader calls the base before reading its own.
            string selectFields = base.SelectFieldsForGroup(groupNumber);

            // The separator is added only when the base returned text: an empty base gives just
            // the seven columns, while a base list "x" gives "x, lPrjId, ...".
            if(selectFields != null && selectFields.Length > 0) selectFields+=", ";

            switch(groupNumber)
            {
                case 0:
                    // This order must stay identical to the seven reads in FillDHOFromReader.
                    selectFields+="lPrjId, lAcctId, lDptId, nYear, nPeriod, dBgtAmt, nAmtType";
                    break;

                default:
                    throw new ApplicationException("Group "+groupNumber+" is not supported by "+this.GetType().Name+".");                
            }

            return selectFields;
        }
        
        /// <summary>
        /// <see cref="EntityDLO.GetInsertColumns"/>
        /// </summary>
        protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
        {
            base.GetInsertColumns(columnNames, paramStr);
            // Both builders get a separator together so the column list and the placeholder list
            // stay aligned position by position.
            if(columnNames.Length > 0)
            {
                columnNames.Append(", ");
                paramStr.Append(", ");
            }

            // Each column here lines up with the placeholder at the same position in the next
            // line; reordering one without the other would store values in the wrong columns.
            columnNames.Append("lPrjId, lAcctId, lDptId, nYear, nPeriod, dBgtAmt, nAmtType");
            paramStr.Append("?lPrjId, ?lAcctId, ?lDptId, ?nYear, ?nPeriod, ?dBgtAmt, ?nAmtType");
        }

        /// <summary>
        /// <see cref="EntityDLO.AddInsertCommandParametersForDHO"/>
        /// </summary>
        protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            //Do the base classes.
            base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
            ProjectBudgetAmtByAcctDHO ProjectBudgetAmtByAcctDHO = (ProjectBudgetAmtByAcctDHO)baseDHO;

            // Parameter names must match the placeholders written by GetInsertColumns.
            AddParameter(command, isReusingCmd, "?lPrjId", DbType.Int32, ProjectBudgetAmtByAcctDHO.PrjId);  
            AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, ProjectBudgetAmtByAcctDHO.AcctId);  
            AddParameter(command, isReusingCmd, "?lDptId", DbType.Int32, ProjectBudgetAmtByAcctDHO.DptId);  
            AddParameter(command, isReusingCmd, "?nYear", DbType.Int16, ProjectBudgetAmtByAcctDHO.Year);
            AddParameter(command, isReusingCmd, "?nPeriod", DbType.Int16, ProjectBudgetAmtByAcctDHO.Period);
            AddParameter(command, isReusingCmd, "?dBgtAmt", DbType.Double, ProjectBudgetAmtByAcctDHO.BudgetAmount);
            AddParameter(command, isReusingCmd, "?nAmtType", DbType.Int16, ProjectBudgetAmtByAcctDHO.AmtType);
        }

        /// <summary>
        /// <see cref="EntityDLO.AddUpdateCommandParametersForDHO"/>
        /// </summary>
        protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            //Do the base classes.
            base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);            
            ProjectBudgetAmtByAcctDHO projectBudgetAmt = (ProjectBudgetAmtByAcctDHO)baseDHO;

            // Group 0 sets all seven columns, including the five key columns.
            switch(groupNumber)
            {
                case 0:
                    AddParameter(command, isReusingCmd, "?lPrjId", DbType.Int32, projectBudgetAmt.PrjId);  
                    AddParameter(command, isReusingCmd, "?lAcctId", DbType.Int32, projectBudgetAmt.AcctId);  
                    AddParameter(command, isReusingCmd, "?lDptId", DbType.Int32, projectBudgetAmt.DptId);  
                    AddParameter(command, isReusingCmd, "?nYear", DbType.Int16, projectBudgetAmt.Year);
                    AddParameter(command, isReusingCmd, "?nPeriod", DbType.Int16, projectBudgetAmt.Period);
                    AddParameter(command, isReusingCmd, "?dBgtAmt", DbType.Double, projectBudgetAmt.BudgetAmount);
                    AddParameter(command, isReusingCmd, "?nAmtType", DbType.Int16, projectBudgetAmt.AmtType);
                    break;

                default:
                    throw new ApplicationException("Group "+groupNumber+" is not supported by "+this.GetType().Name+".");                
            }                        
        }

        /// <summary>
        /// <see cref="EntityDLO.AddUpdateWhereParametersForDHO"/>
        /// </summary>
        protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
        {
            //Do the base classes.
            base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);            
            ProjectBudgetAmtByAcctDHO projectBudgetAmt = (ProjectBudgetAmtByAcctDHO)baseDHO;            

            // The "Wh" prefix keeps WHERE parameters separate from the SET parameters for the same
            // columns; these names must match those written by GetWhereClause.
            AddParameter(command, isReusingCmd, "?WhlPrjId", DbType.Int32, projectBudgetAmt.PrjId);  
            AddParameter(command, isReusingCmd, "?WhlAcctId", DbType.Int32, projectBudgetAmt.AcctId);  
            AddParameter(command, isReusingCmd, "?WhlDptId", DbType.Int32, projectBudgetAmt.DptId);  
            AddParameter(command, isReusingCmd, "?WhnYear", DbType.Int16, projectBudgetAmt.Year);
            AddParameter(command, isReusingCmd, "?WhnPeriod", DbType.Int16, projectBudgetAmt.Period);
        }

        /// <summary>
        /// <see cref="EntityDLO.GetUpdateColumnsForGroup"/>
        /// </summary>
        protected override string GetUpdateColumnsForGroup(int groupNumber)
        {
            string updateColumns = base.GetUpdateColumnsForGroup(groupNumber);
            // Same separator rule as SelectFieldsForGroup: a comma is added only when the base
            // returned columns.
            if(updateColumns != null && updateColumns.Length > 0) updateColumns+=", ";

            switch(groupNumber)
            {
                case 0:
                    // Placeholder names here must match those bound in
                    // AddUpdateCommandParametersForDHO.
                    updateColumns+= "lPrjId = ?lPrjId, lAcctId = ?lAcctId, lDptId = ?lDptId, nYear = ?nYear, nPeriod = ?nPeriod, " +
                                    "dBgtAmt = ?dBgtAmt, nAmtType = ?nAmtType";
                    break;

                default:
                    throw new ApplicationException("Group "+groupNumber+" is not supported by "+this.GetType().Name+".");
            }
            return updateColumns;
        }

        /// <summary>
        /// <see cref="EntityDLO.GetWhereClause"/>
        /// </summary>
        protected override string GetWhereClause()
        {
            string whereClause = base.GetWhereClause();
                        
            // With no base condition, the five-column key match is the whole WHERE clause.
            if(whereClause == null || whereClause.Length == 0)
            {
                whereClause = "lPrjId = ?WhlPrjId AND lAcctId = ?WhlAcctId AND lDptId = ?WhlDptId AND " +
                              "nYear = ?WhnYear AND nPeriod = ?WhnPeriod";
            }
            else
            {
                // With a base condition, both parts are wrapped in parentheses before joining,
                // e.g. "(base) AND (lPrjId = ?WhlPrjId AND ...)", so an OR inside the base
                // condition cannot bind to the key terms.
                whereClause = String.Format("({0}) AND ({1})", whereClause, 
                                            "lPrjId = ?WhlPrjId AND lAcctId = ?WhlAcctId AND lDptId = ?WhlDptId AND nYear = ?WhnYear AND nPeriod = ?WhnPeriod");
            }                        

            return whereClause;
        }
		#endregion
	}
}
