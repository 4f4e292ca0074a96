/*
 * Maps report option rows in the tRptOpts table to ReportOptionsDataDHO objects and back, for a
 * shared framework base class that builds and runs the SQL. Every read, insert and update handles
 * a single column group, 0, and lists the same 46 columns in the same order: SelectFieldsForGroup
 * and FillDHOFromReader, GetInsertColumns and AddInsertCommandParametersForDHO, and
 * GetUpdateColumnsForGroup and AddUpdateCommandParametersForDHO must stay in step with each other.
 * Rows are keyed by the integer lId column, which the where clause matches through the ?WhlId
 * parameter. The base class's own fields and clauses always come first, and this class appends to
 * them.
 */
#pragma warning disable 1591


using System;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using MySql.Data.MySqlClient;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;


namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// DLO class for <see cref="ReportOptionsData"/>.  This is also the base
	/// DLO for all the <see cref="ReportOptionsData"/> subtype DLOs.
	/// </summary>
	/// <remarks>
	/// This class is DEPRECATED, use <see cref="Sage.DALRONO.ACS.Framework.DataAccess.ContextualDbLayer"/> instead.
	/// See <see cref="Sage.DALRONO.ACS.Framework.DataAccess.ContextualDbLayer"/> for more details.
	/// </remarks>
	public class ReportOptionsDataDLO : SimplyDLO
	{
		#region Constructors

		/// <summary>
		/// Singleton for the DLO.
		/// </summary>
		private static ReportOptionsDataDLO s_DLO;

		/// <summary>
		/// Constructor.
		/// </summary>
		protected ReportOptionsDataDLO()
		{
		}

		#endregion

		#region Overridden SimplyDLO methods

		/// <summary>
		/// See <see cref="DataLayerObject.TableName"/> for more info.
		/// </summary>
		public override string TableName
		{
			// The base class uses this name when it builds SQL for this entity, so every column
			// named in this class must exist in this table.
			get { return "tRptOpts"; }
		}

		/// <summary>
		/// See <see cref="SimplyDLO.PrimaryKeyColumnNames"/> for more info.
		/// </summary>
		public override string PrimaryKeyColumnNames
		{
			// This is the same column that LookupKeyColumnNames returns, that GetWhereClause tests
			// and that ColumnNameFromEnum maps ReportOptionsID to.
			get { return "lId"; }
		}

		/// <summary>
		/// See <see cref="SimplyDLO.RevisionColumnNames"/> for more info.
		/// </summary>
		public override string RevisionColumnNames
		{
			// No revision column is named here, and GetWhereClause adds only the lId test, so
			// nothing in this class adds a revision check to an update.
			get { return ""; }
		}

		/// <summary>
		/// See <see cref="Sage.DALRONO.ACS.Framework.DataAccess.EntityDLO.CreateDHO"/> for more info.
		/// </summary>
		public override EntityDHO CreateDHO()
		{
			// Every other method in this class casts the incoming EntityDHO to
			// ReportOptionsDataDHO, so the objects handed to them must come from this factory or a
			// subtype of it.
			return new ReportOptionsDataDHO();
		}

		/// <summary>
		/// See <see cref="Sage.DALRONO.ACS.Framework.DataAccess.EntityDLO.GetKeyFromReader"/> for more info.
		/// </summary>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// This reads the key from ordinal 0 and falls back to 0 when the value is missing. The
			// column is lId only when the base select list contributes no columns ahead of group
			// 0's list.
			int id = GetInt32(reader, 0, 0);
			// LookupKeyColumnNames accepts only this KeyInfo<int> shape, so keys built here can be
			// used for lookups.
			return new KeyInfo<int>(id);
		}

		/// <summary>
		/// See <see cref="Sage.DALRONO.ACS.Framework.DataAccess.EntityDLO.AssignNextPID"/> for more info.
		/// </summary>
		protected override void AssignNextPID(EntityDHO dho, int nextID)
		{
			// The cast throws InvalidCastException if the DHO is of another type.
			ReportOptionsDataDHO optionDHO = (ReportOptionsDataDHO) dho;
			// The id stored here is the value that AddInsertCommandParametersForDHO later sends as
			// ?lId.
			optionDHO.ReportOptionsID = nextID;
		}

		/// <summary>
		/// See <see cref="Sage.DALRONO.ACS.Framework.DataAccess.EntityDLO.ColumnNameFromEnum"/> for more info.
		/// </summary>
		protected override string ColumnNameFromEnum(Enum value)
		{
			// This stays null for any property the switch does not list, and that null is what the
			// caller receives.
			string ret = null;

			// Unboxing the Enum to ReportOptionsDataProperty throws InvalidCastException if the
			// value belongs to a different enum type.
			ReportOptionsDataProperty eValue = (ReportOptionsDataProperty)value;

			// Each column name returned here must match the spelling used in the select, insert
			// and update strings below. For example, ComboBx10 maps to lComboBx10, not
			// lComboBox10.
			switch (eValue)
			{
				case ReportOptionsDataProperty.ReportOptionsID:
					ret = "lId";
					break;
		
				case ReportOptionsDataProperty.UserID:
					ret = "lUserId";
					break;
		
				case ReportOptionsDataProperty.ReportTypeID:
					ret = "lRptType";
					break;
		
				case ReportOptionsDataProperty.LastUsed:
					ret = "bLastUsed";
					break;
		
				case ReportOptionsDataProperty.ReportID:
					ret = "lReportId";
					break;
		
				case ReportOptionsDataProperty.Name:
					ret = "szName";
					break;
		
				case ReportOptionsDataProperty.ReportGroupID:
					ret = "lRptGrpId";
					break;
		
				case ReportOptionsDataProperty.CustomizedColumns:
					ret = "bCustCols";
					break;
		
				case ReportOptionsDataProperty.CheckOptions:
					ret = "szChkOptn";
					break;
		
				case ReportOptionsDataProperty.Date1:
					ret = "dtDate1";
					break;
		
				case ReportOptionsDataProperty.Date2:
					ret = "dtDate2";
					break;
		
				case ReportOptionsDataProperty.Date3:
					ret = "dtDate3";
					break;
		
				case ReportOptionsDataProperty.Date4:
					ret = "dtDate4";
					break;
		
				case ReportOptionsDataProperty.RadioBtn1:
					ret = "nRadioBtn1";
					break;
		
				case ReportOptionsDataProperty.RadioBtn2:
					ret = "nRadioBtn2";
					break;
		
				case ReportOptionsDataProperty.RadioBtn3:
					ret = "nRadioBtn3";
					break;
		
				case ReportOptionsDataProperty.RadioBtn4:
					ret = "nRadioBtn4";
					break;
		
				case ReportOptionsDataProperty.ComboBox1:
					ret = "lComboBox1";
					break;
		
				case ReportOptionsDataProperty.ComboBox2:
					ret = "lComboBox2";
					break;
		
				case ReportOptionsDataProperty.ComboBox3:
					ret = "lComboBox3";
					break;
		
				case ReportOptionsDataProperty.ComboBox4:
					ret = "lComboBox4";
					break;
		
				case ReportOptionsDataProperty.ComboBox5:
					ret = "lComboBox5";
					break;
		
				case ReportOptionsDataProperty.ComboBox6:
					ret = "lComboBox6";
					break;
		
				case ReportOptionsDataProperty.ComboBox7:
					ret = "lComboBox7";
					break;
		
				case ReportOptionsDataProperty.ComboBox8:
					ret = "lComboBox8";
					break;
		
				case ReportOptionsDataProperty.Text1:
					ret = "szText1";
					break;
		
				case ReportOptionsDataProperty.Text2:
					ret = "szText2";
					break;
		
				case ReportOptionsDataProperty.MiscOpt1:
					ret = "dMiscOpt1";
					break;
		
				case ReportOptionsDataProperty.MiscOpt2:
					ret = "dMiscOpt2";
					break;
		
				case ReportOptionsDataProperty.MiscOpt3:
					ret = "dMiscOpt3";
					break;
		
				case ReportOptionsDataProperty.TmplType:
					ret = "nTmplType";
					break;
		
				case ReportOptionsDataProperty.Date5:
					ret = "dtDate5";
					break;
		
				case ReportOptionsDataProperty.Date6:
					ret = "dtDate6";
					break;
		
				case ReportOptionsDataProperty.Date7:
					ret = "dtDate7";
					break;
		
				case ReportOptionsDataProperty.Date8:
					ret = "dtDate8";
					break;
		
				case ReportOptionsDataProperty.ComboBox9:
					ret = "lComboBox9";
					break;
		
				case ReportOptionsDataProperty.ComboBx10:
					ret = "lComboBx10";
					break;
		
				case ReportOptionsDataProperty.ComboBx11:
					ret = "lComboBx11";
					break;
		
				case ReportOptionsDataProperty.ComboBx12:
					ret = "lComboBx12";
					break;
		
				case ReportOptionsDataProperty.ComboBx13:
					ret = "lComboBx13";
					break;
		
				case ReportOptionsDataProperty.ComboBx14:
					ret = "lComboBx14";
					break;
		
				case ReportOptionsDataProperty.ComboBx15:
					ret = "lComboBx15";
					break;
		
				case ReportOptionsDataProperty.PageFooter:
					ret = "sPgFooter";
					break;
		
				case ReportOptionsDataProperty.ReportFooter:
					ret = "sRptFooter";
					break;
		
				case ReportOptionsDataProperty.IsDrillDown:
					ret = "bDrillDown";
					break;
		
				case ReportOptionsDataProperty.ComboBx16:
					ret = "lComboBx16";
					break;

				// Unmapped properties fall through with ret still null. No exception is raised
				// here, unlike AppendValueParameter.
				default:
					break;
			}
		
			return ret;
		}

		/// <summary>
		/// See <see cref="EntityDLO.AppendValueParameter"/> for more info.
		/// </summary>
		/// <param name="command">Command to append to</param>
		/// <param name="parameterName">Parameter name to use</param>
		/// <param name="sortOrder">Current property to append</param>
		/// <param name="dho">DHO being saved to the database</param>
		protected override IDbDataParameter AppendValueParameter(IDbCommand command,
			string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			// The cast assumes a ReportOptionsDataDHO and throws InvalidCastException otherwise.
			ReportOptionsDataDHO entityDHO = (ReportOptionsDataDHO) dho;
			// The parameter is created by the command itself, so its provider-specific type
			// matches the command it will be added to.
			IDbDataParameter param = command.CreateParameter();

			// Each case copies one DHO property and sets a DbType that matches the one
			// AddInsertCommandParametersForDHO uses for the same column.
			switch ((ReportOptionsDataProperty) sortOrder.Property)
			{
				case ReportOptionsDataProperty.ReportOptionsID:
					param.Value = entityDHO.ReportOptionsID;
					param.DbType = DbType.Int32;
					break;
				case ReportOptionsDataProperty.UserID:
					param.Value = entityDHO.UserID;
					param.DbType = DbType.Int32;
					break;
				case ReportOptionsDataProperty.ReportTypeID:
					param.Value = entityDHO.ReportTypeID;
					param.DbType = DbType.Int32;
					break;
				case ReportOptionsDataProperty.LastUsed:
					// The Boolean flag is sent as DbType.Byte, in the same way the insert and
					// update paths send bLastUsed.
					param.Value = entityDHO.LastUsed;
					param.DbType = DbType.Byte;
					break;
				case ReportOptionsDataProperty.ReportID:
					param.Value = entityDHO.ReportID;
					param.DbType = DbType.Int32;
					break;
				case ReportOptionsDataProperty.Name:
					param.Value = entityDHO.Name;
					param.DbType = DbType.String;
					// Size is set to the current string length. For example, a name of "Sales"
					// gives a size of 5.
					param.Size = entityDHO.Name.Length;
					break;
				case ReportOptionsDataProperty.ReportGroupID:
					param.Value = entityDHO.ReportGroupID;
					param.DbType = DbType.Int32;
					break;
				case ReportOptionsDataProperty.CustomizedColumns:
					param.Value = entityDHO.CustomizedColumns;
					param.DbType = DbType.Byte;
					break;
				case ReportOptionsDataProperty.CheckOptions:
					param.Value = entityDHO.CheckOptions;
					param.DbType = DbType.String;
					param.Size = entityDHO.CheckOptions.Length;
					break;
				case ReportOptionsDataProperty.Date1:
					param.Value = entityDHO.Date1;
					param.DbType = DbType.DateTime;
					break;
				case ReportOptionsDataProperty.Date2:
					param.Value = entityDHO.Date2;
					param.DbType = DbType.DateTime;
					break;
				case ReportOptionsDataProperty.Date3:
					param.Value = entityDHO.Date3;
					param.DbType = DbType.DateTime;
					break;
				case ReportOptionsDataProperty.Date4:
					param.Value = entityDHO.Date4;
					param.DbType = DbType.DateTime;
					break;
				case ReportOptionsDataProperty.RadioBtn1:
					param.Value = entityDHO.RadioBtn1;
					// The radio button values are 16-bit, matching the GetInt16 reads in
					// FillDHOFromReader.
					param.DbType = DbType.Int16;
					break;
				case ReportOptionsDataProperty.RadioBtn2:
					param.Value = entityDHO.RadioBtn2;
					param.DbType = DbType.Int16;
					break;
				case ReportOptionsDataProperty.RadioBtn3:
					param.Value = entityDHO.RadioBtn3;
					param.DbType = DbType.Int16;
					break;
				case ReportOptionsDataProperty.RadioBtn4:
					param.Value = entityDHO.RadioBtn4;
					param.DbType = DbType.Int16;
					break;
				case ReportOptionsDataProperty.ComboBox1:
					param.Value = entityDHO.ComboBox1;
					param.DbType = DbType.Int32;
					break;
				case ReportOptionsDataProperty.ComboBox2:
					param.Value = entityDHO.ComboBox2;
					param.DbType = DbType.Int32;
					break;
				case ReportOptionsDataProperty.ComboBox3:
					param.Value = entityDHO.ComboBox3;
					param.DbType = DbType.Int32;
					break;
				case ReportOptionsDataProperty.ComboBox4:
					param.Value = entityDHO.ComboBox4;
					param.DbType = DbType.Int32;
					break;
				case ReportOptionsDataProperty.ComboBox5:
					param.Value = entityDHO.ComboBox5;
					param.DbType = DbType.Int32;
					break;
				case ReportOptionsDataProperty.ComboBox6:
					param.Value = entityDHO.ComboBox6;
					param.DbType = DbType.Int32;
					break;
				case ReportOptionsDataProperty.ComboBox7:
					param.Value = entityDHO.ComboBox7;
					param.DbType = DbType.Int32;
					break;
				case ReportOptionsDataProperty.ComboBox8:
					param.Value = entityDHO.ComboBox8;
					param.DbType = DbType.Int32;
					break;
				case ReportOptionsDataProperty.Text1:
					param.Value = entityDHO.Text1;
					param.DbType = DbType.String;
					param.Size = entityDHO.Text1.Length;
					break;
				case ReportOptionsDataProperty.Text2:
					param.Value = entityDHO.Text2;
					param.DbType = DbType.String;
					param.Size = entityDHO.Text2.Length;
					break;
				case ReportOptionsDataProperty.MiscOpt1:
					param.Value = entityDHO.MiscOpt1;
					// The misc options are doubles, matching the GetDouble reads.
					param.DbType = DbType.Double;
					break;
				case ReportOptionsDataProperty.MiscOpt2:
					param.Value = entityDHO.MiscOpt2;
					param.DbType = DbType.Double;
					break;
				case ReportOptionsDataProperty.MiscOpt3:
					param.Value = entityDHO.MiscOpt3;
					param.DbType = DbType.Double;
					break;
				case ReportOptionsDataProperty.TmplType:
					param.Value = entityDHO.TmplType;
					param.DbType = DbType.Int16;
					break;
				case ReportOptionsDataProperty.Date5:
					param.Value = entityDHO.Date5;
					param.DbType = DbType.DateTime;
					break;
				case ReportOptionsDataProperty.Date6:
					param.Value = entityDHO.Date6;
					param.DbType = DbType.DateTime;
					break;
				case ReportOptionsDataProperty.Date7:
					param.Value = entityDHO.Date7;
					param.DbType = DbType.DateTime;
					break;
				case ReportOptionsDataProperty.Date8:
					param.Value = entityDHO.Date8;
					param.DbType = DbType.DateTime;
					break;
				case ReportOptionsDataProperty.ComboBox9:
					param.Value = entityDHO.ComboBox9;
					param.DbType = DbType.Int32;
					break;
				case ReportOptionsDataProperty.ComboBx10:
					param.Value = entityDHO.ComboBx10;
					param.DbType = DbType.Int32;
					break;
				case ReportOptionsDataProperty.ComboBx11:
					param.Value = entityDHO.ComboBx11;
					param.DbType = DbType.Int32;
					break;
				case ReportOptionsDataProperty.ComboBx12:
					param.Value = entityDHO.ComboBx12;
					param.DbType = DbType.Int32;
					break;
				case ReportOptionsDataProperty.ComboBx13:
					param.Value = entityDHO.ComboBx13;
					param.DbType = DbType.Int32;
					break;
				case ReportOptionsDataProperty.ComboBx14:
					param.Value = entityDHO.ComboBx14;
					param.DbType = DbType.Int32;
					break;
				case ReportOptionsDataProperty.ComboBx15:
					param.Value = entityDHO.ComboBx15;
					param.DbType = DbType.Int32;
					break;
				case ReportOptionsDataProperty.PageFooter:
					param.Value = entityDHO.PageFooter;
					param.DbType = DbType.String;
					param.Size = entityDHO.PageFooter.Length;
					break;
				case ReportOptionsDataProperty.ReportFooter:
					param.Value = entityDHO.ReportFooter;
					param.DbType = DbType.String;
					param.Size = entityDHO.ReportFooter.Length;
					break;
				case ReportOptionsDataProperty.IsDrillDown:
					param.Value = entityDHO.IsDrillDown;
					// Like the other flags, IsDrillDown is sent as a byte.
					param.DbType = DbType.Byte;
					break;
				case ReportOptionsDataProperty.ComboBx16:
					param.Value = entityDHO.ComboBx16;
					param.DbType = DbType.Int32;
					break;

				default:
					// Any property without a case ends here and throws before a parameter is named
					// or added, so the command is left unchanged.
					throw new System.InvalidCastException("Unknown property given.");
			}

			// The name is set once after the switch, so every case shares it. The parameter is
			// added to the command and also returned to the caller.
			param.ParameterName = parameterName;
			command.Parameters.Add(param);

			return param;
		}

		/// <summary>
		/// See <see cref="SimplyDLO.LookupKeyColumnNames"/> for more info.
		/// </summary>
		/// <param name="key">Type of key to use to look up columns</param>
		/// <returns>All the columns to use in the where clause</returns>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			// The only supported key is a single integer id, which maps to one column.
			string[] keyColumns = null;

			// This is the same key shape that GetKeyFromReader produces.
			if (key is KeyInfo<int>)
			{
				keyColumns = new string[] 
					{
					 "lId"
		 						};
			}
			else
			{
				// Any other key type is logged under the Application category and then rejected.
				// No column list is ever returned for it.
				Log.Error(LogCategory.Application, "Bad key type given for ReportOptionsData");
				throw new ArgumentException("Unknown key type", "key");
			}

			return keyColumns;
		}

		/// <summary>
		/// See <see cref="Sage.DALRONO.ACS.Framework.DataAccess.EntityDLO.FillDHOFromReader"/> for more info.
		/// </summary>
		/// <param name="groupNumber">Group to fill</param>
		/// <param name="record">Where to get the data from</param>
		/// <param name="baseDHO">DHO to put data into</param>
		/// <param name="currentColumn">
		/// The current column, to enable ordinal return, must be reset to 0 by the caller before each SELECT
		/// statement is executed.
		/// </param>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record,
			EntityDHO baseDHO, ref int currentColumn)
		{
			// The base class fills its own fields first and advances currentColumn past them, so
			// the reads below start right after the base columns.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

			ReportOptionsDataDHO entityDHO = (ReportOptionsDataDHO) baseDHO;
			// Group 0 is the only group this class can read. Any other number throws after the
			// base fill has already run.
			switch (groupNumber)
			{
				case 0:
					// Each read takes the next ordinal, so the order here must match
					// SelectFieldsForGroup exactly. If the base contributes no columns, lId is
					// read at 0, szName at 5 and lComboBx16 at 45, and currentColumn ends at 46.
					entityDHO.ReportOptionsID = GetInt32(record, currentColumn++, 0);
					entityDHO.UserID = GetInt32(record, currentColumn++, 0);
					entityDHO.ReportTypeID = GetInt32(record, currentColumn++, 0);
					// The byte columns are read back as Booleans, with false as the default, which
					// mirrors how LastUsed is written as DbType.Byte.
					entityDHO.LastUsed = GetBooleanByte(record, currentColumn++, false);
					entityDHO.ReportID = GetInt32(record, currentColumn++, 0);
					// String columns default to String.Empty rather than null when the value is
					// missing.
					entityDHO.Name = GetString(record, currentColumn++, String.Empty);
					entityDHO.ReportGroupID = GetInt32(record, currentColumn++, 0);
					entityDHO.CustomizedColumns = GetBooleanByte(record, currentColumn++, false);
					entityDHO.CheckOptions = GetString(record, currentColumn++, String.Empty);
					// The date columns are read through GetNullableDateTime and have no default
					// argument.
					entityDHO.Date1 = GetNullableDateTime(record, currentColumn++);
					entityDHO.Date2 = GetNullableDateTime(record, currentColumn++);
					entityDHO.Date3 = GetNullableDateTime(record, currentColumn++);
					entityDHO.Date4 = GetNullableDateTime(record, currentColumn++);
					// The radio button columns are read as Int16 with a default of 0.
					entityDHO.RadioBtn1 = GetInt16(record, currentColumn++, 0);
					entityDHO.RadioBtn2 = GetInt16(record, currentColumn++, 0);
					entityDHO.RadioBtn3 = GetInt16(record, currentColumn++, 0);
					entityDHO.RadioBtn4 = GetInt16(record, currentColumn++, 0);
					entityDHO.ComboBox1 = GetInt32(record, currentColumn++, 0);
					entityDHO.ComboBox2 = GetInt32(record, currentColumn++, 0);
					entityDHO.ComboBox3 = GetInt32(record, currentColumn++, 0);
					entityDHO.ComboBox4 = GetInt32(record, currentColumn++, 0);
					entityDHO.ComboBox5 = GetInt32(record, currentColumn++, 0);
					entityDHO.ComboBox6 = GetInt32(record, currentColumn++, 0);
					entityDHO.ComboBox7 = GetInt32(record, currentColumn++, 0);
					entityDHO.ComboBox8 = GetInt32(record, currentColumn++, 0);
					entityDHO.Text1 = GetString(record, currentColumn++, String.Empty);
					entityDHO.Text2 = GetString(record, currentColumn++, String.Empty);
					entityDHO.MiscOpt1 = GetDouble(record, currentColumn++, 0);
					entityDHO.MiscOpt2 = GetDouble(record, currentColumn++, 0);
					entityDHO.MiscOpt3 = GetDouble(record, currentColumn++, 0);
					// This uses the GetInt16 overload without a default and casts the result to
					// TemplateType. The insert and update paths convert it back to Int16.
					entityDHO.TmplType = (TemplateType)GetInt16(record, currentColumn++);
					entityDHO.Date5 = GetNullableDateTime(record, currentColumn++);
					entityDHO.Date6 = GetNullableDateTime(record, currentColumn++);
					entityDHO.Date7 = GetNullableDateTime(record, currentColumn++);
					entityDHO.Date8 = GetNullableDateTime(record, currentColumn++);
					entityDHO.ComboBox9 = GetInt32(record, currentColumn++, 0);
					entityDHO.ComboBx10 = GetInt32(record, currentColumn++, 0);
					entityDHO.ComboBx11 = GetInt32(record, currentColumn++, 0);
					entityDHO.ComboBx12 = GetInt32(record, currentColumn++, 0);
					entityDHO.ComboBx13 = GetInt32(record, currentColumn++, 0);
					entityDHO.ComboBx14 = GetInt32(record, currentColumn++, 0);
					entityDHO.ComboBx15 = GetInt32(record, currentColumn++, 0);
					entityDHO.PageFooter = GetString(record, currentColumn++, String.Empty);
					entityDHO.ReportFooter = GetString(record, currentColumn++, String.Empty);
					entityDHO.IsDrillDown = GetBooleanByte(record, currentColumn++, false);
					// This is the 46th column of group 0. A column added to the select list must
					// be read here in the same position.
					entityDHO.ComboBx16 = GetInt32(record, currentColumn++, 0);
					break;

				default:
					// GetType().Name reports the runtime type, so a subtype shows its own name.
					// For example, group 1 gives "Group 1 is not supported by
					// ReportOptionsDataDLO."
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
			// The DHO is marked unchanged because it now holds exactly what the row contained, so
			// it does not start out as modified.
			entityDHO.IsUnchanged = true;
		}

		/// <summary>
		/// See <see cref="EntityDLO.SelectFieldsForGroup"/> for more info.
		/// </summary>
		/// <remarks>
		/// Only fields that should be selected for the given group should be defined here,
		/// do not put joins or anything else into this function.
		/// </remarks>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			// The base fields are placed before this class's columns, which is why
			// FillDHOFromReader also calls the base first.
			string selectStr = base.SelectFieldsForGroup(groupNumber);

			// A comma separator is added only when the base returned some fields, so an empty or
			// null base gives a list that starts directly with lId.
			if ((selectStr != null) && (selectStr.Length > 0))
			{
				selectStr += ", ";
			}

			switch (groupNumber)
			{
				case 0:
					// The 46 columns are listed in the order FillDHOFromReader reads them. The
					// line breaks inside the verbatim string are only whitespace in the SQL.
					selectStr += @"lId, lUserId, lRptType, bLastUsed, lReportId, szName, lRptGrpId, bCustCols, szChkOptn, dtDate1, dtDate2, 
                        dtDate3, dtDate4, nRadioBtn1, nRadioBtn2, nRadioBtn3, nRadioBtn4, lComboBox1, lComboBox2, lComboBox3, lComboBox4, lComboBox5, 
                        lComboBox6, lComboBox7, lComboBox8, szText1, szText2, dMiscOpt1, dMiscOpt2, dMiscOpt3, nTmplType, dtDate5, dtDate6, 
                        dtDate7, dtDate8, lComboBox9, lComboBx10, lComboBx11, lComboBx12, lComboBx13, lComboBx14, lComboBx15, sPgFooter, sRptFooter, 
                        bDrillDown, lComboBx16";
					
					break;

				default:
					// Unsupported groups throw with the same message format used by the fill and
					// update methods.
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}

			return selectStr;
		}

		/// <summary>
		/// See <see cref="SimplyDLO.GetInsertColumns"/> for more info.
		/// </summary>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			// The base insert columns and placeholders go first, keeping the column list and the
			// value list aligned position by position.
			base.GetInsertColumns(columnNames, paramStr);

			// The separator is added to both builders together, so the two lists keep the same
			// number of entries.
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}

			// lId is inserted explicitly instead of being left to the database, using the id that
			// AssignNextPID writes into the DHO.
			columnNames.Append("lId, lUserId, lRptType, bLastUsed, lReportId, szName, lRptGrpId, bCustCols, szChkOptn, dtDate1, dtDate2, dtDate3, dtDate4, nRadioBtn1, nRadioBtn2, nRadioBtn3, nRadioBtn4, lComboBox1, lComboBox2, lComboBox3, lComboBox4, lComboBox5, lComboBox6, lComboBox7, lComboBox8, szText1, szText2, dMiscOpt1, dMiscOpt2, dMiscOpt3, nTmplType, dtDate5, dtDate6, dtDate7, dtDate8, lComboBox9, lComboBx10, lComboBx11, lComboBx12, lComboBx13, lComboBx14, lComboBx15, sPgFooter, sRptFooter, bDrillDown, lComboBx16");
			// Each ?name placeholder here must have a matching parameter added in
			// AddInsertCommandParametersForDHO. The ? prefix is the parameter marker used with the
			// MySql.Data provider that this file imports.
			paramStr.Append("?lId, ?lUserId, ?lRptType, ?bLastUsed, ?lReportId, ?szName, ?lRptGrpId, ?bCustCols, ?szChkOptn, ?dtDate1, ?dtDate2, ?dtDate3, ?dtDate4, ?nRadioBtn1, ?nRadioBtn2, ?nRadioBtn3, ?nRadioBtn4, ?lComboBox1, ?lComboBox2, ?lComboBox3, ?lComboBox4, ?lComboBox5, ?lComboBox6, ?lComboBox7, ?lComboBox8, ?szText1, ?szText2, ?dMiscOpt1, ?dMiscOpt2, ?dMiscOpt3, ?nTmplType, ?dtDate5, ?dtDate6, ?dtDate7, ?dtDate8, ?lComboBox9, ?lComboBx10, ?lComboBx11, ?lComboBx12, ?lComboBx13, ?lComboBx14, ?lComboBx15, ?sPgFooter, ?sRptFooter, ?bDrillDown, ?lComboBx16");
		}

		/// <summary>
		/// See <see cref="SimplyDLO.AddInsertCommandParametersForDHO"/> for more info.
		/// </summary>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO,
			IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			// The base parameters are added first, mirroring the order in GetInsertColumns.
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);

			ReportOptionsDataDHO entityDHO = (ReportOptionsDataDHO) baseDHO;

			// Each call binds one placeholder from GetInsertColumns. isReusingCmd is passed on
			// unchanged, so the way AddParameter handles a command being reused is the same for
			// every column.
			AddParameter(command, isReusingCmd, "?lId", DbType.Int32, entityDHO.ReportOptionsID);
			AddParameter(command, isReusingCmd, "?lUserId", DbType.Int32, entityDHO.UserID);
			AddParameter(command, isReusingCmd, "?lRptType", DbType.Int32, entityDHO.ReportTypeID);
			// Boolean properties are passed with DbType.Byte, which matches how FillDHOFromReader
			// reads them back with GetBooleanByte.
			AddParameter(command, isReusingCmd, "?bLastUsed", DbType.Byte, entityDHO.LastUsed);
			AddParameter(command, isReusingCmd, "?lReportId", DbType.Int32, entityDHO.ReportID);
			AddParameter(command, isReusingCmd, "?szName", DbType.String, entityDHO.Name);
			AddParameter(command, isReusingCmd, "?lRptGrpId", DbType.Int32, entityDHO.ReportGroupID);
			AddParameter(command, isReusingCmd, "?bCustCols", DbType.Byte, entityDHO.CustomizedColumns);
			AddParameter(command, isReusingCmd, "?szChkOptn", DbType.String, entityDHO.CheckOptions);
			AddParameter(command, isReusingCmd, "?dtDate1", DbType.DateTime, entityDHO.Date1);
			AddParameter(command, isReusingCmd, "?dtDate2", DbType.DateTime, entityDHO.Date2);
			AddParameter(command, isReusingCmd, "?dtDate3", DbType.DateTime, entityDHO.Date3);
			AddParameter(command, isReusingCmd, "?dtDate4", DbType.DateTime, entityDHO.Date4);
			AddParameter(command, isReusingCmd, "?nRadioBtn1", DbType.Int16, entityDHO.RadioBtn1);
			AddParameter(command, isReusingCmd, "?nRadioBtn2", DbType.Int16, entityDHO.RadioBtn2);
			AddParameter(command, isReusingCmd, "?nRadioBtn3", DbType.Int16, entityDHO.RadioBtn3);
			AddParameter(command, isReusingCmd, "?nRadioBtn4", DbType.Int16, entityDHO.RadioBtn4);
			AddParameter(command, isReusingCmd, "?lComboBox1", DbType.Int32, entityDHO.ComboBox1);
			AddParameter(command, isReusingCmd, "?lComboBox2", DbType.Int32, entityDHO.ComboBox2);
			AddParameter(command, isReusingCmd, "?lComboBox3", DbType.Int32, entityDHO.ComboBox3);
			AddParameter(command, isReusingCmd, "?lComboBox4", DbType.Int32, entityDHO.ComboBox4);
			AddParameter(command, isReusingCmd, "?lComboBox5", DbType.Int32, entityDHO.ComboBox5);
			AddParameter(command, isReusingCmd, "?lComboBox6", DbType.Int32, entityDHO.ComboBox6);
			AddParameter(command, isReusingCmd, "?lComboBox7", DbType.Int32, entityDHO.ComboBox7);
			AddParameter(command, isReusingCmd, "?lComboBox8", DbType.Int32, entityDHO.ComboBox8);
			AddParameter(command, isReusingCmd, "?szText1", DbType.String, entityDHO.Text1);
			AddParameter(command, isReusingCmd, "?szText2", DbType.String, entityDHO.Text2);
			AddParameter(command, isReusingCmd, "?dMiscOpt1", DbType.Double, entityDHO.MiscOpt1);
			AddParameter(command, isReusingCmd, "?dMiscOpt2", DbType.Double, entityDHO.MiscOpt2);
			AddParameter(command, isReusingCmd, "?dMiscOpt3", DbType.Double, entityDHO.MiscOpt3);
			// TmplType is cast to Int16 so the enum is sent as the same 16-bit number that
			// FillDHOFromReader casts back to TemplateType.
			AddParameter(command, isReusingCmd, "?nTmplType", DbType.Int16, (Int16)entityDHO.TmplType);
			AddParameter(command, isReusingCmd, "?dtDate5", DbType.DateTime, entityDHO.Date5);
			AddParameter(command, isReusingCmd, "?dtDate6", DbType.DateTime, entityDHO.Date6);
			AddParameter(command, isReusingCmd, "?dtDate7", DbType.DateTime, entityDHO.Date7);
			AddParameter(command, isReusingCmd, "?dtDate8", DbType.DateTime, entityDHO.Date8);
			AddParameter(command, isReusingCmd, "?lComboBox9", DbType.Int32, entityDHO.ComboBox9);
			AddParameter(command, isReusingCmd, "?lComboBx10", DbType.Int32, entityDHO.ComboBx10);
			AddParameter(command, isReusingCmd, "?lComboBx11", DbType.Int32, entityDHO.ComboBx11);
			AddParameter(command, isReusingCmd, "?lComboBx12", DbType.Int32, entityDHO.ComboBx12);
			AddParameter(command, isReusingCmd, "?lComboBx13", DbType.Int32, entityDHO.ComboBx13);
			AddParameter(command, isReusingCmd, "?lComboBx14", DbType.Int32, entityDHO.ComboBx14);
			AddParameter(command, isReusingCmd, "?lComboBx15", DbType.Int32, entityDHO.ComboBx15);
			AddParameter(command, isReusingCmd, "?sPgFooter", DbType.String, entityDHO.PageFooter);
			AddParameter(command, isReusingCmd, "?sRptFooter", DbType.String, entityDHO.ReportFooter);
			AddParameter(command, isReusingCmd, "?bDrillDown", DbType.Byte, entityDHO.IsDrillDown);
			// This is the last of the 46 insert parameters. It pairs with ?lComboBx16, the last
			// placeholder in GetInsertColumns.
			AddParameter(command, isReusingCmd, "?lComboBx16", DbType.Int32, entityDHO.ComboBx16);
		}

		/// <summary>
		/// See <see cref="SimplyDLO.AddUpdateCommandParametersForDHO"/> for more info.
		/// </summary>
		/// <remarks>
		/// If any added fields are part of the primary key and you want STRICT protection
		/// then make sure you call base.AddUpdateCommandParametersForDHO BEFORE you add
		/// your fields, otherwise your added fields will not be included in the strict checks.
		/// </remarks>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber,
			EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			// The base update parameters are added before this class's own parameters.
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command,
				dbOperation, isReusingCmd);

			ReportOptionsDataDHO entityDHO = (ReportOptionsDataDHO) baseDHO;

			// As in the other group switches, only group 0 has parameters here.
			switch (groupNumber)
			{
				case 0:
					// The SET list includes lId = ?lId, and this passes the DHO's current id, so
					// the key column is written with the same value the where clause matches on.
					AddParameter(command, isReusingCmd, "?lId", DbType.Int32, entityDHO.ReportOptionsID);
					AddParameter(command, isReusingCmd, "?lUserId", DbType.Int32, entityDHO.UserID);
					AddParameter(command, isReusingCmd, "?lRptType", DbType.Int32, entityDHO.ReportTypeID);
					AddParameter(command, isReusingCmd, "?bLastUsed", DbType.Byte, entityDHO.LastUsed);
					AddParameter(command, isReusingCmd, "?lReportId", DbType.Int32, entityDHO.ReportID);
					AddParameter(command, isReusingCmd, "?szName", DbType.String, entityDHO.Name);
					AddParameter(command, isReusingCmd, "?lRptGrpId", DbType.Int32, entityDHO.ReportGroupID);
					AddParameter(command, isReusingCmd, "?bCustCols", DbType.Byte, entityDHO.CustomizedColumns);
					AddParameter(command, isReusingCmd, "?szChkOptn", DbType.String, entityDHO.CheckOptions);
					AddParameter(command, isReusingCmd, "?dtDate1", DbType.DateTime, entityDHO.Date1);
					AddParameter(command, isReusingCmd, "?dtDate2", DbType.DateTime, entityDHO.Date2);
					AddParameter(command, isReusingCmd, "?dtDate3", DbType.DateTime, entityDHO.Date3);
					AddParameter(command, isReusingCmd, "?dtDate4", DbType.DateTime, entityDHO.Date4);
					AddParameter(command, isReusingCmd, "?nRadioBtn1", DbType.Int16, entityDHO.RadioBtn1);
					AddParameter(command, isReusingCmd, "?nRadioBtn2", DbType.Int16, entityDHO.RadioBtn2);
					AddParameter(command, isReusingCmd, "?nRadioBtn3", DbType.Int16, entityDHO.RadioBtn3);
					AddParameter(command, isReusingCmd, "?nRadioBtn4", DbType.Int16, entityDHO.RadioBtn4);
					AddParameter(command, isReusingCmd, "?lComboBox1", DbType.Int32, entityDHO.ComboBox1);
					AddParameter(command, isReusingCmd, "?lComboBox2", DbType.Int32, entityDHO.ComboBox2);
					AddParameter(command, isReusingCmd, "?lComboBox3", DbType.Int32, entityDHO.ComboBox3);
					AddParameter(command, isReusingCmd, "?lComboBox4", DbType.Int32, entityDHO.ComboBox4);
					AddParameter(command, isReusingCmd, "?lComboBox5", DbType.Int32, entityDHO.ComboBox5);
					AddParameter(command, isReusingCmd, "?lComboBox6", DbType.Int32, entityDHO.ComboBox6);
					AddParameter(command, isReusingCmd, "?lComboBox7", DbType.Int32, entityDHO.ComboBox7);
					AddParameter(command, isReusingCmd, "?lComboBox8", DbType.Int32, entityDHO.ComboBox8);
					AddParameter(command, isReusingCmd, "?szText1", DbType.String, entityDHO.Text1);
					AddParameter(command, isReusingCmd, "?szText2", DbType.String, entityDHO.Text2);
					AddParameter(command, isReusingCmd, "?dMiscOpt1", DbType.Double, entityDHO.MiscOpt1);
					AddParameter(command, isReusingCmd, "?dMiscOpt2", DbType.Double, entityDHO.MiscOpt2);
					AddParameter(command, isReusingCmd, "?dMiscOpt3", DbType.Double, entityDHO.MiscOpt3);
					AddParameter(command, isReusingCmd, "?nTmplType", DbType.Int16, (Int16)entityDHO.TmplType);
					AddParameter(command, isReusingCmd, "?dtDate5", DbType.DateTime, entityDHO.Date5);
					AddParameter(command, isReusingCmd, "?dtDate6", DbType.DateTime, entityDHO.Date6);
					AddParameter(command, isReusingCmd, "?dtDate7", DbType.DateTime, entityDHO.Date7);
					AddParameter(command, isReusingCmd, "?dtDate8", DbType.DateTime, entityDHO.Date8);
					AddParameter(command, isReusingCmd, "?lComboBox9", DbType.Int32, entityDHO.ComboBox9);
					AddParameter(command, isReusingCmd, "?lComboBx10", DbType.Int32, entityDHO.ComboBx10);
					AddParameter(command, isReusingCmd, "?lComboBx11", DbType.Int32, entityDHO.ComboBx11);
					AddParameter(command, isReusingCmd, "?lComboBx12", DbType.Int32, entityDHO.ComboBx12);
					AddParameter(command, isReusingCmd, "?lComboBx13", DbType.Int32, entityDHO.ComboBx13);
					AddParameter(command, isReusingCmd, "?lComboBx14", DbType.Int32, entityDHO.ComboBx14);
					AddParameter(command, isReusingCmd, "?lComboBx15", DbType.Int32, entityDHO.ComboBx15);
					AddParameter(command, isReusingCmd, "?sPgFooter", DbType.String, entityDHO.PageFooter);
					AddParameter(command, isReusingCmd, "?sRptFooter", DbType.String, entityDHO.ReportFooter);
					AddParameter(command, isReusingCmd, "?bDrillDown", DbType.Byte, entityDHO.IsDrillDown);
					AddParameter(command, isReusingCmd, "?lComboBx16", DbType.Int32, entityDHO.ComboBx16);
					break;

				default:
					// Unsupported groups throw after the base parameters have already been added
					// to the command.
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}
		}

		/// <summary>
		/// See <see cref="SimplyDLO.AddUpdateWhereParametersForDHO"/> for more info.
		/// </summary>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber,
			EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			// The base where parameters are added before the key parameter.
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command,
				dbOperation, isReusingCmd);

			ReportOptionsDataDHO entityDHO = (ReportOptionsDataDHO) baseDHO;

			// The key is bound under the separate name ?WhlId, so it does not clash with the ?lId
			// parameter that the SET list already adds to the same command.
			AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, entityDHO.ReportOptionsID);
		}

		/// <summary>
		/// See <see cref="SimplyDLO.GetUpdateColumnsForGroup"/> for more info.
		/// </summary>
		/// <remarks>
		/// Only fields that should be updated for the given group should be defined here,
		/// do not put joins or anything else into this function.
		/// </remarks>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			// The base assignments come first. Each assignment below names a parameter that
			// AddUpdateCommandParametersForDHO adds.
			string updateStr = base.GetUpdateColumnsForGroup(groupNumber);

			// A separator is added only after a non-empty base string, which keeps the SET list
			// free of a leading comma.
			if ((updateStr != null) && (updateStr.Length > 0))
			{
				updateStr += ", ";
			}

			switch (groupNumber)
			{
				case 0:
					// Every column in group 0 is assigned, including the key lId. A column added
					// here also needs a matching AddParameter call in the update parameters.
					updateStr += @"lId = ?lId, lUserId = ?lUserId, lRptType = ?lRptType, bLastUsed = ?bLastUsed, lReportId = ?lReportId, szName = ?szName, lRptGrpId = ?lRptGrpId, bCustCols = ?bCustCols, szChkOptn = ?szChkOptn, dtDate1 = ?dtDate1, dtDate2 = ?dtDate2, dtDate3 = ?dtDate3, dtDate4 = ?dtDate4, nRadioBtn1 = ?nRadioBtn1, nRadioBtn2 = ?nRadioBtn2, nRadioBtn3 = ?nRadioBtn3, nRadioBtn4 = ?nRadioBtn4, lComboBox1 = ?lComboBox1, lComboBox2 = ?lComboBox2, lComboBox3 = ?lComboBox3, lComboBox4 = ?lComboBox4, lComboBox5 = ?lComboBox5, lComboBox6 = ?lComboBox6, lComboBox7 = ?lComboBox7, lComboBox8 = ?lComboBox8, szText1 = ?szText1, szText2 = ?szText2, dMiscOpt1 = ?dMiscOpt1, dMiscOpt2 = ?dMiscOpt2, dMiscOpt3 = ?dMiscOpt3, nTmplType = ?nTmplType, dtDate5 = ?dtDate5, dtDate6 = ?dtDate6, dtDate7 = ?dtDate7, dtDate8 = ?dtDate8, lComboBox9 = ?lComboBox9, lComboBx10 = ?lComboBx10, lComboBx11 = ?lComboBx11, lComboBx12 = ?lComboBx12, lComboBx13 = ?lComboBx13, lComboBx14 = ?lComboBx14, lComboBx15 = ?lComboBx15, sPgFooter = ?sPgFooter, sRptFooter = ?sRptFooter, bDrillDown = ?bDrillDown, lComboBx16 = ?lComboBx16";
					
					break;

				default:
					throw new ApplicationException(string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), GetType().Name));
			}

			return updateStr;
		}

		/// <summary>
		/// See <see cref="EntityDLO.GetWhereClause"/> for more info.
		/// </summary>
		/// <remarks>
		/// Any primary keys should always be included in this function to prevent
		/// problems like Parameter issues if you use the same config for inserts/updates.
		/// 
		/// If isNoRevisionKey is true, then there should not be any revision columns in the
		/// where clause, otherwise if it is false, then ONLY include revision columns
		/// in the where clause.
		/// 
		/// Optimally any where clauses using an isPrimary param should be stronger than
		/// ones without isPrimary.  So if the select/update/delete using the primary key grabs
		/// 5000 rows from the db, the select/update/delete using isPrimary false grabs maybe
		/// 1 row.  This way some extra caching will take place and performance should be better.
		/// </remarks>
		protected override string GetWhereClause()
		{
			// The base clause is combined with the key test rather than replaced.
			string whereStr = base.GetWhereClause();
			// ?WhlId is bound by AddUpdateWhereParametersForDHO from ReportOptionsID.
			string thisWhereStr = @"lId = ?WhlId";
			
			// When the base returns null or an empty string, the key test alone becomes the
			// clause.
			if ((whereStr == null) || (whereStr.Length == 0))
			{
				whereStr = thisWhereStr;
			}
			else
			{
				// Both parts are wrapped in parentheses so an OR in the base clause cannot absorb
				// the key test. For example, a base clause of "a = 1 OR b = 2" gives "(a = 1 OR b
				// = 2) AND (lId = ?WhlId)".
				whereStr = String.Format("({0}) AND ({1})", whereStr, thisWhereStr);
			}
			
			// The result always contains the lId test.
			return whereStr;
		}

		#endregion

		/// <summary>
		/// Singleton Instance for the DLO.
		/// </summary>
		public static ReportOptionsDataDLO Instance
		{
			get
			{

				// The instance is created lazily on first access and then reused for every later
				// call.
				if (s_DLO == null)
				{
					// The protected constructor is reachable here, so this property is how callers
					// outside the class hierarchy get an instance.
					s_DLO = new ReportOptionsDataDLO();
				}
				return s_DLO;
			}
		}
	}
}
