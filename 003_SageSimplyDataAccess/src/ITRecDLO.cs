/*
 * Maps ITRecDHO records to and from the tITRec table. It gives the base data-access class the
 * table, key and column details it needs to build SQL. Reads pair SelectFieldsForGroup, which
 * names the columns, with FillDHOFromReader, which consumes them in that same order. Inserts and
 * updates pair a column or SET list with named ?-prefixed parameters filled from the DHO. Updates
 * also carry a WHERE clause that matches the id and the previous audit stamp, so a row whose stamp
 * has since changed is not matched. Only column group 0 exists, and one shared instance is reached
 * through Instance.
 */
using System.Data;
using System.Text;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Holds no per-record state. Every method takes the DHO or command it works on, so the one
	/// instance from Instance can serve every ITRec read and write.
	/// </summary>
	public class ITRecDLO : SimplyDLO
	{
		#region constructor
        
        /// <summary>
        /// The constructor is protected, so code outside the class and its subclasses gets the
        /// object through Instance rather than by new.
        /// </summary>
        protected ITRecDLO() { }

        #endregion constructor

        #region overrides

		/// <summary>
		/// Returning true tells the base class this table carries the four audit-stamp columns used
		/// by GetWhereClause and the insert and update parameters.
		/// </summary>
		public override bool HasAuditStamp
		{
			get { return true; }
		}

		/// <summary>
		/// This is the table name the base class uses when it builds SELECT, INSERT and UPDATE
		/// statements for this entity.
		/// </summary>
		public override string TableName
		{
			get { return "tITRec"; }
		}

		/// <summary>
		/// lId is the single key column. It matches the KeyInfo&lt;int&gt; built in
		/// GetKeyFromReader and the only column LookupKeyColumnNames returns.
		/// </summary>
		public override string PrimaryKeyColumnNames
		{
			get { return "lId"; }
		}

		/// <summary>
		/// These are the same four audit columns that GetWhereClause compares against the previous
		/// stamp when it looks for concurrent changes.
		/// </summary>
		public override string RevisionColumnNames
		{
			get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
		}

		/// <summary>
		/// The base class calls this when it needs an empty record to fill, so every DHO this class
		/// handles is an ITRecDHO. The casts in the methods below rely on that.
		/// </summary>
		public override EntityDHO CreateDHO()
		{
			return new ITRecDHO();
		}

		/// <summary>
		/// Reads column 0 of the record as an Int32 and wraps it in a KeyInfo&lt;int&gt;, which is
		/// the only key type LookupKeyColumnNames accepts.
		/// </summary>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			int thisID;
			thisID = GetInt32(reader, 0);
			return new KeyInfo<int>(thisID);
		}

		/// <summary>
		/// The caller supplies the next primary id. The method only stores it in Id, which later
		/// goes out as ?lId on insert.
		/// </summary>
		protected override void AssignNextPID(EntityDHO dho, int nextID)
		{
			ITRecDHO thisDHO = (ITRecDHO)dho;
			thisDHO.Id = nextID;
		}
		#endregion overrides

		#region protected methods

		/// <summary>
		/// Translates an ITRecProperty value into its tITRec column name. The value must be an
		/// ITRecProperty, or the cast on the first step throws InvalidCastException.
		/// </summary>
		protected override string ColumnNameFromEnum(System.Enum value)
		{
			// Stays null when the property has no case below, so a property with no matching case
			// gives a null column name.
			string colName = null;

			ITRecProperty theProp = (ITRecProperty)value;
			switch (theProp)
			{
				case ITRecProperty.AuditStamp_Date:
					colName = "dtASDate";
					break;
				case ITRecProperty.AuditStamp_Time:
					colName = "tmASTime";
					break;
				case ITRecProperty.AuditStampId:
					colName = "sASUserId";
					break;
				case ITRecProperty.AuditStamp_OrgId:
					colName = "sASOrgId";
					break;
				case ITRecProperty.CashAccount:
					colName = "bCashAccnt";
					break;
				case ITRecProperty.CashTran:
					colName = "bCashTrans";
					break;
				case ITRecProperty.IsChallan:
					colName = "bChallan";
					break;
				case ITRecProperty.CheckId:
					colName = "lChqId";
					break;
				case ITRecProperty.Comment:
					colName = "sComment";
					break;
				case ITRecProperty.CurIdUsed:
					colName = "lCurIdUsed";
					break;
				// The Data property is stored in column b40Data, and elsewhere in this class it is
				// read and written as a byte flag.
				case ITRecProperty.Data:
					colName = "b40Data";
					break;
				case ITRecProperty.DiscAmt:
					colName = "dDiscAmt";
					break;
				case ITRecProperty.DiscBfTax:
					colName = "bDiscBfTax";
					break;
				case ITRecProperty.DiscDay:
					colName = "nDiscDay";
					break;
				case ITRecProperty.DiscPer:
					colName = "fDiscPer";
					break;
				case ITRecProperty.DSProc:
					colName = "bDSProc";
					break;
				case ITRecProperty.Emailed:
					colName = "bEmailed";
					break;
				case ITRecProperty.ExchRate:
					colName = "dExchRate";
					break;
				case ITRecProperty.Freight:
					colName = "dFreight";
					break;
				case ITRecProperty.FromImp:
					colName = "bFromImp";
					break;
				case ITRecProperty.FromPO:
					colName = "bFromPO";
					break;
				case ITRecProperty.Id:
					colName = "lId";
					break;
				case ITRecProperty.InvAmt:
					colName = "dInvAmt";
					break;
				case ITRecProperty.InvLocId:
					colName = "lInvLocId";
					break;
				case ITRecProperty.JourId:
					colName = "lJourId";
					break;
				case ITRecProperty.Journal:
					colName = "nJournal";
					break;
				case ITRecProperty.JournalDate:
					colName = "dtJournal";
					break;
				case ITRecProperty.LUCleared:
					colName = "bLUCleared";
					break;
				case ITRecProperty.NetDay:
					colName = "nNetDay";
					break;
				case ITRecProperty.OrdType:
					colName = "nOrdType";
					break;
				case ITRecProperty.OrigPPId:
					colName = "lOrigPPId";
					break;
				case ITRecProperty.PaidByWeb:
					colName = "bPaidByWeb";
					break;
				case ITRecProperty.PdByCash:
					colName = "bPdByCash";
					break;
				case ITRecProperty.PdbyCC:
					colName = "bPdbyCC";
					break;
				case ITRecProperty.PPId:
					colName = "lPPId";
					break;
				case ITRecProperty.PrePaid:
					colName = "bPrePaid";
					break;
				case ITRecProperty.PrePAmt:
					colName = "dPrePAmt";
					break;
				case ITRecProperty.Printed:
					colName = "bPrinted";
					break;
				case ITRecProperty.PSPrintd:
					colName = "bPSPrintd";
					break;
				case ITRecProperty.PSRmBPLst:
					colName = "bPSRmBPLst";
					break;
				case ITRecProperty.Reference:
					colName = "sRef";
					break;
				case ITRecProperty.Reversal:
					colName = "bReversal";
					break;
				case ITRecProperty.Reversed:
					colName = "bReversed";
					break;
				case ITRecProperty.RmBPLst:
					colName = "bRmBPLst";
					break;
				case ITRecProperty.SoldBy:
					colName = "lSoldBy";
					break;
				case ITRecProperty.SoldByPerson:
					colName = "szSoldBy";
					break;
				case ITRecProperty.Source1:
					colName = "sSource1";
					break;
				case ITRecProperty.Source2:
					colName = "sSource2";
					break;
				case ITRecProperty.Source3:
					colName = "sSource3";
					break;
				case ITRecProperty.StoreDuty:
					colName = "bStoreDuty";
					break;
				case ITRecProperty.TrfLoc:
					colName = "bTrfLoc";
					break;
				case ITRecProperty.TsfIn:
					colName = "nTsfIn";
					break;
				case ITRecProperty.UseMCurr:
					colName = "bUseMCurr";
					break;
				case ITRecProperty.User:
					colName = "sUser";
					break;
				case ITRecProperty.Using:
					colName = "dtUsing";
					break;
				case ITRecProperty.VenCusId:
					colName = "lVenCusId";
					break;
				// The BillingBossDataId property uses the shorter column name lBBDataId, and the
				// insert and update lists use that same name.
				case ITRecProperty.BillingBossDataId:
					colName = "lBBDataId";
					break;
			}

			// There is no default branch, so a value not listed above returns null here instead of
			// throwing.
			return colName;
		}

		/// <summary>
		/// Builds one parameter holding the DHO's current value for the property named by
		/// sortOrder, with the DB type that matches its column. It names the parameter, adds it to
		/// the command and returns it.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter
			(IDbCommand command, string parameterName, PropertySortOrder sortOrder, EntityDHO dho)
		{
			ITRecDHO thisDHO = (ITRecDHO)dho;
			// The parameter comes from the command itself, so it is of the provider type the
			// command expects.
			IDbDataParameter param = command.CreateParameter();

			// Only the property of the sort order is used here. Its direction does not affect the
			// parameter value.
			ITRecProperty valueProp = (ITRecProperty)sortOrder.Property;
			switch (valueProp)
			{
				case ITRecProperty.AuditStamp_Date:
					param.Value = thisDHO.AuditStamp.Date;
					param.DbType = DbType.DateTime;
					break;
				case ITRecProperty.AuditStamp_Time:
					param.Value = thisDHO.AuditStamp.Time;
					param.DbType = DbType.DateTime;
					break;
				case ITRecProperty.AuditStampId:
					// For string columns, Size is set to the current length of the value. For
					// example, a user id of "ADMIN" gives Size 5.
					param.Value = thisDHO.AuditStamp.UserId;
					param.DbType = DbType.String;
					param.Size = thisDHO.AuditStamp.UserId.Length;
					break;
				case ITRecProperty.AuditStamp_OrgId:
					param.Value = thisDHO.AuditStamp.OrgId;
					param.DbType = DbType.String;
					param.Size = thisDHO.AuditStamp.OrgId.Length;
					break;
				// Boolean flags such as this one are sent as DbType.Byte, which matches how
				// FillDHOFromReader reads them with GetBooleanByte.
				case ITRecProperty.CashAccount:
					param.Value = thisDHO.CashAccnt;
					param.DbType = DbType.Byte;
					break;
				case ITRecProperty.CashTran:
					param.Value = thisDHO.CashTrans;
					param.DbType = DbType.Byte;
					break;
				case ITRecProperty.IsChallan:
					param.Value = thisDHO.Challan;
					param.DbType = DbType.Byte;
					break;
				case ITRecProperty.CheckId:
					param.Value = thisDHO.ChqId;
					param.DbType = DbType.Int32;
					break;
				case ITRecProperty.Comment:
					param.Value = thisDHO.Comment;
					param.DbType = DbType.String;
					param.Size = thisDHO.Comment.Length;
					break;
				case ITRecProperty.CurIdUsed:
					param.Value = thisDHO.CurIdUsed;
					param.DbType = DbType.Int32;
					break;
				case ITRecProperty.Data:
					param.Value = thisDHO.Data;
					param.DbType = DbType.Byte;
					break;
				case ITRecProperty.DiscAmt:
					param.Value = thisDHO.DiscAmt;
					param.DbType = DbType.Double;
					break;
				case ITRecProperty.DiscBfTax:
					param.Value = thisDHO.DiscBfTax;
					param.DbType = DbType.Byte;
					break;
				case ITRecProperty.DiscDay:
					param.Value = thisDHO.DiscDay;
					param.DbType = DbType.Int16;
					break;
				case ITRecProperty.DiscPer:
					param.Value = thisDHO.DiscPer;
					param.DbType = DbType.Double;
					break;
				case ITRecProperty.DSProc:
					param.Value = thisDHO.DSProc;
					param.DbType = DbType.Byte;
					break;
				case ITRecProperty.Emailed:
					param.Value = thisDHO.Emailed;
					param.DbType = DbType.Byte;
					break;
				case ITRecProperty.ExchRate:
					param.Value = thisDHO.ExchRate;
					param.DbType = DbType.Double;
					break;
				case ITRecProperty.Freight:
					param.Value = thisDHO.Freight;
					param.DbType = DbType.Double;
					break;
				case ITRecProperty.FromImp:
					param.Value = thisDHO.FromImp;
					param.DbType = DbType.Byte;
					break;
				case ITRecProperty.FromPO:
					param.Value = thisDHO.FromPO;
					param.DbType = DbType.Byte;
					break;
				case ITRecProperty.Id:
					param.Value = thisDHO.Id;
					param.DbType = DbType.Int32;
					break;
				case ITRecProperty.InvAmt:
					param.Value = thisDHO.InvAmt;
					param.DbType = DbType.Double;
					break;
				case ITRecProperty.InvLocId:
					param.Value = thisDHO.InvLocId;
					param.DbType = DbType.Int32;
					break;
				case ITRecProperty.JourId:
					param.Value = thisDHO.JourId;
					param.DbType = DbType.Int32;
					break;
				case ITRecProperty.Journal:
					param.Value = thisDHO.Journal;
					param.DbType = DbType.Int16;
					break;
				case ITRecProperty.JournalDate:
					param.Value = thisDHO.JournalDate;
					param.DbType = DbType.DateTime;
					break;
				case ITRecProperty.LUCleared:
					param.Value = thisDHO.LUCleared;
					param.DbType = DbType.Byte;
					break;
				case ITRecProperty.NetDay:
					param.Value = thisDHO.NetDay;
					param.DbType = DbType.Int16;
					break;
				case ITRecProperty.OrdType:
					param.Value = thisDHO.OrdType;
					param.DbType = DbType.Int16;
					break;
				case ITRecProperty.OrigPPId:
					param.Value = thisDHO.OrigPPId;
					param.DbType = DbType.Int32;
					break;
				case ITRecProperty.PaidByWeb:
					param.Value = thisDHO.PaidByWeb;
					param.DbType = DbType.Byte;
					break;
				case ITRecProperty.PdByCash:
					param.Value = thisDHO.PdByCash;
					param.DbType = DbType.Byte;
					break;
				case ITRecProperty.PdbyCC:
					param.Value = thisDHO.PdbyCC;
					param.DbType = DbType.Byte;
					break;
				case ITRecProperty.PPId:
					param.Value = thisDHO.PPId;
					param.DbType = DbType.Int32;
					break;
				case ITRecProperty.PrePaid:
					param.Value = thisDHO.PrePaid;
					param.DbType = DbType.Byte;
					break;
				case ITRecProperty.PrePAmt:
					param.Value = thisDHO.PrePAmt;
					param.DbType = DbType.Double;
					break;
				case ITRecProperty.Printed:
					param.Value = thisDHO.Printed;
					param.DbType = DbType.Byte;
					break;
				case ITRecProperty.PSPrintd:
					param.Value = thisDHO.PSPrintd;
					param.DbType = DbType.Byte;
					break;
				case ITRecProperty.PSRmBPLst:
					param.Value = thisDHO.PSRmBPLst;
					param.DbType = DbType.Byte;
					break;
				case ITRecProperty.Reference:
					param.Value = thisDHO.Reference;
					param.DbType = DbType.String;
					param.Size = thisDHO.Reference.Length;
					break;
				case ITRecProperty.Reversal:
					param.Value = thisDHO.Reversal;
					param.DbType = DbType.Byte;
					break;
				case ITRecProperty.Reversed:
					param.Value = thisDHO.Reversed;
					param.DbType = DbType.Byte;
					break;
				case ITRecProperty.RmBPLst:
					param.Value = thisDHO.RmBPLst;
					param.DbType = DbType.Byte;
					break;
				case ITRecProperty.SoldBy:
					param.Value = thisDHO.SoldBy;
					param.DbType = DbType.Int32;
					break;
				case ITRecProperty.SoldByPerson:
					param.Value = thisDHO.SoldByPerson;
					param.DbType = DbType.String;
					param.Size = thisDHO.SoldByPerson.Length;
					break;
				case ITRecProperty.Source1:
					param.Value = thisDHO.Source1;
					param.DbType = DbType.String;
					param.Size = thisDHO.Source1.Length;
					break;
				case ITRecProperty.Source2:
					param.Value = thisDHO.Source2;
					param.DbType = DbType.String;
					param.Size = thisDHO.Source2.Length;
					break;
				case ITRecProperty.Source3:
					param.Value = thisDHO.Source3;
					param.DbType = DbType.String;
					param.Size = thisDHO.Source3.Length;
					break;
				case ITRecProperty.StoreDuty:
					param.Value = thisDHO.StoreDuty;
					param.DbType = DbType.Byte;
					break;
				case ITRecProperty.TrfLoc:
					param.Value = thisDHO.TrfLoc;
					param.DbType = DbType.Byte;
					break;
				case ITRecProperty.TsfIn:
					param.Value = thisDHO.TsfIn;
					param.DbType = DbType.Int16;
					break;
				case ITRecProperty.UseMCurr:
					param.Value = thisDHO.UseMCurr;
					param.DbType = DbType.Byte;
					break;
				case ITRecProperty.User:
					param.Value = thisDHO.User;
					param.DbType = DbType.String;
					param.Size = thisDHO.User.Length;
					break;
				case ITRecProperty.Using:
					param.Value = thisDHO.Using;
					param.DbType = DbType.DateTime;
					break;
				case ITRecProperty.VenCusId:
					param.Value = thisDHO.VenCusId;
					param.DbType = DbType.Int32;
					break;
				case ITRecProperty.BillingBossDataId:
					param.Value = thisDHO.BillingBossDataId;
					param.DbType = DbType.Int32;
					break;
				// Unlike ColumnNameFromEnum, a property with no case here throws, and nothing is
				// added to the command.
				default:
					throw new System.InvalidCastException("Unknown property given.");
			}
			// The name is set only after a case succeeds, so a failing property leaves the
			// command's parameter list untouched.
			param.ParameterName = parameterName;
			command.Parameters.Add(param);
			return param;
		}

		/// <summary>
		/// Gives the key column names for a key object. Only integer keys are supported, and an
		/// integer key always maps to lId.
		/// </summary>
		protected override string[] LookupKeyColumnNames(KeyInfoBase key)
		{
			string[] retVal = null;
			// The test is on the exact generic type, so a key of another type, such as
			// KeyInfo<long>, falls into the else branch.
			if (key is KeyInfo<int>)
			{
				retVal = new string[] { "lId" };
			}
			else
			{
				// The failure is logged before the ArgumentException is thrown, so the bad key
				// type leaves a log entry even if the caller catches the exception.
				Log.Error(LogCategory.ERROR, "Bad key type given for ITRec");
				throw new System.ArgumentException("Unknown key type", "key");
			}

			return retVal;
		}

		/// <summary>
		/// Copies one row into the DHO, starting at currentColumn and moving it past every column
		/// read. The order of reads must match the group 0 column list in SelectFieldsForGroup
		/// column for column.
		/// </summary>
		protected override void FillDHOFromReader(int groupNumber, IDataRecord record, EntityDHO baseDHO, ref int currentColumn)
		{
			// The base class reads its own columns first and moves currentColumn past them. This
			// matches SelectFieldsForGroup, which puts the base columns ahead of this class's.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);

			// The cast needs a DHO made by CreateDHO; any other EntityDHO type throws
			// InvalidCastException.
			ITRecDHO thisDHO = (ITRecDHO)baseDHO;
			switch (groupNumber)
			{
				case 0:
					// Each read uses currentColumn and then adds one, so the 57 reads below take
					// 57 consecutive columns. With no base columns, dtASDate is column 0 and
					// lBBDataId is column 56.
					thisDHO.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
					thisDHO.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
					thisDHO.AuditStamp.UserId = GetString(record, currentColumn++);
					thisDHO.AuditStamp.OrgId = GetString(record, currentColumn++);
					thisDHO.CashAccnt = GetBooleanByte(record, currentColumn++);
					thisDHO.CashTrans = GetBooleanByte(record, currentColumn++);
					thisDHO.Challan = GetBooleanByte(record, currentColumn++);
					thisDHO.ChqId = GetInt32(record, currentColumn++);
					thisDHO.Comment = GetString(record, currentColumn++);
					thisDHO.CurIdUsed = GetInt32(record, currentColumn++);
					thisDHO.Data = GetBooleanByte(record, currentColumn++);
					thisDHO.DiscAmt = GetDouble(record, currentColumn++);
					thisDHO.DiscBfTax = GetBooleanByte(record, currentColumn++);
					thisDHO.DiscDay = GetInt16(record, currentColumn++);
					thisDHO.DiscPer = GetDouble(record, currentColumn++);
					thisDHO.DSProc = GetBooleanByte(record, currentColumn++);
					thisDHO.Emailed = GetBooleanByte(record, currentColumn++);
					thisDHO.ExchRate = GetDouble(record, currentColumn++);
					thisDHO.Freight = GetDouble(record, currentColumn++);
					thisDHO.FromImp = GetBooleanByte(record, currentColumn++);
					thisDHO.FromPO = GetBooleanByte(record, currentColumn++);
					// lId is read in the middle of the list because it sits at that position in
					// the SELECT text, not first.
					thisDHO.Id = GetInt32(record, currentColumn++);
					thisDHO.InvAmt = GetDouble(record, currentColumn++);
					thisDHO.InvLocId = GetInt32(record, currentColumn++);
					thisDHO.JourId = GetInt32(record, currentColumn++);
					thisDHO.Journal = GetInt16(record, currentColumn++);
					thisDHO.JournalDate = GetNullableDateTime(record, currentColumn++);
					thisDHO.LUCleared = GetBooleanByte(record, currentColumn++);
					thisDHO.NetDay = GetInt16(record, currentColumn++);
					thisDHO.OrdType = GetInt16(record, currentColumn++);
					thisDHO.OrigPPId = GetInt32(record, currentColumn++);
					thisDHO.PaidByWeb = GetBooleanByte(record, currentColumn++);
					thisDHO.PdByCash = GetBooleanByte(record, currentColumn++);
					thisDHO.PdbyCC = GetBooleanByte(record, currentColumn++);
					thisDHO.PPId = GetInt32(record, currentColumn++);
					thisDHO.PrePaid = GetBooleanByte(record, currentColumn++);
					thisDHO.PrePAmt = GetDouble(record, currentColumn++);
					thisDHO.Printed = GetBooleanByte(record, currentColumn++);
					thisDHO.PSPrintd = GetBooleanByte(record, currentColumn++);
					thisDHO.PSRmBPLst = GetBooleanByte(record, currentColumn++);
					thisDHO.Reference = GetString(record, currentColumn++);
					thisDHO.Reversal = GetBooleanByte(record, currentColumn++);
					thisDHO.Reversed = GetBooleanByte(record, currentColumn++);
					thisDHO.RmBPLst = GetBooleanByte(record, currentColumn++);
					thisDHO.SoldBy = GetInt32(record, currentColumn++);
					thisDHO.SoldByPerson = GetString(record, currentColumn++);
					thisDHO.Source1 = GetString(record, currentColumn++);
					thisDHO.Source2 = GetString(record, currentColumn++);
					thisDHO.Source3 = GetString(record, currentColumn++);
					thisDHO.StoreDuty = GetBooleanByte(record, currentColumn++);
					thisDHO.TrfLoc = GetBooleanByte(record, currentColumn++);
					thisDHO.TsfIn = GetInt16(record, currentColumn++);
					thisDHO.UseMCurr = GetBooleanByte(record, currentColumn++);
					thisDHO.User = GetString(record, currentColumn++);
					thisDHO.Using = GetNullableDateTime(record, currentColumn++);
					thisDHO.VenCusId = GetInt32(record, currentColumn++);
					thisDHO.BillingBossDataId = GetInt32(record, currentColumn++);

					// The DHO is marked unchanged once every field is loaded, because its values
					// now match the row just read.
					thisDHO.IsUnchanged = true;
					break;
				// Only group 0 exists. Asking for group 1, for example, throws "Group 1 is not
				// supported by ITRecDLO." (or by the name of the running subclass).
				default:
					throw new System.ApplicationException(
						string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}

		/// <summary>
		/// Returns the comma-separated SELECT column list for a group: the base class columns, then
		/// this table's columns. FillDHOFromReader reads them in exactly this order.
		/// </summary>
		protected override string SelectFieldsForGroup(int groupNumber)
		{
			// The base list is the starting text, so this class's columns are appended after it.
			StringBuilder retVal = new StringBuilder(base.SelectFieldsForGroup(groupNumber));
			// The separator is added only when the base returned columns. For example, a base list
			// "x" gives "x, dtASDate, ...", and an empty base list gives "dtASDate, ...".
			if (retVal.Length > 0)
			{
				retVal.Append(", ");
			}

			switch (groupNumber)
			{
				case 0:
					// This verbatim string spans several lines, and the line breaks and spaces
					// become part of the SQL text. Any change to this order must be made in
					// FillDHOFromReader as well.
					retVal.Append(
						@"dtASDate, tmASTime, sASUserId, sASOrgId, bCashAccnt, bCashTrans, bChallan, lChqId, sComment, lCurIdUsed, b40Data, 
                        dDiscAmt, bDiscBfTax, nDiscDay, fDiscPer, bDSProc, bEmailed, dExchRate, dFreight, bFromImp, bFromPO, lId, 
                        dInvAmt, lInvLocId, lJourId, nJournal, dtJournal, bLUCleared, nNetDay, nOrdType, lOrigPPId, bPaidByWeb, bPdByCash, 
                        bPdbyCC, lPPId, bPrePaid, dPrePAmt, bPrinted, bPSPrintd, bPSRmBPLst, sRef, bReversal, bReversed, bRmBPLst, 
                        lSoldBy, szSoldBy, sSource1, sSource2, sSource3, bStoreDuty, bTrfLoc, nTsfIn, bUseMCurr, sUser, dtUsing, 
                        lVenCusId, lBBDataId");
					break;
				// The group check comes after the separator is appended, but an unsupported group
				// throws, so the partly built text is never returned.
				default:
					throw new System.ApplicationException(
						string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}

			return retVal.ToString();
		}

		/// <summary>
		/// Appends this table's insert columns to columnNames and the matching ?-prefixed
		/// placeholders to paramStr. The two lists must stay the same length and in the same order.
		/// </summary>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			// Base columns and placeholders are written first, so this class's entries follow
			// them.
			base.GetInsertColumns(columnNames, paramStr);

			// One check adds the separator to both builders. This relies on the base filling
			// columnNames and paramStr together.
			if (columnNames.Length > 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}

			// This order differs from the SELECT order. Only the pairing with the placeholder list
			// below matters, because values are bound by parameter name.
			columnNames.Append(
				@"lId, lVenCusId, lJourId, nTsfIn, nJournal, dtJournal, dtUsing, sComment, sSource1, sSource2, sRef, dFreight, dInvAmt, fDiscPer, nDiscDay, nNetDay, dDiscAmt, bCashTrans, bCashAccnt, b40Data, bReversal, bReversed, bFromPO, bPdByCash, bPdbyCC, bDiscBfTax, bFromImp, bUseMCurr, bLUCleared, bStoreDuty, lCurIdUsed, dExchRate, sSource3, bPrinted, bEmailed, lChqId, sUser, bChallan, bPaidByWeb, nOrdType, bPrePaid, lOrigPPId, lPPId, dPrePAmt, lSoldBy, szSoldBy, bDSProc, lInvLocId, bTrfLoc, bRmBPLst, bPSPrintd, bPSRmBPLst, dtASDate, tmASTime, sASUserId, sASOrgId, lBBDataId");
			// Each placeholder here needs a parameter of the same name, added in
			// AddInsertCommandParametersForDHO.
			paramStr.Append(
				@"?lId, ?lVenCusId, ?lJourId, ?nTsfIn, ?nJournal, ?dtJournal, ?dtUsing, ?sComment, ?sSource1, ?sSource2, ?sRef, ?dFreight, ?dInvAmt, ?fDiscPer, ?nDiscDay, ?nNetDay, ?dDiscAmt, ?bCashTrans, ?bCashAccnt, ?b40Data, ?bReversal, ?bReversed, ?bFromPO, ?bPdByCash, ?bPdbyCC, ?bDiscBfTax, ?bFromImp, ?bUseMCurr, ?bLUCleared, ?bStoreDuty, ?lCurIdUsed, ?dExchRate, ?sSource3, ?bPrinted, ?bEmailed, ?lChqId, ?sUser, ?bChallan, ?bPaidByWeb, ?nOrdType, ?bPrePaid, ?lOrigPPId, ?lPPId, ?dPrePAmt, ?lSoldBy, ?szSoldBy, ?bDSProc, ?lInvLocId, ?bTrfLoc, ?bRmBPLst, ?bPSPrintd, ?bPSRmBPLst, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId, ?lBBDataId");
		}

		/// <summary>
		/// Adds one named parameter for each placeholder from GetInsertColumns, filling each from
		/// the DHO. isReusingCmd is passed through unchanged to every AddParameter call.
		/// </summary>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			// The base class adds its own parameters first, matching the order of the base columns
			// in GetInsertColumns.
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
			
			ITRecDHO thisDHO = (ITRecDHO)baseDHO;
			// PreIncrement runs before any audit values are read, so the four audit parameters
			// below get the stamp as it is after the call.
			thisDHO.AuditStamp.PreIncrement();

			// The DB types here match those in AppendValueParameter: Int32 for ids, Int16 for
			// small counts, Double for amounts, Byte for flags and String for text.
			EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, thisDHO.Id);
			EntityDLO.AddParameter(command, isReusingCmd, "?lVenCusId", DbType.Int32, thisDHO.VenCusId);
			EntityDLO.AddParameter(command, isReusingCmd, "?lJourId", DbType.Int32, thisDHO.JourId);
			EntityDLO.AddParameter(command, isReusingCmd, "?nTsfIn", DbType.Int16, thisDHO.TsfIn);
			EntityDLO.AddParameter(command, isReusingCmd, "?nJournal", DbType.Int16, thisDHO.Journal);
			EntityDLO.AddParameter(command, isReusingCmd, "?dtJournal", DbType.DateTime, thisDHO.JournalDate);
			EntityDLO.AddParameter(command, isReusingCmd, "?dtUsing", DbType.DateTime, thisDHO.Using);
			EntityDLO.AddParameter(command, isReusingCmd, "?sComment", DbType.String, thisDHO.Comment);
			EntityDLO.AddParameter(command, isReusingCmd, "?sSource1", DbType.String, thisDHO.Source1);
			EntityDLO.AddParameter(command, isReusingCmd, "?sSource2", DbType.String, thisDHO.Source2);
			EntityDLO.AddParameter(command, isReusingCmd, "?sRef", DbType.String, thisDHO.Reference);
			EntityDLO.AddParameter(command, isReusingCmd, "?dFreight", DbType.Double, thisDHO.Freight);
			EntityDLO.AddParameter(command, isReusingCmd, "?dInvAmt", DbType.Double, thisDHO.InvAmt);
			EntityDLO.AddParameter(command, isReusingCmd, "?fDiscPer", DbType.Double, thisDHO.DiscPer);
			EntityDLO.AddParameter(command, isReusingCmd, "?nDiscDay", DbType.Int16, thisDHO.DiscDay);
			EntityDLO.AddParameter(command, isReusingCmd, "?nNetDay", DbType.Int16, thisDHO.NetDay);
			EntityDLO.AddParameter(command, isReusingCmd, "?dDiscAmt", DbType.Double, thisDHO.DiscAmt);
			EntityDLO.AddParameter(command, isReusingCmd, "?bCashTrans", DbType.Byte, thisDHO.CashTrans);
			EntityDLO.AddParameter(command, isReusingCmd, "?bCashAccnt", DbType.Byte, thisDHO.CashAccnt);
			EntityDLO.AddParameter(command, isReusingCmd, "?b40Data", DbType.Byte, thisDHO.Data);
			EntityDLO.AddParameter(command, isReusingCmd, "?bReversal", DbType.Byte, thisDHO.Reversal);
			EntityDLO.AddParameter(command, isReusingCmd, "?bReversed", DbType.Byte, thisDHO.Reversed);
			EntityDLO.AddParameter(command, isReusingCmd, "?bFromPO", DbType.Byte, thisDHO.FromPO);
			EntityDLO.AddParameter(command, isReusingCmd, "?bPdByCash", DbType.Byte, thisDHO.PdByCash);
			EntityDLO.AddParameter(command, isReusingCmd, "?bPdbyCC", DbType.Byte, thisDHO.PdbyCC);
			EntityDLO.AddParameter(command, isReusingCmd, "?bDiscBfTax", DbType.Byte, thisDHO.DiscBfTax);
			EntityDLO.AddParameter(command, isReusingCmd, "?bFromImp", DbType.Byte, thisDHO.FromImp);
			EntityDLO.AddParameter(command, isReusingCmd, "?bUseMCurr", DbType.Byte, thisDHO.UseMCurr);
			EntityDLO.AddParameter(command, isReusingCmd, "?bLUCleared", DbType.Byte, thisDHO.LUCleared);
			EntityDLO.AddParameter(command, isReusingCmd, "?bStoreDuty", DbType.Byte, thisDHO.StoreDuty);
			EntityDLO.AddParameter(command, isReusingCmd, "?lCurIdUsed", DbType.Int32, thisDHO.CurIdUsed);
			EntityDLO.AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, thisDHO.ExchRate);
			EntityDLO.AddParameter(command, isReusingCmd, "?sSource3", DbType.String, thisDHO.Source3);
			EntityDLO.AddParameter(command, isReusingCmd, "?bPrinted", DbType.Byte, thisDHO.Printed);
			EntityDLO.AddParameter(command, isReusingCmd, "?bEmailed", DbType.Byte, thisDHO.Emailed);
			EntityDLO.AddParameter(command, isReusingCmd, "?lChqId", DbType.Int32, thisDHO.ChqId);
			EntityDLO.AddParameter(command, isReusingCmd, "?sUser", DbType.String, thisDHO.User);
			EntityDLO.AddParameter(command, isReusingCmd, "?bChallan", DbType.Byte, thisDHO.Challan);
			EntityDLO.AddParameter(command, isReusingCmd, "?bPaidByWeb", DbType.Byte, thisDHO.PaidByWeb);
			EntityDLO.AddParameter(command, isReusingCmd, "?nOrdType", DbType.Int16, thisDHO.OrdType);
			EntityDLO.AddParameter(command, isReusingCmd, "?bPrePaid", DbType.Byte, thisDHO.PrePaid);
			EntityDLO.AddParameter(command, isReusingCmd, "?lOrigPPId", DbType.Int32, thisDHO.OrigPPId);
			EntityDLO.AddParameter(command, isReusingCmd, "?lPPId", DbType.Int32, thisDHO.PPId);
			EntityDLO.AddParameter(command, isReusingCmd, "?dPrePAmt", DbType.Double, thisDHO.PrePAmt);
			EntityDLO.AddParameter(command, isReusingCmd, "?lSoldBy", DbType.Int32, thisDHO.SoldBy);
			EntityDLO.AddParameter(command, isReusingCmd, "?szSoldBy", DbType.String, thisDHO.SoldByPerson);
			EntityDLO.AddParameter(command, isReusingCmd, "?bDSProc", DbType.Byte, thisDHO.DSProc);
			EntityDLO.AddParameter(command, isReusingCmd, "?lInvLocId", DbType.Int32, thisDHO.InvLocId);
			EntityDLO.AddParameter(command, isReusingCmd, "?bTrfLoc", DbType.Byte, thisDHO.TrfLoc);
			EntityDLO.AddParameter(command, isReusingCmd, "?bRmBPLst", DbType.Byte, thisDHO.RmBPLst);
			EntityDLO.AddParameter(command, isReusingCmd, "?bPSPrintd", DbType.Byte, thisDHO.PSPrintd);
			EntityDLO.AddParameter(command, isReusingCmd, "?bPSRmBPLst", DbType.Byte, thisDHO.PSRmBPLst);
			// These four audit-stamp values are read after PreIncrement, which is why that call
			// has to come first in this method.
			EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, thisDHO.AuditStamp.Date);
			EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, thisDHO.AuditStamp.Time);
			EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, thisDHO.AuditStamp.UserId);
			EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, thisDHO.AuditStamp.OrgId);
			// This is the last of the 57 parameters, one for each placeholder in the insert list.
			EntityDLO.AddParameter(command, isReusingCmd, "?lBBDataId", DbType.Int32, thisDHO.BillingBossDataId);
		}

		/// <summary>
		/// Adds the SET parameters for an update of the given group, under the same ?-names used in
		/// GetUpdateColumnsForGroup. The WHERE parameters come from AddUpdateWhereParametersForDHO
		/// under distinct ?Wh names.
		/// </summary>
		protected override void AddUpdateCommandParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			ITRecDHO thisDHO = (ITRecDHO)baseDHO;
			// The stamp is advanced only for group 0, before the switch reads it. An unsupported
			// group throws in the switch without getting this far.
			if (groupNumber == 0)
			{
				thisDHO.AuditStamp.PreIncrement();
			}

			// The parameters mirror the insert set one for one, because the SET list in
			// GetUpdateColumnsForGroup names the same columns.
			switch (groupNumber)
			{
				case 0:
					// ?lId sets the id column from the DHO. The row itself is found through
					// ?WhlId, so the same command can carry both values.
					EntityDLO.AddParameter(command, isReusingCmd, "?lId", DbType.Int32, thisDHO.Id);
					EntityDLO.AddParameter(command, isReusingCmd, "?lVenCusId", DbType.Int32, thisDHO.VenCusId);
					EntityDLO.AddParameter(command, isReusingCmd, "?lJourId", DbType.Int32, thisDHO.JourId);
					EntityDLO.AddParameter(command, isReusingCmd, "?nTsfIn", DbType.Int16, thisDHO.TsfIn);
					EntityDLO.AddParameter(command, isReusingCmd, "?nJournal", DbType.Int16, thisDHO.Journal);
					EntityDLO.AddParameter(command, isReusingCmd, "?dtJournal", DbType.DateTime, thisDHO.JournalDate);
					EntityDLO.AddParameter(command, isReusingCmd, "?dtUsing", DbType.DateTime, thisDHO.Using);
					EntityDLO.AddParameter(command, isReusingCmd, "?sComment", DbType.String, thisDHO.Comment);
					EntityDLO.AddParameter(command, isReusingCmd, "?sSource1", DbType.String, thisDHO.Source1);
					EntityDLO.AddParameter(command, isReusingCmd, "?sSource2", DbType.String, thisDHO.Source2);
					EntityDLO.AddParameter(command, isReusingCmd, "?sRef", DbType.String, thisDHO.Reference);
					EntityDLO.AddParameter(command, isReusingCmd, "?dFreight", DbType.Double, thisDHO.Freight);
					EntityDLO.AddParameter(command, isReusingCmd, "?dInvAmt", DbType.Double, thisDHO.InvAmt);
					EntityDLO.AddParameter(command, isReusingCmd, "?fDiscPer", DbType.Double, thisDHO.DiscPer);
					EntityDLO.AddParameter(command, isReusingCmd, "?nDiscDay", DbType.Int16, thisDHO.DiscDay);
					EntityDLO.AddParameter(command, isReusingCmd, "?nNetDay", DbType.Int16, thisDHO.NetDay);
					EntityDLO.AddParameter(command, isReusingCmd, "?dDiscAmt", DbType.Double, thisDHO.DiscAmt);
					EntityDLO.AddParameter(command, isReusingCmd, "?bCashTrans", DbType.Byte, thisDHO.CashTrans);
					EntityDLO.AddParameter(command, isReusingCmd, "?bCashAccnt", DbType.Byte, thisDHO.CashAccnt);
					EntityDLO.AddParameter(command, isReusingCmd, "?b40Data", DbType.Byte, thisDHO.Data);
					EntityDLO.AddParameter(command, isReusingCmd, "?bReversal", DbType.Byte, thisDHO.Reversal);
					EntityDLO.AddParameter(command, isReusingCmd, "?bReversed", DbType.Byte, thisDHO.Reversed);
					EntityDLO.AddParameter(command, isReusingCmd, "?bFromPO", DbType.Byte, thisDHO.FromPO);
					EntityDLO.AddParameter(command, isReusingCmd, "?bPdByCash", DbType.Byte, thisDHO.PdByCash);
					EntityDLO.AddParameter(command, isReusingCmd, "?bPdbyCC", DbType.Byte, thisDHO.PdbyCC);
					EntityDLO.AddParameter(command, isReusingCmd, "?bDiscBfTax", DbType.Byte, thisDHO.DiscBfTax);
					EntityDLO.AddParameter(command, isReusingCmd, "?bFromImp", DbType.Byte, thisDHO.FromImp);
					EntityDLO.AddParameter(command, isReusingCmd, "?bUseMCurr", DbType.Byte, thisDHO.UseMCurr);
					EntityDLO.AddParameter(command, isReusingCmd, "?bLUCleared", DbType.Byte, thisDHO.LUCleared);
					EntityDLO.AddParameter(command, isReusingCmd, "?bStoreDuty", DbType.Byte, thisDHO.StoreDuty);
					EntityDLO.AddParameter(command, isReusingCmd, "?lCurIdUsed", DbType.Int32, thisDHO.CurIdUsed);
					EntityDLO.AddParameter(command, isReusingCmd, "?dExchRate", DbType.Double, thisDHO.ExchRate);
					EntityDLO.AddParameter(command, isReusingCmd, "?sSource3", DbType.String, thisDHO.Source3);
					EntityDLO.AddParameter(command, isReusingCmd, "?bPrinted", DbType.Byte, thisDHO.Printed);
					EntityDLO.AddParameter(command, isReusingCmd, "?bEmailed", DbType.Byte, thisDHO.Emailed);
					EntityDLO.AddParameter(command, isReusingCmd, "?lChqId", DbType.Int32, thisDHO.ChqId);
					EntityDLO.AddParameter(command, isReusingCmd, "?sUser", DbType.String, thisDHO.User);
					EntityDLO.AddParameter(command, isReusingCmd, "?bChallan", DbType.Byte, thisDHO.Challan);
					EntityDLO.AddParameter(command, isReusingCmd, "?bPaidByWeb", DbType.Byte, thisDHO.PaidByWeb);
					EntityDLO.AddParameter(command, isReusingCmd, "?nOrdType", DbType.Int16, thisDHO.OrdType);
					EntityDLO.AddParameter(command, isReusingCmd, "?bPrePaid", DbType.Byte, thisDHO.PrePaid);
					EntityDLO.AddParameter(command, isReusingCmd, "?lOrigPPId", DbType.Int32, thisDHO.OrigPPId);
					EntityDLO.AddParameter(command, isReusingCmd, "?lPPId", DbType.Int32, thisDHO.PPId);
					EntityDLO.AddParameter(command, isReusingCmd, "?dPrePAmt", DbType.Double, thisDHO.PrePAmt);
					EntityDLO.AddParameter(command, isReusingCmd, "?lSoldBy", DbType.Int32, thisDHO.SoldBy);
					EntityDLO.AddParameter(command, isReusingCmd, "?szSoldBy", DbType.String, thisDHO.SoldByPerson);
					EntityDLO.AddParameter(command, isReusingCmd, "?bDSProc", DbType.Byte, thisDHO.DSProc);
					EntityDLO.AddParameter(command, isReusingCmd, "?lInvLocId", DbType.Int32, thisDHO.InvLocId);
					EntityDLO.AddParameter(command, isReusingCmd, "?bTrfLoc", DbType.Byte, thisDHO.TrfLoc);
					EntityDLO.AddParameter(command, isReusingCmd, "?bRmBPLst", DbType.Byte, thisDHO.RmBPLst);
					EntityDLO.AddParameter(command, isReusingCmd, "?bPSPrintd", DbType.Byte, thisDHO.PSPrintd);
					EntityDLO.AddParameter(command, isReusingCmd, "?bPSRmBPLst", DbType.Byte, thisDHO.PSRmBPLst);
					// The new stamp values go into the SET list, while the WHERE parameters use
					// PrevAuditStamp, so the match is made against the stamp as it was before
					// PreIncrement.
					EntityDLO.AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, thisDHO.AuditStamp.Date);
					EntityDLO.AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, thisDHO.AuditStamp.Time);
					EntityDLO.AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, thisDHO.AuditStamp.UserId);
					EntityDLO.AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, thisDHO.AuditStamp.OrgId);
					EntityDLO.AddParameter(command, isReusingCmd, "?lBBDataId", DbType.Int32, thisDHO.BillingBossDataId);
					break;
				// The message names the actual runtime type, so a subclass reports its own name
				// here.
				default:
					throw new System.ApplicationException(
						string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}
		}

		/// <summary>
		/// Adds the five parameters used by GetWhereClause: the id, plus the previous audit stamp
		/// to compare with what is stored in the row.
		/// </summary>
		protected override void AddUpdateWhereParametersForDHO(int groupNumber, EntityDHO baseDHO, IDbCommand command, DbOperationContext dbOperation, bool isReusingCmd)
		{
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);

			ITRecDHO thisDHO = (ITRecDHO)baseDHO;
			// The Wh prefix keeps these names apart from the SET parameters of the same columns in
			// the same UPDATE command.
			EntityDLO.AddParameter(command, isReusingCmd, "?WhlId", DbType.Int32, thisDHO.Id);
			// These values come from PrevAuditStamp rather than AuditStamp, so the row matches
			// only if its stored stamp is still the one this record last knew.
			EntityDLO.AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, thisDHO.AuditStamp.PrevAuditStamp.Date);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, thisDHO.AuditStamp.PrevAuditStamp.Time);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, thisDHO.AuditStamp.PrevAuditStamp.UserId);
			EntityDLO.AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, thisDHO.AuditStamp.PrevAuditStamp.OrgId);
		}

		/// <summary>
		/// Builds the SET list for the group as column = ?parameter pairs, appended after any pairs
		/// from the base class.
		/// </summary>
		protected override string GetUpdateColumnsForGroup(int groupNumber)
		{
			StringBuilder retVal = new StringBuilder(base.GetUpdateColumnsForGroup(groupNumber));
			if (retVal.Length > 0)
			{
				// The separator rule is the same as in SelectFieldsForGroup: a comma and a space
				// are added only when the base supplied pairs.
				retVal.Append(", ");
			}

			switch (groupNumber)
			{
				case 0:
					// Every column from the insert list appears here, including lId, so an update
					// rewrites the whole record from the DHO.
					retVal.Append(
						@"lId = ?lId, lVenCusId = ?lVenCusId, lJourId = ?lJourId, nTsfIn = ?nTsfIn, nJournal = ?nJournal, dtJournal = ?dtJournal, dtUsing = ?dtUsing, sComment = ?sComment, sSource1 = ?sSource1, sSource2 = ?sSource2, sRef = ?sRef, dFreight = ?dFreight, dInvAmt = ?dInvAmt, fDiscPer = ?fDiscPer, nDiscDay = ?nDiscDay, nNetDay = ?nNetDay, dDiscAmt = ?dDiscAmt, bCashTrans = ?bCashTrans, bCashAccnt = ?bCashAccnt, b40Data = ?b40Data, bReversal = ?bReversal, bReversed = ?bReversed, bFromPO = ?bFromPO, bPdByCash = ?bPdByCash, bPdbyCC = ?bPdbyCC, bDiscBfTax = ?bDiscBfTax, bFromImp = ?bFromImp, bUseMCurr = ?bUseMCurr, bLUCleared = ?bLUCleared, bStoreDuty = ?bStoreDuty, lCurIdUsed = ?lCurIdUsed, dExchRate = ?dExchRate, sSource3 = ?sSource3, bPrinted = ?bPrinted, bEmailed = ?bEmailed, lChqId = ?lChqId, sUser = ?sUser, bChallan = ?bChallan, bPaidByWeb = ?bPaidByWeb, nOrdType = ?nOrdType, bPrePaid = ?bPrePaid, lOrigPPId = ?lOrigPPId, lPPId = ?lPPId, dPrePAmt = ?dPrePAmt, lSoldBy = ?lSoldBy, szSoldBy = ?szSoldBy, bDSProc = ?bDSProc, lInvLocId = ?lInvLocId, bTrfLoc = ?bTrfLoc, bRmBPLst = ?bRmBPLst, bPSPrintd = ?bPSPrintd, bPSRmBPLst = ?bPSRmBPLst, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId, lBBDataId = ?lBBDataId");
					break;
				default:
					throw new System.ApplicationException(
						string.Format("Group {0} is not supported by {1}.", groupNumber.ToString(), this.GetType().Name));
			}

			return retVal.ToString();
		}

		/// <summary>
		/// Returns the update WHERE text. It combines any condition from the base class with this
		/// table's id and audit-stamp match.
		/// </summary>
		protected override string GetWhereClause()
		{
			string retVal = base.GetWhereClause();
			// A stored NULL audit column matches anything. Otherwise the date must fall in the
			// same day as ?WhdtASDate, the time in the same second as ?WhtmASTime, and the user
			// and org ids must be equal. For example, a stored time 10:15:30 against 10:15:30
			// gives TIMESTAMPDIFF 0 and matches, while 10:15:31 gives 1 and the row is skipped.
			string thisWhere = "lId = ?WhlId AND (dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND (tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND (sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND (sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
			// If the base returns null or an empty string, this table's condition is used alone.
			if (string.IsNullOrEmpty(retVal))
			{
				retVal = thisWhere;
			}
			else
			{
				// Both conditions are wrapped in parentheses so any OR inside either one stays
				// grouped. For example, a base condition "A" gives "(A) AND (lId = ?WhlId AND
				// ...)".
				retVal = string.Format("({0}) AND ({1})", retVal, thisWhere);
			}

			return retVal;
		}

		#endregion protected methods

        /// <summary>
        /// Creates the single instance on first access and returns that same object on every later
        /// call.
        /// </summary>
        public static ITRecDLO Instance
        {
            get
            {
				// The constructor runs only while the field is still null. After that, the stored
				// object is reused.
				if (s_DLO == null)
                {
                    s_DLO = new ITRecDLO();
                }

                return s_DLO;
            }
        }

		/// <summary>
		/// This field holds the instance that Instance returns. It stays null until Instance is
		/// first read.
		/// </summary>
		private static ITRecDLO s_DLO = null;
	}
}
