/*
 * Maps one settings row of the tCompOth table to and from a CompOtherDHO object, through overrides
 * that a SimplyDLO base class calls. Reads pair SelectFieldsForGroup, which builds the column
 * list, with FillDHOFromReader, which copies the values back by position, so the two must name the
 * same 94 columns in the same order. Inserts and updates pair a SQL text builder
 * (GetInsertColumns, GetUpdateColumnsForGroup, GetWhereClause) with a parameter builder that fills
 * each ?-named placeholder from the DHO and calls PreIncrement on the audit stamp before reading
 * it. Updates match the row on lCompId and on the four audit stamp columns, so a row whose
 * non-null stamp differs from the one passed is not matched. A single shared instance is handed
 * out through the static Instance property.
 */
using System;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// DLO class for CompOther.
	/// This class implements all the database interactions for CompOther entity.
	/// </summary>
	public class CompOtherDLO : SimplyDLO
	{
		/// <summary>The column groups: only Default (all fields).</summary>
		private enum CompOtherGroup
		{
			/// <summary>
			/// The only group. Its value 0 is the groupNumber that AddUpdateCommandParametersForDHO
			/// tests before advancing the audit stamp, and every group switch in this class throws
			/// for any other number.
			/// </summary>
			Default = 0
		}

		/// <summary>
		/// Protected, so code outside the class hierarchy gets the object through Instance rather
		/// than building its own. Apart from the static s_DLO, the class keeps no fields, and all
		/// row data comes from the DHO passed into each call.
		/// </summary>
		protected CompOtherDLO()
			: base()
		{
		}

		#region Properties

		/// <summary>
		/// Returns true, so rows of this table carry an audit stamp. The stamp's four columns are
		/// read in FillDHOFromReader, written on insert and update, and compared in GetWhereClause.
		/// </summary>
		public override Boolean HasAuditStamp
		{
			get { return true; }
		}

		/// <summary>
		/// Every column list below names columns of this table, so renaming it means the select,
		/// insert and update text must still match the new table's columns.
		/// </summary>
		public override String TableName
		{
			get { return "tCompOth"; }
		}

		/// <summary>
		/// A single integer column. LookupKeyColumnNames returns the same name, GetKeyFromReader
		/// wraps its value as KeyInfo&lt;int&gt;, and the update where clause matches on it through
		/// ?WhlCompId.
		/// </summary>
		public override String PrimaryKeyColumnNames
		{
			get { return "lCompId"; }
		}

		/// <summary>
		/// The four audit stamp columns as one comma-separated string. GetWhereClause and
		/// AddUpdateWhereParametersForDHO compare exactly these columns, in this order, against the
		/// previous stamp values.
		/// </summary>
		public override String RevisionColumnNames
		{
			get { return "dtASDate, tmASTime, sASUserId, sASOrgId"; }
		}
		#endregion

		#region Methods

		/// <summary>
		/// Supplies the concrete DHO type. Every override below casts its EntityDHO argument to
		/// CompOtherDHO, so passing any other DHO type makes those casts throw
		/// InvalidCastException.
		/// </summary>
		public override EntityDHO CreateDHO()
		{
			return new CompOtherDHO();
		}


		/// <summary>
		/// Gets the key from reader.
		/// Assumes the key is the only thing in the reader.
		/// </summary>
		/// <param name="reader">The reader.</param>
		/// <returns></returns>
		public override KeyInfoBase GetKeyFromReader(IDataRecord reader)
		{
			// Reads ordinal 0 only, so the record must carry the key as its first column. The
			// third argument, 0, is the default handed to GetInt32.
			int newKey = GetInt32(reader, 0, 0);
			// The int goes into KeyInfo<int>, which is the one key type LookupKeyColumnNames
			// accepts. A key produced here can therefore be turned back into the lCompId column
			// name.
			return new KeyInfo<int>(newKey);
		}


		/// <summary>
		/// Translates a CompOtherProperty member into its tCompOth column name through a
		/// hand-written switch with one case per property, 94 in all. These names are the same ones
		/// used in the select, insert and update text below. Adding a property therefore means
		/// adding it here, to each of those lists, to AppendValueParameter and to FillDHOFromReader
		/// at the matching position.
		/// </summary>
		protected override string ColumnNameFromEnum(Enum value)
		{
			// Stays null when the switch has no case for the property, and null is what the method
			// then returns; it does not throw.
			string columnName = null;
			// The switch compares against CompOtherProperty members only, so the value passed in
			// must come from that enum to find a column.
			CompOtherProperty compOtherProperty = (CompOtherProperty)value;
			switch (compOtherProperty)
			{
				case CompOtherProperty.ACAcctRec:
					columnName = "nACAcctRec";
					break;
				case CompOtherProperty.ACActHist:
					columnName = "nACActHist";
					break;
				case CompOtherProperty.AcctInRpt:
					columnName = "bAcctInRpt";
					break;
				case CompOtherProperty.AcctInTrn:
					columnName = "bAcctInTrn";
					break;
				case CompOtherProperty.ACDSlip:
					columnName = "nACDSlip";
					break;
				case CompOtherProperty.ACInvLU:
					columnName = "nACInvLU";
					break;
				case CompOtherProperty.ACInvTrk:
					columnName = "nACInvTrk";
					break;
				case CompOtherProperty.ACMiscBLU:
					columnName = "nACMiscBLU";
					break;
				case CompOtherProperty.ACNotes:
					columnName = "nACNotes";
					break;
				case CompOtherProperty.ACPdVCen:
					columnName = "nACPdVCen";
					break;
				case CompOtherProperty.ACRemitLU:
					columnName = "nACRemitLU";
					break;
				case CompOtherProperty.ACStmtDwn:
					columnName = "nACStmtDwn";
					break;
				case CompOtherProperty.ActHistSt:
					columnName = "nActHistSt";
					break;
				// The property name and the column name differ in more than the type prefix here
				// (Acct against Act), so search by the column name when tracing this field through
				// the SQL strings.
				case CompOtherProperty.AcctNumLen:
					columnName = "nActNumLen";
					break;
				case CompOtherProperty.ACTSlipLU:
					columnName = "nACTSlipLU";
					break;
				// These four properties map to the audit stamp columns, which are also listed in
				// RevisionColumnNames and compared in GetWhereClause.
				case CompOtherProperty.AuditStamp_Date:
					columnName = "dtASDate";
					break;
				case CompOtherProperty.AuditStamp_Time:
					columnName = "tmASTime";
					break;
				case CompOtherProperty.AuditStamp_UserId:
					columnName = "sASUserId";
					break;
				case CompOtherProperty.AuditStamp_OrgId:
					columnName = "sASOrgId";
					break;
				case CompOtherProperty.BackupSeq:
					columnName = "nBackupSeq";
					break;
				case CompOtherProperty.BackupOnClose:
					columnName = "bBkupClose";
					break;
				case CompOtherProperty.BkupFile:
					columnName = "sBkupFile";
					break;
				case CompOtherProperty.BkupFrq:
					columnName = "nBkupFrq";
					break;
				case CompOtherProperty.BkupHour:
					columnName = "nBkupHour";
					break;
				case CompOtherProperty.BkupLast:
					columnName = "dtBkupLast";
					break;
				case CompOtherProperty.BkupMin:
					columnName = "nBkupMin";
					break;
				case CompOtherProperty.BkupNDay:
					columnName = "nBkupNDay";
					break;
				case CompOtherProperty.BkupSys:
					columnName = "dtBkupSys";
					break;
				case CompOtherProperty.Bool1:
					columnName = "bBool1";
					break;
				case CompOtherProperty.BudgetGL:
					columnName = "bBudgetGL";
					break;
				case CompOtherProperty.BudgetPrj:
					columnName = "bBudgetPrj";
					break;
				// Several properties are named differently from their columns, as here and for the
				// date-format, budget-period and home-currency entries below. The SQL text only
				// ever uses the column names on the right.
				case CompOtherProperty.IsCashAccounting:
					columnName = "bCash";
					break;
				case CompOtherProperty.CashVAT:
					columnName = "bCashVAT";
					break;
				case CompOtherProperty.CentsWord:
					columnName = "bCentsWord";
					break;
				case CompOtherProperty.Challan:
					columnName = "bChallan";
					break;
				case CompOtherProperty.ChqAsSrce:
					columnName = "bChqAsSrce";
					break;
				case CompOtherProperty.ClearedJE:
					columnName = "bClearedJE";
					break;
				case CompOtherProperty.ClrRQMths:
					columnName = "nClrRQMths";
					break;
				case CompOtherProperty.Compact:
					columnName = "bCompact";
					break;
				// The primary key is also mapped as an ordinary property. It therefore appears in
				// the update SET list as lCompId = ?lCompId, as well as in the where clause.
				case CompOtherProperty.CompId:
					columnName = "lCompId";
					break;
				case CompOtherProperty.CurrCalYear:
					columnName = "nCurrCalYr";
					break;
				case CompOtherProperty.CurrURL:
					columnName = "sCurrURL";
					break;
				case CompOtherProperty.DaysInFuture:
					columnName = "nDayFuture";
					break;
				case CompOtherProperty.DDeposits:
					columnName = "nDDeposits";
					break;
				case CompOtherProperty.EmailPDF:
					columnName = "bEmailPDF";
					break;
				case CompOtherProperty.EnableInvoiceLookup:
					columnName = "bEnableLU";
					break;
				// The DHO holds this value as ProjAllocMethod, and it is stored in nGJDist as a
				// short. It is cast in both directions: from Int16 in FillDHOFromReader and to
				// Int16 in the insert and update parameter builders.
				case CompOtherProperty.GJProjAllocMethod:
					columnName = "nGJDist";
					break;
				case CompOtherProperty.AcctBudgetPeriod:
					columnName = "nGLBdgtPrd";
					break;
				case CompOtherProperty.HaveLYCalendar:
					columnName = "bHaveLYCal";
					break;
				case CompOtherProperty.HaveLYFiscal:
					columnName = "bHaveLYFis";
					break;
				case CompOtherProperty.HideProject:
					columnName = "bHideProj";
					break;
				case CompOtherProperty.HistLCYr:
					columnName = "nHistLCYr";
					break;
				case CompOtherProperty.HistMWarn:
					columnName = "bHistMWarn";
					break;
				case CompOtherProperty.HomeCurrencyID:
					columnName = "lHmCurrId";
					break;
				case CompOtherProperty.IgnInvErr:
					columnName = "bIgnInvErr";
					break;
				case CompOtherProperty.InvFIFO:
					columnName = "bInvFIFO";
					break;
				case CompOtherProperty.InvWhichKey:
					columnName = "nInvSrtKey";
					break;
				case CompOtherProperty.UseLongDateInReport:
					columnName = "bLngDtRpt";
					break;
				case CompOtherProperty.UseLongDateOnScreen:
					columnName = "bLngDtScr";
					break;
				case CompOtherProperty.LongDateFormat:
					columnName = "nLongFmt";
					break;
				case CompOtherProperty.AllowNegativeInventory:
					columnName = "bNegInv";
					break;
				case CompOtherProperty.PayTrnCat:
					columnName = "lPayTrnCat";
					break;
				case CompOtherProperty.PLok:
					columnName = "bPLok";
					break;
				case CompOtherProperty.PLok_Date:
					columnName = "dtPLok";
					break;
				case CompOtherProperty.PostFuture:
					columnName = "bPostFtr";
					break;
				case CompOtherProperty.ProjectBudgetPeriod:
					columnName = "nPrjBgtPrd";
					break;
				case CompOtherProperty.RmtTrnCat:
					columnName = "lRmtTrnCat";
					break;
				case CompOtherProperty.SegANum:
					columnName = "b2SegANum";
					break;
				case CompOtherProperty.ShipprTrk:
					columnName = "bShipprTrk";
					break;
				case CompOtherProperty.ShortDateFormat:
					columnName = "nShortFmt";
					break;
				case CompOtherProperty.ShortDateSeparator:
					columnName = "nShortSep";
					break;
				case CompOtherProperty.ShowBiBtn:
					columnName = "bShowBiBtn";
					break;
				case CompOtherProperty.ShowBiMsg:
					columnName = "bShowBiMsg";
					break;
				case CompOtherProperty.ReportStartOfWeek:
					columnName = "nStartWeek";
					break;
				case CompOtherProperty.TabProj:
					columnName = "bTabProj";
					break;
				case CompOtherProperty.TrackDuty:
					columnName = "bTrackDuty";
					break;
				case CompOtherProperty.UseCheque:
					columnName = "bUseCheque";
					break;
				case CompOtherProperty.UseDepartments:
					columnName = "bUseDept";
					break;
				case CompOtherProperty.UseForeignPrice:
					columnName = "bUseForPrc";
					break;
				case CompOtherProperty.UseInvCat:
					columnName = "bUseInvCat";
					break;
				case CompOtherProperty.UseInvLocations:
					columnName = "bUseInvLoc";
					break;
				case CompOtherProperty.UseMarkup:
					columnName = "bUseMarkup";
					break;
				case CompOtherProperty.UseMultiCurr:
					columnName = "bUseMCurr";
					break;
				case CompOtherProperty.Verify:
					columnName = "bVerify";
					break;
				case CompOtherProperty.WarnDist:
					columnName = "bWarnDist";
					break;
				case CompOtherProperty.WarnFutureTrans:
					columnName = "bWarnFtrTr";
					break;
				case CompOtherProperty.ACEmpDet:
					columnName = "nACEmpDet";
					break;
				case CompOtherProperty.InvSNum:
					columnName = "bInvSNum";
					break;
				case CompOtherProperty.IsStartedNewFiscYr:
					columnName = "bNewFisc";
					break;
				case CompOtherProperty.IsAddExpToCusInv:
					columnName = "bExpCusInv";
					break;
				case CompOtherProperty.AutoApplyBalanceToRetainedEarnings:
					columnName = "bBalRetain";
					break;
				case CompOtherProperty.BillingBossGuid:
					columnName = "sGuid";
					break;
				case CompOtherProperty.BillingBossUserId:
					columnName = "lBBUserId";
					break;
				case CompOtherProperty.EmailInvoiceMethod:
					columnName = "nEmailInv";
					break;
				// Properties with no case fall through here and leave columnName null.
				default:
					break;
			}
			// Callers get null for an unmapped property. AppendValueParameter, by contrast, throws
			// InvalidCastException for the same input.
			return columnName;
		}

		/// <summary>
		/// Builds one typed parameter that holds the DHO's current value for the property named in
		/// sortOrder, names it, adds it to command and returns it. Integer-coded settings go out as
		/// Int16 and the three id columns as Int32. Boolean flags go out as Byte, dates and times
		/// as DateTime, and text as String sized to its current length.
		/// </summary>
		protected override IDbDataParameter AppendValueParameter(
			IDbCommand command,
			String parameterName,
			PropertySortOrder sortOrder,
			EntityDHO dho)
		{
			// Throws InvalidCastException when dho is not a CompOtherDHO, before any parameter is
			// created.
			CompOtherDHO internalDHO = (CompOtherDHO)dho;
			// Created from the command, so its concrete type belongs to the command's provider. It
			// is not attached until after the switch, so a property that reaches the default case
			// leaves command untouched.
			IDbDataParameter parameter = command.CreateParameter();
			// Only sortOrder.Property is read here; nothing else in sortOrder affects the value or
			// type chosen.
			CompOtherProperty compOtherProperty = (CompOtherProperty)sortOrder.Property;
			switch (compOtherProperty)
			{
				case CompOtherProperty.ACAcctRec:
					parameter.Value = internalDHO.ACAcctRec;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.ACActHist:
					parameter.Value = internalDHO.ACActHist;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.AcctInRpt:
					parameter.Value = internalDHO.AcctInRpt;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.AcctInTrn:
					parameter.Value = internalDHO.AcctInTrn;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.ACDSlip:
					parameter.Value = internalDHO.ACDSlip;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.ACInvLU:
					parameter.Value = internalDHO.ACInvLU;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.ACInvTrk:
					parameter.Value = internalDHO.ACInvTrk;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.ACMiscBLU:
					parameter.Value = internalDHO.ACMiscBLU;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.ACNotes:
					parameter.Value = internalDHO.ACNotes;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.ACPdVCen:
					parameter.Value = internalDHO.ACPdVCen;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.ACRemitLU:
					parameter.Value = internalDHO.ACRemitLU;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.ACStmtDwn:
					parameter.Value = internalDHO.ACStmtDwn;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.ActHistSt:
					parameter.Value = internalDHO.ActHistSt;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.AcctNumLen:
					parameter.Value = internalDHO.AcctNumLen;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.ACTSlipLU:
					parameter.Value = internalDHO.ACTSlipLU;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.AuditStamp_Date:
					// The audit stamp's date and time go out as two separate DateTime values,
					// matching the split dtASDate and tmASTime columns.
					parameter.Value = internalDHO.AuditStamp.Date;
					parameter.DbType = DbType.DateTime;
					break;
				case CompOtherProperty.AuditStamp_Time:
					parameter.Value = internalDHO.AuditStamp.Time;
					parameter.DbType = DbType.DateTime;
					break;
				case CompOtherProperty.AuditStamp_UserId:
					parameter.Value = internalDHO.AuditStamp.UserId;
					parameter.DbType = DbType.String;
					// Size is the string's current length, so a UserId of "ab" gives Size 2.
					// Reading Length needs UserId to be non-null when this case runs.
					parameter.Size = internalDHO.AuditStamp.UserId.Length;
					break;
				case CompOtherProperty.AuditStamp_OrgId:
					parameter.Value = internalDHO.AuditStamp.OrgId;
					parameter.DbType = DbType.String;
					parameter.Size = internalDHO.AuditStamp.OrgId.Length;
					break;
				case CompOtherProperty.BackupSeq:
					parameter.Value = internalDHO.BackupSeq;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.BackupOnClose:
					parameter.Value = internalDHO.BackupOnClose;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.BkupFile:
					parameter.Value = internalDHO.BkupFile;
					parameter.DbType = DbType.String;
					// As for the other strings, Size follows the value: a BkupFile of "backup"
					// gives Size 6.
					parameter.Size = internalDHO.BkupFile.Length;
					break;
				case CompOtherProperty.BkupFrq:
					parameter.Value = internalDHO.BkupFrq;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.BkupHour:
					parameter.Value = internalDHO.BkupHour;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.BkupLast:
					parameter.Value = internalDHO.BkupLast;
					parameter.DbType = DbType.DateTime;
					break;
				case CompOtherProperty.BkupMin:
					parameter.Value = internalDHO.BkupMin;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.BkupNDay:
					parameter.Value = internalDHO.BkupNDay;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.BkupSys:
					parameter.Value = internalDHO.BkupSys;
					parameter.DbType = DbType.DateTime;
					break;
				case CompOtherProperty.Bool1:
					parameter.Value = internalDHO.Bool1;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.BudgetGL:
					parameter.Value = internalDHO.BudgetGL;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.BudgetPrj:
					parameter.Value = internalDHO.BudgetPrj;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.IsCashAccounting:
					parameter.Value = internalDHO.IsCashAccounting;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.CashVAT:
					parameter.Value = internalDHO.CashVAT;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.CentsWord:
					parameter.Value = internalDHO.CentsWord;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.Challan:
					parameter.Value = internalDHO.Challan;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.ChqAsSrce:
					parameter.Value = internalDHO.ChqAsSrce;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.ClearedJE:
					parameter.Value = internalDHO.ClearedJE;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.ClrRQMths:
					parameter.Value = internalDHO.ClrRQMths;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.Compact:
					parameter.Value = internalDHO.Compact;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.CompId:
					parameter.Value = internalDHO.CompId;
					parameter.DbType = DbType.Int32;
					break;
				case CompOtherProperty.CurrCalYear:
					parameter.Value = internalDHO.CurrCalYear;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.CurrURL:
					parameter.Value = internalDHO.CurrURL;
					parameter.DbType = DbType.String;
					parameter.Size = internalDHO.CurrURL.Length;
					break;
				case CompOtherProperty.DaysInFuture:
					parameter.Value = internalDHO.DaysInFuture;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.DDeposits:
					parameter.Value = internalDHO.DDeposits;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.EmailPDF:
					parameter.Value = internalDHO.EmailPDF;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.EnableInvoiceLookup:
					parameter.Value = internalDHO.EnableInvoiceLookup;
					parameter.DbType = DbType.Byte;
					break;
				// Unlike the insert and update builders, which cast GJProjAllocMethod to Int16,
				// this case assigns the enum value itself and marks it DbType.Int16.
				case CompOtherProperty.GJProjAllocMethod:
					parameter.Value = internalDHO.GJProjAllocMethod;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.AcctBudgetPeriod:
					parameter.Value = internalDHO.AcctBudgetPeriod;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.HaveLYCalendar:
					parameter.Value = internalDHO.HaveLYCalendar;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.HaveLYFiscal:
					parameter.Value = internalDHO.HaveLYFiscal;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.HideProject:
					parameter.Value = internalDHO.HideProject;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.HistLCYr:
					parameter.Value = internalDHO.HistLCYr;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.HistMWarn:
					parameter.Value = internalDHO.HistMWarn;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.HomeCurrencyID:
					parameter.Value = internalDHO.HomeCurrencyID;
					parameter.DbType = DbType.Int32;
					break;
				case CompOtherProperty.IgnInvErr:
					parameter.Value = internalDHO.IgnInvErr;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.InvFIFO:
					parameter.Value = internalDHO.InvFIFO;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.InvWhichKey:
					parameter.Value = internalDHO.InvWhichKey;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.UseLongDateInReport:
					parameter.Value = internalDHO.UseLongDateInReport;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.UseLongDateOnScreen:
					parameter.Value = internalDHO.UseLongDateOnScreen;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.LongDateFormat:
					parameter.Value = internalDHO.LongDateFormat;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.AllowNegativeInventory:
					parameter.Value = internalDHO.AllowNegativeInventory;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.PayTrnCat:
					parameter.Value = internalDHO.PayTrnCat;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.PLok:
					parameter.Value = internalDHO.PLok;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.PLok_Date:
					parameter.Value = internalDHO.PLok_Date;
					parameter.DbType = DbType.DateTime;
					break;
				case CompOtherProperty.PostFuture:
					parameter.Value = internalDHO.PostFuture;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.ProjectBudgetPeriod:
					parameter.Value = internalDHO.ProjectBudgetPeriod;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.RmtTrnCat:
					parameter.Value = internalDHO.RmtTrnCat;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.SegANum:
					parameter.Value = internalDHO.SegANum;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.ShipprTrk:
					parameter.Value = internalDHO.ShipprTrk;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.ShortDateFormat:
					parameter.Value = internalDHO.ShortDateFormat;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.ShortDateSeparator:
					parameter.Value = internalDHO.ShortDateSeparator;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.ShowBiBtn:
					parameter.Value = internalDHO.ShowBiBtn;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.ShowBiMsg:
					parameter.Value = internalDHO.ShowBiMsg;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.ReportStartOfWeek:
					parameter.Value = internalDHO.ReportStartOfWeek;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.TabProj:
					parameter.Value = internalDHO.TabProj;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.TrackDuty:
					parameter.Value = internalDHO.TrackDuty;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.UseCheque:
					parameter.Value = internalDHO.UseCheque;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.UseDepartments:
					parameter.Value = internalDHO.UseDepartments;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.UseForeignPrice:
					parameter.Value = internalDHO.UseForeignPrice;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.UseInvCat:
					parameter.Value = internalDHO.UseInvCat;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.UseInvLocations:
					parameter.Value = internalDHO.UseInvLocations;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.UseMarkup:
					parameter.Value = internalDHO.UseMarkup;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.UseMultiCurr:
					parameter.Value = internalDHO.UseMultiCurr;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.Verify:
					parameter.Value = internalDHO.Verify;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.WarnDist:
					parameter.Value = internalDHO.WarnDist;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.WarnFutureTrans:
					parameter.Value = internalDHO.WarnFutureTrans;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.ACEmpDet:
					parameter.Value = internalDHO.ACEmpDet;
					parameter.DbType = DbType.Int16;
					break;
				case CompOtherProperty.InvSNum:
					parameter.Value = internalDHO.InvSNum;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.IsStartedNewFiscYr:
					parameter.Value = internalDHO.IsStartedNewFiscYr;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.IsAddExpToCusInv:
					parameter.Value = internalDHO.IsAddExpToCusInv;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.AutoApplyBalanceToRetainedEarnings:
					parameter.Value = internalDHO.AutoApplyBalanceToRetainedEarnings;
					parameter.DbType = DbType.Byte;
					break;
				case CompOtherProperty.BillingBossGuid:
					parameter.Value = internalDHO.BillingBossGuid;
					parameter.DbType = DbType.String;
					parameter.Size = internalDHO.BillingBossGuid.Length;
					break;
				case CompOtherProperty.BillingBossUserId:
					parameter.Value = internalDHO.BillingBossUserId;
					parameter.DbType = DbType.Int32;
					break;
				case CompOtherProperty.EmailInvoiceMethod:
					parameter.Value = internalDHO.EmailInvoiceMethod;
					parameter.DbType = DbType.Int16;
					break;
				// Any property without a case lands here. Because the parameter has not been added
				// yet, the command is left exactly as it was.
				default:
					throw new InvalidCastException("Unknown property given.");
			}
			// The name comes from the caller, not from the column name, so the caller chooses
			// which placeholder in its own SQL this value fills.
			parameter.ParameterName = parameterName;
			// Attached to the command and also returned, so the caller holds the same object that
			// now sits in command.Parameters.
			command.Parameters.Add(parameter);
			return parameter;
		}


		/// <summary>
		/// Resolves which columns a lookup key stands for. KeyInfo&lt;int&gt; is the only key type
		/// accepted, and it maps to lCompId alone.
		/// </summary>
		protected override String[] LookupKeyColumnNames(KeyInfoBase key)
		{
			String[] keyColumns = null;
			// A null key also fails this test, because the is operator yields false for null, so
			// it ends up on the throwing branch.
			if (key is KeyInfo<int>)
			{
				keyColumns = new[] { "lCompId" };
			}
			else
			{
				// The error is logged before the throw, so a bad key type leaves a log entry even
				// if a caller catches the ArgumentException.
				Log.Error(LogCategory.Application, "Bad key type given for CompOther");
				throw new ArgumentException("Unknown key type", "key");
			}
			// Reached only from the int-key branch, carrying its one-element array.
			return keyColumns;
		}


		/// <summary>
		/// Copies one row into the DHO by column position. The base class reads its own columns
		/// first and moves currentColumn past them; this method then reads the 94 Default-group
		/// columns in exactly the order SelectFieldsForGroup lists them. Example: if the base
		/// consumed 2 columns, currentColumn enters the switch as 2. lCompId, the 40th name in the
		/// list, is then read from ordinal 41, and currentColumn leaves as 96.
		/// </summary>
		protected override void FillDHOFromReader(Int32 groupNumber, IDataRecord record,
			EntityDHO baseDHO, ref Int32 currentColumn)
		{
			// Must run before the reads below, because currentColumn is passed by ref and this
			// method's reads start wherever the base call leaves it.
			base.FillDHOFromReader(groupNumber, record, baseDHO, ref currentColumn);
			CompOtherDHO internalDHO = (CompOtherDHO)baseDHO;
			// The cast does not check the number. An undefined value such as 1 passes the cast and
			// reaches the default branch, which throws.
			CompOtherGroup group = (CompOtherGroup)groupNumber;
            switch (group)
            {
                case CompOtherGroup.Default:
                    // Each read uses currentColumn and then increments it. Inserting, removing or
                    // reordering a line here without the same change to the select list shifts
                    // every following field onto the wrong column.
                    internalDHO.ACAcctRec = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.ACActHist = GetInt16(record, currentColumn++, default(Int16));
                    // Boolean flags are read with GetBooleanByte, which pairs with the DbType.Byte
                    // used for the same flags when writing.
                    internalDHO.AcctInRpt = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.AcctInTrn = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.ACDSlip = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.ACInvLU = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.ACInvTrk = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.ACMiscBLU = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.ACNotes = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.ACPdVCen = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.ACRemitLU = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.ACStmtDwn = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.ActHistSt = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.AcctNumLen = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.ACTSlipLU = GetInt16(record, currentColumn++, default(Int16));
                    // The four stamp columns are read into the DHO's AuditStamp object, not into
                    // flat properties. The date and time go through GetNullableDateTime, and the
                    // user and org ids get String.Empty as their default.
                    internalDHO.AuditStamp.Date = GetNullableDateTime(record, currentColumn++);
                    internalDHO.AuditStamp.Time = GetNullableDateTime(record, currentColumn++);
                    internalDHO.AuditStamp.UserId = GetString(record, currentColumn++, String.Empty);
                    internalDHO.AuditStamp.OrgId = GetString(record, currentColumn++, String.Empty);
                    internalDHO.BackupSeq = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.BackupOnClose = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.BkupFile = GetString(record, currentColumn++, String.Empty);
                    internalDHO.BkupFrq = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.BkupHour = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.BkupLast = GetNullableDateTime(record, currentColumn++);
                    internalDHO.BkupMin = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.BkupNDay = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.BkupSys = GetNullableDateTime(record, currentColumn++);
                    internalDHO.Bool1 = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.BudgetGL = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.BudgetPrj = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.IsCashAccounting = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.CashVAT = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.CentsWord = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.Challan = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.ChqAsSrce = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.ClearedJE = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.ClrRQMths = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.Compact = GetBooleanByte(record, currentColumn++, default(Boolean));
                    // The key sits in the middle of this list, 40th of 94, not first.
                    // GetKeyFromReader's read of ordinal 0 applies to key-only readers, not to
                    // rows filled here.
                    internalDHO.CompId = GetInt32(record, currentColumn++, default(Int32));
                    internalDHO.CurrCalYear = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.CurrURL = GetString(record, currentColumn++, String.Empty);
                    internalDHO.DaysInFuture = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.DDeposits = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.EmailPDF = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.EnableInvoiceLookup = GetBooleanByte(record, currentColumn++, default(Boolean));
                    // The stored short is cast directly to ProjAllocMethod. A C# enum cast accepts
                    // any short value, whether or not it names a member.
                    internalDHO.GJProjAllocMethod = (ProjAllocMethod)GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.AcctBudgetPeriod = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.HaveLYCalendar = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.HaveLYFiscal = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.HideProject = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.HistLCYr = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.HistMWarn = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.HomeCurrencyID = GetInt32(record, currentColumn++, default(Int32));
                    internalDHO.IgnInvErr = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.InvFIFO = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.InvWhichKey = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.UseLongDateInReport = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.UseLongDateOnScreen = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.LongDateFormat = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.AllowNegativeInventory = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.PayTrnCat = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.PLok = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.PLok_Date = GetNullableDateTime(record, currentColumn++);
                    internalDHO.PostFuture = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.ProjectBudgetPeriod = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.RmtTrnCat = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.SegANum = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.ShipprTrk = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.ShortDateFormat = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.ShortDateSeparator = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.ShowBiBtn = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.ShowBiMsg = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.ReportStartOfWeek = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.TabProj = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.TrackDuty = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.UseCheque = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.UseDepartments = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.UseForeignPrice = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.UseInvCat = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.UseInvLocations = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.UseMarkup = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.UseMultiCurr = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.Verify = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.WarnDist = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.WarnFutureTrans = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.ACEmpDet = GetInt16(record, currentColumn++, default(Int16));
                    internalDHO.InvSNum = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.IsStartedNewFiscYr = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.IsAddExpToCusInv = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.AutoApplyBalanceToRetainedEarnings = GetBooleanByte(record, currentColumn++, default(Boolean));
                    internalDHO.BillingBossGuid = GetString(record, currentColumn++, String.Empty);
                    internalDHO.BillingBossUserId = GetInt32(record, currentColumn++, default(Int32));
                    internalDHO.EmailInvoiceMethod = GetInt16(record, currentColumn++, default(Int16));
                    // Set last, once every field has been assigned from the row.
                    internalDHO.IsUnchanged = true;
                    break;
                // Any group number other than 0 throws here. For example, groupNumber 3 on this
                // class gives "Group 3 is not supported by CompOtherDLO.", since the name comes
                // from GetType() at run time.
                default:
                    throw new ApplicationException(
                        String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }//End of switch
		}


		/// <summary>
		/// Returns the select column list for a group: whatever the base class supplies, then a
		/// comma separator if that was non-empty, then this table's 94 columns.
		/// </summary>
		protected override String SelectFieldsForGroup(Int32 groupNumber)
		{
			String sql = base.SelectFieldsForGroup(groupNumber);
			// Null and empty base results both count as nothing to join to. Only a non-empty base
			// result gets the ", " separator.
			if ((null != sql) && (sql.Length > 0))
			{
				// Example: a base result of "x" becomes "x, nACAcctRec, ...", while an empty base
				// result yields the column list alone.
				sql += ", ";
			}
			CompOtherGroup group = (CompOtherGroup)groupNumber;
            switch (group)
            {
                case CompOtherGroup.Default:
                    // This order is the contract with FillDHOFromReader, which reads by ordinal.
                    // The line breaks inside the verbatim string stay in the SQL as whitespace
                    // between names. If the base returned null, null plus this string in C# is
                    // just this string.
                    sql += @"nACAcctRec, nACActHist, bAcctInRpt, bAcctInTrn, nACDSlip, nACInvLU, nACInvTrk, nACMiscBLU, nACNotes, nACPdVCen, nACRemitLU, 
                        nACStmtDwn, nActHistSt, nActNumLen, nACTSlipLU, dtASDate, tmASTime, sASUserId, sASOrgId, nBackupSeq, bBkupClose, sBkupFile, 
                        nBkupFrq, nBkupHour, dtBkupLast, nBkupMin, nBkupNDay, dtBkupSys, bBool1, bBudgetGL, bBudgetPrj, bCash, bCashVAT, 
                        bCentsWord, bChallan, bChqAsSrce, bClearedJE, nClrRQMths, bCompact, lCompId, nCurrCalYr, sCurrURL, nDayFuture, nDDeposits, 
                        bEmailPDF, bEnableLU, nGJDist, nGLBdgtPrd, bHaveLYCal, bHaveLYFis, bHideProj, nHistLCYr, bHistMWarn, lHmCurrId, bIgnInvErr, 
                        bInvFIFO, nInvSrtKey, bLngDtRpt, bLngDtScr, nLongFmt, bNegInv, lPayTrnCat, bPLok, dtPLok, bPostFtr, nPrjBgtPrd, 
                        lRmtTrnCat, b2SegANum, bShipprTrk, nShortFmt, nShortSep, bShowBiBtn, bShowBiMsg, nStartWeek, bTabProj, bTrackDuty, bUseCheque, 
                        bUseDept, bUseForPrc, bUseInvCat, bUseInvLoc, bUseMarkup, bUseMCurr, bVerify, bWarnDist, bWarnFtrTr, nACEmpDet, bInvSNum, 
                        bNewFisc, bExpCusInv, bBalRetain, sGuid, lBBUserId, nEmailInv";
                    break;
                // This is the same rule as in FillDHOFromReader, so a group number that cannot be
                // selected cannot be filled either.
                default:
                    throw new ApplicationException(
                        String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }//End of switch
			// Holds the base prefix, if there is one, followed by this table's columns.
			return sql;
		}


		/// <summary>
		/// Gets the insert columns.
		/// </summary>
		/// <param name="columnNames">The column names.</param>
		/// <param name="paramStr">The param STR.</param>
		protected override void GetInsertColumns(StringBuilder columnNames, StringBuilder paramStr)
		{
			// The base class writes its own columns and placeholders first, and this method then
			// appends to the same two builders.
			base.GetInsertColumns(columnNames, paramStr);
			// Only columnNames is checked, but the separator goes onto both builders. The two
			// lists stay aligned only if the base wrote to both of them or to neither.
			if (columnNames.Length != 0)
			{
				columnNames.Append(", ");
				paramStr.Append(", ");
			}
            // The insert lists columns in a different order from the select list. What matters
            // here is that this list and paramStr line up position for position: the 5th column,
            // bUseMarkup, pairs with the 5th placeholder, ?bUseMarkup.
            columnNames.Append(@"lCompId, nHistLCYr, nCurrCalYr, nDayFuture, bUseMarkup, nBackupSeq, nBkupHour, nBkupMin, dtBkupLast, nBkupFrq, nBkupNDay, dtBkupSys, lHmCurrId, bUseMCurr, bWarnDist, bCash, bBudgetGL, nInvSrtKey, nGLBdgtPrd, bIgnInvErr, bHaveLYCal, bHaveLYFis, bBool1, bClearedJE, bChqAsSrce, b2SegANum, bAcctInTrn, bAcctInRpt, bShipprTrk, bPostFtr, bWarnFtrTr, bBudgetPrj, bHistMWarn, nACPdVCen, nACAcctRec, nACStmtDwn, nACInvTrk, nACInvLU, nACMiscBLU, nGJDist, nPrjBgtPrd, bNegInv, bEnableLU, bTrackDuty, bUseForPrc, nACActHist, nActHistSt, sCurrURL, nACTSlipLU, nACNotes, bCentsWord, bUseCheque, bCashVAT, bChallan, bUseDept, bTabProj, bPLok, dtPLok, nDDeposits, nShortFmt, nShortSep, nLongFmt, bLngDtRpt, bLngDtScr, nActNumLen, nACRemitLU, bHideProj, lPayTrnCat, lRmtTrnCat, nACDSlip, bEmailPDF, bUseInvLoc, sBkupFile, bBkupClose, nClrRQMths, bVerify, bShowBiBtn, nStartWeek, bInvFIFO, bUseInvCat, bShowBiMsg, bCompact, dtASDate, tmASTime, sASUserId, sASOrgId, nACEmpDet, bInvSNum, bNewFisc, bExpCusInv, bBalRetain, sGuid, lBBUserId, nEmailInv");
            // Each placeholder is its column name with a ? prefix.
            // AddInsertCommandParametersForDHO must add a parameter under every one of these
            // names, including the four audit stamp placeholders.
            paramStr.Append(@"?lCompId, ?nHistLCYr, ?nCurrCalYr, ?nDayFuture, ?bUseMarkup, ?nBackupSeq, ?nBkupHour, ?nBkupMin, ?dtBkupLast, ?nBkupFrq, ?nBkupNDay, ?dtBkupSys, ?lHmCurrId, ?bUseMCurr, ?bWarnDist, ?bCash, ?bBudgetGL, ?nInvSrtKey, ?nGLBdgtPrd, ?bIgnInvErr, ?bHaveLYCal, ?bHaveLYFis, ?bBool1, ?bClearedJE, ?bChqAsSrce, ?b2SegANum, ?bAcctInTrn, ?bAcctInRpt, ?bShipprTrk, ?bPostFtr, ?bWarnFtrTr, ?bBudgetPrj, ?bHistMWarn, ?nACPdVCen, ?nACAcctRec, ?nACStmtDwn, ?nACInvTrk, ?nACInvLU, ?nACMiscBLU, ?nGJDist, ?nPrjBgtPrd, ?bNegInv, ?bEnableLU, ?bTrackDuty, ?bUseForPrc, ?nACActHist, ?nActHistSt, ?sCurrURL, ?nACTSlipLU, ?nACNotes, ?bCentsWord, ?bUseCheque, ?bCashVAT, ?bChallan, ?bUseDept, ?bTabProj, ?bPLok, ?dtPLok, ?nDDeposits, ?nShortFmt, ?nShortSep, ?nLongFmt, ?bLngDtRpt, ?bLngDtScr, ?nActNumLen, ?nACRemitLU, ?bHideProj, ?lPayTrnCat, ?lRmtTrnCat, ?nACDSlip, ?bEmailPDF, ?bUseInvLoc, ?sBkupFile, ?bBkupClose, ?nClrRQMths, ?bVerify, ?bShowBiBtn, ?nStartWeek, ?bInvFIFO, ?bUseInvCat, ?bShowBiMsg, ?bCompact, ?dtASDate, ?tmASTime, ?sASUserId, ?sASOrgId, ?nACEmpDet, ?bInvSNum, ?bNewFisc, ?bExpCusInv, ?bBalRetain, ?sGuid, ?lBBUserId, ?nEmailInv");
		}


		/// <summary>
		/// Fills the ?-named parameters that GetInsertColumns placed in the INSERT text, after the
		/// base class adds its own. The isReusingCmd flag is passed unchanged to every AddParameter
		/// call.
		/// </summary>
		protected override void AddInsertCommandParametersForDHO(EntityDHO baseDHO, IDbCommand command,
			DbOperationContext dbOperation, Boolean isReusingCmd)
		{
			// Base parameters are added first, mirroring the base-first order in which
			// GetInsertColumns builds the text.
			base.AddInsertCommandParametersForDHO(baseDHO, command, dbOperation, isReusingCmd);
			// Throws InvalidCastException for a DHO that is not a CompOtherDHO, before the stamp
			// is touched.
			CompOtherDHO internalDHO = (CompOtherDHO)baseDHO;
			// Increment DHO audit time stamp.
			internalDHO.AuditStamp.PreIncrement();
			// PreIncrement has to stay ahead of the four audit stamp parameters further down,
			// which read AuditStamp after that call has run.
			AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, internalDHO.CompId);
			AddParameter(command, isReusingCmd, "?nHistLCYr", DbType.Int16, internalDHO.HistLCYr);
			AddParameter(command, isReusingCmd, "?nCurrCalYr", DbType.Int16, internalDHO.CurrCalYear);
			AddParameter(command, isReusingCmd, "?nDayFuture", DbType.Int16, internalDHO.DaysInFuture);
			AddParameter(command, isReusingCmd, "?bUseMarkup", DbType.Byte, internalDHO.UseMarkup);
			AddParameter(command, isReusingCmd, "?nBackupSeq", DbType.Int16, internalDHO.BackupSeq);
			AddParameter(command, isReusingCmd, "?nBkupHour", DbType.Int16, internalDHO.BkupHour);
			AddParameter(command, isReusingCmd, "?nBkupMin", DbType.Int16, internalDHO.BkupMin);
			AddParameter(command, isReusingCmd, "?dtBkupLast", DbType.DateTime, internalDHO.BkupLast);
			AddParameter(command, isReusingCmd, "?nBkupFrq", DbType.Int16, internalDHO.BkupFrq);
			AddParameter(command, isReusingCmd, "?nBkupNDay", DbType.Int16, internalDHO.BkupNDay);
			AddParameter(command, isReusingCmd, "?dtBkupSys", DbType.DateTime, internalDHO.BkupSys);
			AddParameter(command, isReusingCmd, "?lHmCurrId", DbType.Int32, internalDHO.HomeCurrencyID);
			AddParameter(command, isReusingCmd, "?bUseMCurr", DbType.Byte, internalDHO.UseMultiCurr);
			AddParameter(command, isReusingCmd, "?bWarnDist", DbType.Byte, internalDHO.WarnDist);
			AddParameter(command, isReusingCmd, "?bCash", DbType.Byte, internalDHO.IsCashAccounting);
			AddParameter(command, isReusingCmd, "?bBudgetGL", DbType.Byte, internalDHO.BudgetGL);
			AddParameter(command, isReusingCmd, "?nInvSrtKey", DbType.Int16, internalDHO.InvWhichKey);
			AddParameter(command, isReusingCmd, "?nGLBdgtPrd", DbType.Int16, internalDHO.AcctBudgetPeriod);
			AddParameter(command, isReusingCmd, "?bIgnInvErr", DbType.Byte, internalDHO.IgnInvErr);
			AddParameter(command, isReusingCmd, "?bHaveLYCal", DbType.Byte, internalDHO.HaveLYCalendar);
			AddParameter(command, isReusingCmd, "?bHaveLYFis", DbType.Byte, internalDHO.HaveLYFiscal);
			AddParameter(command, isReusingCmd, "?bBool1", DbType.Byte, internalDHO.Bool1);
			AddParameter(command, isReusingCmd, "?bClearedJE", DbType.Byte, internalDHO.ClearedJE);
			AddParameter(command, isReusingCmd, "?bChqAsSrce", DbType.Byte, internalDHO.ChqAsSrce);
			AddParameter(command, isReusingCmd, "?b2SegANum", DbType.Byte, internalDHO.SegANum);
			AddParameter(command, isReusingCmd, "?bAcctInTrn", DbType.Byte, internalDHO.AcctInTrn);
			AddParameter(command, isReusingCmd, "?bAcctInRpt", DbType.Byte, internalDHO.AcctInRpt);
			AddParameter(command, isReusingCmd, "?bShipprTrk", DbType.Byte, internalDHO.ShipprTrk);
			AddParameter(command, isReusingCmd, "?bPostFtr", DbType.Byte, internalDHO.PostFuture);
			AddParameter(command, isReusingCmd, "?bWarnFtrTr", DbType.Byte, internalDHO.WarnFutureTrans);
			AddParameter(command, isReusingCmd, "?bBudgetPrj", DbType.Byte, internalDHO.BudgetPrj);
			AddParameter(command, isReusingCmd, "?bHistMWarn", DbType.Byte, internalDHO.HistMWarn);
			AddParameter(command, isReusingCmd, "?nACPdVCen", DbType.Int16, internalDHO.ACPdVCen);
			AddParameter(command, isReusingCmd, "?nACAcctRec", DbType.Int16, internalDHO.ACAcctRec);
			AddParameter(command, isReusingCmd, "?nACStmtDwn", DbType.Int16, internalDHO.ACStmtDwn);
			AddParameter(command, isReusingCmd, "?nACInvTrk", DbType.Int16, internalDHO.ACInvTrk);
			AddParameter(command, isReusingCmd, "?nACInvLU", DbType.Int16, internalDHO.ACInvLU);
			AddParameter(command, isReusingCmd, "?nACMiscBLU", DbType.Int16, internalDHO.ACMiscBLU);
			// The enum is cast to Int16 so the value matches DbType.Int16 and the nGJDist column.
			// This reverses the cast made in FillDHOFromReader.
			AddParameter(command, isReusingCmd, "?nGJDist", DbType.Int16, (Int16)internalDHO.GJProjAllocMethod);
			AddParameter(command, isReusingCmd, "?nPrjBgtPrd", DbType.Int16, internalDHO.ProjectBudgetPeriod);
			AddParameter(command, isReusingCmd, "?bNegInv", DbType.Byte, internalDHO.AllowNegativeInventory);
			AddParameter(command, isReusingCmd, "?bEnableLU", DbType.Byte, internalDHO.EnableInvoiceLookup);
			AddParameter(command, isReusingCmd, "?bTrackDuty", DbType.Byte, internalDHO.TrackDuty);
			AddParameter(command, isReusingCmd, "?bUseForPrc", DbType.Byte, internalDHO.UseForeignPrice);
			AddParameter(command, isReusingCmd, "?nACActHist", DbType.Int16, internalDHO.ACActHist);
			AddParameter(command, isReusingCmd, "?nActHistSt", DbType.Int16, internalDHO.ActHistSt);
			// String parameters in this method pass no size. AppendValueParameter, by contrast,
			// sets Size from the value's length.
			AddParameter(command, isReusingCmd, "?sCurrURL", DbType.String, internalDHO.CurrURL);
			AddParameter(command, isReusingCmd, "?nACTSlipLU", DbType.Int16, internalDHO.ACTSlipLU);
			AddParameter(command, isReusingCmd, "?nACNotes", DbType.Int16, internalDHO.ACNotes);
			AddParameter(command, isReusingCmd, "?bCentsWord", DbType.Byte, internalDHO.CentsWord);
			AddParameter(command, isReusingCmd, "?bUseCheque", DbType.Byte, internalDHO.UseCheque);
			AddParameter(command, isReusingCmd, "?bCashVAT", DbType.Byte, internalDHO.CashVAT);
			AddParameter(command, isReusingCmd, "?bChallan", DbType.Byte, internalDHO.Challan);
			AddParameter(command, isReusingCmd, "?bUseDept", DbType.Byte, internalDHO.UseDepartments);
			AddParameter(command, isReusingCmd, "?bTabProj", DbType.Byte, internalDHO.TabProj);
			AddParameter(command, isReusingCmd, "?bPLok", DbType.Byte, internalDHO.PLok);
			AddParameter(command, isReusingCmd, "?dtPLok", DbType.DateTime, internalDHO.PLok_Date);
			AddParameter(command, isReusingCmd, "?nDDeposits", DbType.Int16, internalDHO.DDeposits);
			AddParameter(command, isReusingCmd, "?nShortFmt", DbType.Int16, internalDHO.ShortDateFormat);
			AddParameter(command, isReusingCmd, "?nShortSep", DbType.Int16, internalDHO.ShortDateSeparator);
			AddParameter(command, isReusingCmd, "?nLongFmt", DbType.Int16, internalDHO.LongDateFormat);
			AddParameter(command, isReusingCmd, "?bLngDtRpt", DbType.Byte, internalDHO.UseLongDateInReport);
			AddParameter(command, isReusingCmd, "?bLngDtScr", DbType.Byte, internalDHO.UseLongDateOnScreen);
			AddParameter(command, isReusingCmd, "?nActNumLen", DbType.Int16, internalDHO.AcctNumLen);
			AddParameter(command, isReusingCmd, "?nACRemitLU", DbType.Int16, internalDHO.ACRemitLU);
			AddParameter(command, isReusingCmd, "?bHideProj", DbType.Byte, internalDHO.HideProject);
			AddParameter(command, isReusingCmd, "?lPayTrnCat", DbType.Int16, internalDHO.PayTrnCat);
			AddParameter(command, isReusingCmd, "?lRmtTrnCat", DbType.Int16, internalDHO.RmtTrnCat);
			AddParameter(command, isReusingCmd, "?nACDSlip", DbType.Int16, internalDHO.ACDSlip);
			AddParameter(command, isReusingCmd, "?bEmailPDF", DbType.Byte, internalDHO.EmailPDF);
			AddParameter(command, isReusingCmd, "?bUseInvLoc", DbType.Byte, internalDHO.UseInvLocations);
			AddParameter(command, isReusingCmd, "?sBkupFile", DbType.String, internalDHO.BkupFile);
			AddParameter(command, isReusingCmd, "?bBkupClose", DbType.Byte, internalDHO.BackupOnClose);
			AddParameter(command, isReusingCmd, "?nClrRQMths", DbType.Int16, internalDHO.ClrRQMths);
			AddParameter(command, isReusingCmd, "?bVerify", DbType.Byte, internalDHO.Verify);
			AddParameter(command, isReusingCmd, "?bShowBiBtn", DbType.Byte, internalDHO.ShowBiBtn);
			AddParameter(command, isReusingCmd, "?nStartWeek", DbType.Int16, internalDHO.ReportStartOfWeek);
			AddParameter(command, isReusingCmd, "?bInvFIFO", DbType.Byte, internalDHO.InvFIFO);
			AddParameter(command, isReusingCmd, "?bUseInvCat", DbType.Byte, internalDHO.UseInvCat);
			AddParameter(command, isReusingCmd, "?bShowBiMsg", DbType.Byte, internalDHO.ShowBiMsg);
			AddParameter(command, isReusingCmd, "?bCompact", DbType.Byte, internalDHO.Compact);
			// These four read the current AuditStamp, the object PreIncrement was called on at the
			// top of this method.
			AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, internalDHO.AuditStamp.Date);
			AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, internalDHO.AuditStamp.Time);
			AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, internalDHO.AuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, internalDHO.AuditStamp.OrgId);
			AddParameter(command, isReusingCmd, "?nACEmpDet", DbType.Int16, internalDHO.ACEmpDet);
			AddParameter(command, isReusingCmd, "?bInvSNum", DbType.Byte, internalDHO.InvSNum);
			AddParameter(command, isReusingCmd, "?bNewFisc", DbType.Byte, internalDHO.IsStartedNewFiscYr);
			AddParameter(command, isReusingCmd, "?bExpCusInv", DbType.Byte, internalDHO.IsAddExpToCusInv);
			AddParameter(command, isReusingCmd, "?bBalRetain", DbType.Byte, internalDHO.AutoApplyBalanceToRetainedEarnings);
			AddParameter(command, isReusingCmd, "?sGuid", DbType.String, internalDHO.BillingBossGuid);
			AddParameter(command, isReusingCmd, "?lBBUserId", DbType.Int32, internalDHO.BillingBossUserId);
			// The last of 94 parameters, one for each placeholder appended in GetInsertColumns.
			AddParameter(command, isReusingCmd, "?nEmailInv", DbType.Int16, internalDHO.EmailInvoiceMethod);
		}


		/// <summary>
		/// Adds the SET-clause parameters for an update of the given group: the base class's first,
		/// then, for group 0, every column of the row. They use the same ?names that
		/// GetUpdateColumnsForGroup writes into its SET text. The where-side values are added
		/// separately by AddUpdateWhereParametersForDHO under ?Wh names.
		/// </summary>
		protected override void AddUpdateCommandParametersForDHO(Int32 groupNumber, EntityDHO baseDHO,
			IDbCommand command, DbOperationContext dbOperation, Boolean isReusingCmd)
		{
			// Base parameters first, matching the base-first order of GetUpdateColumnsForGroup.
			base.AddUpdateCommandParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			CompOtherDHO internalDHO = (CompOtherDHO)baseDHO;
			// groupNumber 0 is CompOtherGroup.Default, the only group. The stamp advances only for
			// that valid group; any other number goes on to throw in the switch below without
			// touching the stamp.
			if (groupNumber == 0)
			{
				// Increment DHO audit time stamp.
				internalDHO.AuditStamp.PreIncrement();
			}
			CompOtherGroup group = (CompOtherGroup)groupNumber;
            switch (group)
            {
                case CompOtherGroup.Default:
                    // The key is written back as well as matched, because lCompId = ?lCompId is
                    // part of the SET list.
                    AddParameter(command, isReusingCmd, "?lCompId", DbType.Int32, internalDHO.CompId);
                    AddParameter(command, isReusingCmd, "?nHistLCYr", DbType.Int16, internalDHO.HistLCYr);
                    AddParameter(command, isReusingCmd, "?nCurrCalYr", DbType.Int16, internalDHO.CurrCalYear);
                    AddParameter(command, isReusingCmd, "?nDayFuture", DbType.Int16, internalDHO.DaysInFuture);
                    AddParameter(command, isReusingCmd, "?bUseMarkup", DbType.Byte, internalDHO.UseMarkup);
                    AddParameter(command, isReusingCmd, "?nBackupSeq", DbType.Int16, internalDHO.BackupSeq);
                    AddParameter(command, isReusingCmd, "?nBkupHour", DbType.Int16, internalDHO.BkupHour);
                    AddParameter(command, isReusingCmd, "?nBkupMin", DbType.Int16, internalDHO.BkupMin);
                    AddParameter(command, isReusingCmd, "?dtBkupLast", DbType.DateTime, internalDHO.BkupLast);
                    AddParameter(command, isReusingCmd, "?nBkupFrq", DbType.Int16, internalDHO.BkupFrq);
                    AddParameter(command, isReusingCmd, "?nBkupNDay", DbType.Int16, internalDHO.BkupNDay);
                    AddParameter(command, isReusingCmd, "?dtBkupSys", DbType.DateTime, internalDHO.BkupSys);
                    AddParameter(command, isReusingCmd, "?lHmCurrId", DbType.Int32, internalDHO.HomeCurrencyID);
                    AddParameter(command, isReusingCmd, "?bUseMCurr", DbType.Byte, internalDHO.UseMultiCurr);
                    AddParameter(command, isReusingCmd, "?bWarnDist", DbType.Byte, internalDHO.WarnDist);
                    AddParameter(command, isReusingCmd, "?bCash", DbType.Byte, internalDHO.IsCashAccounting);
                    AddParameter(command, isReusingCmd, "?bBudgetGL", DbType.Byte, internalDHO.BudgetGL);
                    AddParameter(command, isReusingCmd, "?nInvSrtKey", DbType.Int16, internalDHO.InvWhichKey);
                    AddParameter(command, isReusingCmd, "?nGLBdgtPrd", DbType.Int16, internalDHO.AcctBudgetPeriod);
                    AddParameter(command, isReusingCmd, "?bIgnInvErr", DbType.Byte, internalDHO.IgnInvErr);
                    AddParameter(command, isReusingCmd, "?bHaveLYCal", DbType.Byte, internalDHO.HaveLYCalendar);
                    AddParameter(command, isReusingCmd, "?bHaveLYFis", DbType.Byte, internalDHO.HaveLYFiscal);
                    AddParameter(command, isReusingCmd, "?bBool1", DbType.Byte, internalDHO.Bool1);
                    AddParameter(command, isReusingCmd, "?bClearedJE", DbType.Byte, internalDHO.ClearedJE);
                    AddParameter(command, isReusingCmd, "?bChqAsSrce", DbType.Byte, internalDHO.ChqAsSrce);
                    AddParameter(command, isReusingCmd, "?b2SegANum", DbType.Byte, internalDHO.SegANum);
                    AddParameter(command, isReusingCmd, "?bAcctInTrn", DbType.Byte, internalDHO.AcctInTrn);
                    AddParameter(command, isReusingCmd, "?bAcctInRpt", DbType.Byte, internalDHO.AcctInRpt);
                    AddParameter(command, isReusingCmd, "?bShipprTrk", DbType.Byte, internalDHO.ShipprTrk);
                    AddParameter(command, isReusingCmd, "?bPostFtr", DbType.Byte, internalDHO.PostFuture);
                    AddParameter(command, isReusingCmd, "?bWarnFtrTr", DbType.Byte, internalDHO.WarnFutureTrans);
                    AddParameter(command, isReusingCmd, "?bBudgetPrj", DbType.Byte, internalDHO.BudgetPrj);
                    AddParameter(command, isReusingCmd, "?bHistMWarn", DbType.Byte, internalDHO.HistMWarn);
                    AddParameter(command, isReusingCmd, "?nACPdVCen", DbType.Int16, internalDHO.ACPdVCen);
                    AddParameter(command, isReusingCmd, "?nACAcctRec", DbType.Int16, internalDHO.ACAcctRec);
                    AddParameter(command, isReusingCmd, "?nACStmtDwn", DbType.Int16, internalDHO.ACStmtDwn);
                    AddParameter(command, isReusingCmd, "?nACInvTrk", DbType.Int16, internalDHO.ACInvTrk);
                    AddParameter(command, isReusingCmd, "?nACInvLU", DbType.Int16, internalDHO.ACInvLU);
                    AddParameter(command, isReusingCmd, "?nACMiscBLU", DbType.Int16, internalDHO.ACMiscBLU);
                    // The same Int16 cast of the enum as in the insert builder.
                    AddParameter(command, isReusingCmd, "?nGJDist", DbType.Int16, (Int16)internalDHO.GJProjAllocMethod);
                    AddParameter(command, isReusingCmd, "?nPrjBgtPrd", DbType.Int16, internalDHO.ProjectBudgetPeriod);
                    AddParameter(command, isReusingCmd, "?bNegInv", DbType.Byte, internalDHO.AllowNegativeInventory);
                    AddParameter(command, isReusingCmd, "?bEnableLU", DbType.Byte, internalDHO.EnableInvoiceLookup);
                    AddParameter(command, isReusingCmd, "?bTrackDuty", DbType.Byte, internalDHO.TrackDuty);
                    AddParameter(command, isReusingCmd, "?bUseForPrc", DbType.Byte, internalDHO.UseForeignPrice);
                    AddParameter(command, isReusingCmd, "?nACActHist", DbType.Int16, internalDHO.ACActHist);
                    AddParameter(command, isReusingCmd, "?nActHistSt", DbType.Int16, internalDHO.ActHistSt);
                    AddParameter(command, isReusingCmd, "?sCurrURL", DbType.String, internalDHO.CurrURL);
                    AddParameter(command, isReusingCmd, "?nACTSlipLU", DbType.Int16, internalDHO.ACTSlipLU);
                    AddParameter(command, isReusingCmd, "?nACNotes", DbType.Int16, internalDHO.ACNotes);
                    AddParameter(command, isReusingCmd, "?bCentsWord", DbType.Byte, internalDHO.CentsWord);
                    AddParameter(command, isReusingCmd, "?bUseCheque", DbType.Byte, internalDHO.UseCheque);
                    AddParameter(command, isReusingCmd, "?bCashVAT", DbType.Byte, internalDHO.CashVAT);
                    AddParameter(command, isReusingCmd, "?bChallan", DbType.Byte, internalDHO.Challan);
                    AddParameter(command, isReusingCmd, "?bUseDept", DbType.Byte, internalDHO.UseDepartments);
                    AddParameter(command, isReusingCmd, "?bTabProj", DbType.Byte, internalDHO.TabProj);
                    AddParameter(command, isReusingCmd, "?bPLok", DbType.Byte, internalDHO.PLok);
                    AddParameter(command, isReusingCmd, "?dtPLok", DbType.DateTime, internalDHO.PLok_Date);
                    AddParameter(command, isReusingCmd, "?nDDeposits", DbType.Int16, internalDHO.DDeposits);
                    AddParameter(command, isReusingCmd, "?nShortFmt", DbType.Int16, internalDHO.ShortDateFormat);
                    AddParameter(command, isReusingCmd, "?nShortSep", DbType.Int16, internalDHO.ShortDateSeparator);
                    AddParameter(command, isReusingCmd, "?nLongFmt", DbType.Int16, internalDHO.LongDateFormat);
                    AddParameter(command, isReusingCmd, "?bLngDtRpt", DbType.Byte, internalDHO.UseLongDateInReport);
                    AddParameter(command, isReusingCmd, "?bLngDtScr", DbType.Byte, internalDHO.UseLongDateOnScreen);
                    AddParameter(command, isReusingCmd, "?nActNumLen", DbType.Int16, internalDHO.AcctNumLen);
                    AddParameter(command, isReusingCmd, "?nACRemitLU", DbType.Int16, internalDHO.ACRemitLU);
                    AddParameter(command, isReusingCmd, "?bHideProj", DbType.Byte, internalDHO.HideProject);
                    AddParameter(command, isReusingCmd, "?lPayTrnCat", DbType.Int16, internalDHO.PayTrnCat);
                    AddParameter(command, isReusingCmd, "?lRmtTrnCat", DbType.Int16, internalDHO.RmtTrnCat);
                    AddParameter(command, isReusingCmd, "?nACDSlip", DbType.Int16, internalDHO.ACDSlip);
                    AddParameter(command, isReusingCmd, "?bEmailPDF", DbType.Byte, internalDHO.EmailPDF);
                    AddParameter(command, isReusingCmd, "?bUseInvLoc", DbType.Byte, internalDHO.UseInvLocations);
                    AddParameter(command, isReusingCmd, "?sBkupFile", DbType.String, internalDHO.BkupFile);
                    AddParameter(command, isReusingCmd, "?bBkupClose", DbType.Byte, internalDHO.BackupOnClose);
                    AddParameter(command, isReusingCmd, "?nClrRQMths", DbType.Int16, internalDHO.ClrRQMths);
                    AddParameter(command, isReusingCmd, "?bVerify", DbType.Byte, internalDHO.Verify);
                    AddParameter(command, isReusingCmd, "?bShowBiBtn", DbType.Byte, internalDHO.ShowBiBtn);
                    AddParameter(command, isReusingCmd, "?nStartWeek", DbType.Int16, internalDHO.ReportStartOfWeek);
                    AddParameter(command, isReusingCmd, "?bInvFIFO", DbType.Byte, internalDHO.InvFIFO);
                    AddParameter(command, isReusingCmd, "?bUseInvCat", DbType.Byte, internalDHO.UseInvCat);
                    AddParameter(command, isReusingCmd, "?bShowBiMsg", DbType.Byte, internalDHO.ShowBiMsg);
                    AddParameter(command, isReusingCmd, "?bCompact", DbType.Byte, internalDHO.Compact);
                    // These carry the stamp after PreIncrement. The where clause takes its stamp
                    // values from PrevAuditStamp instead, so the SET side and the WHERE side read
                    // different stamp objects.
                    AddParameter(command, isReusingCmd, "?dtASDate", DbType.DateTime, internalDHO.AuditStamp.Date);
                    AddParameter(command, isReusingCmd, "?tmASTime", DbType.DateTime, internalDHO.AuditStamp.Time);
                    AddParameter(command, isReusingCmd, "?sASUserId", DbType.String, internalDHO.AuditStamp.UserId);
                    AddParameter(command, isReusingCmd, "?sASOrgId", DbType.String, internalDHO.AuditStamp.OrgId);
                    AddParameter(command, isReusingCmd, "?nACEmpDet", DbType.Int16, internalDHO.ACEmpDet);
                    AddParameter(command, isReusingCmd, "?bInvSNum", DbType.Byte, internalDHO.InvSNum);
                    AddParameter(command, isReusingCmd, "?bNewFisc", DbType.Byte, internalDHO.IsStartedNewFiscYr);
                    AddParameter(command, isReusingCmd, "?bExpCusInv", DbType.Byte, internalDHO.IsAddExpToCusInv);
                    AddParameter(command, isReusingCmd, "?bBalRetain", DbType.Byte, internalDHO.AutoApplyBalanceToRetainedEarnings);
                    AddParameter(command, isReusingCmd, "?sGuid", DbType.String, internalDHO.BillingBossGuid);
                    AddParameter(command, isReusingCmd, "?lBBUserId", DbType.Int32, internalDHO.BillingBossUserId);
                    AddParameter(command, isReusingCmd, "?nEmailInv", DbType.Int16, internalDHO.EmailInvoiceMethod);
                    break;
                // Any group other than 0 throws here, after the base parameters have already been
                // added to the command.
                default:
                    throw new ApplicationException(
                        String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }//End of switch
		}


		/// <summary>
		/// Adds the parameters for the where clause that GetWhereClause builds: the key, plus the
		/// four values of AuditStamp.PrevAuditStamp. Each name is prefixed ?Wh, so it cannot
		/// collide with the SET parameter for the same column.
		/// </summary>
		protected override void AddUpdateWhereParametersForDHO(Int32 groupNumber, EntityDHO baseDHO,
			IDbCommand command, DbOperationContext dbOperation, Boolean isReusingCmd)
		{
			// Base where parameters go in first, just as GetWhereClause puts the base condition
			// ahead of this table's.
			base.AddUpdateWhereParametersForDHO(groupNumber, baseDHO, command, dbOperation, isReusingCmd);
			CompOtherDHO internalDHO = (CompOtherDHO)baseDHO;
			// NOTE: Use ?WhXXX to distinguish update where parameters added by this DLO from update set parameters.
			AddParameter(command, isReusingCmd, "?WhlCompId", DbType.Int32, internalDHO.CompId);
			// The date, time, user and org compared here come from PrevAuditStamp, not from the
			// AuditStamp object the SET parameters read. Each must stay paired with its ?Wh name
			// in GetWhereClause.
			AddParameter(command, isReusingCmd, "?WhdtASDate", DbType.DateTime, internalDHO.AuditStamp.PrevAuditStamp.Date);
			AddParameter(command, isReusingCmd, "?WhtmASTime", DbType.DateTime, internalDHO.AuditStamp.PrevAuditStamp.Time);
			AddParameter(command, isReusingCmd, "?WhsASUserId", DbType.String, internalDHO.AuditStamp.PrevAuditStamp.UserId);
			AddParameter(command, isReusingCmd, "?WhsASOrgId", DbType.String, internalDHO.AuditStamp.PrevAuditStamp.OrgId);
		}


		/// <summary>
		/// Builds the SET list: the base assignments, a separator if there were any, then one
		/// "column = ?column" pair for each of the 94 columns.
		/// </summary>
		protected override String GetUpdateColumnsForGroup(Int32 groupNumber)
		{
			// May come back null, empty or non-empty; only the last case gets a separator below.
			String updateSql = base.GetUpdateColumnsForGroup(groupNumber);
			// This is the same null-or-empty rule as in SelectFieldsForGroup. A null base result
			// stays null until the += below turns it into the list alone.
			if ((updateSql != null) && (updateSql.Length > 0))
			{
				updateSql += ", ";
			}
			CompOtherGroup group = (CompOtherGroup)groupNumber;
            switch (group)
            {
                case CompOtherGroup.Default:
                    // Each ?name here must match one added in AddUpdateCommandParametersForDHO.
                    // The where clause's ?Wh names are kept distinct, so a column such as dtASDate
                    // can be set to the new stamp and compared against the old one in the same
                    // statement.
                    updateSql += @"lCompId = ?lCompId, nHistLCYr = ?nHistLCYr, nCurrCalYr = ?nCurrCalYr, nDayFuture = ?nDayFuture, bUseMarkup = ?bUseMarkup, nBackupSeq = ?nBackupSeq, nBkupHour = ?nBkupHour, nBkupMin = ?nBkupMin, dtBkupLast = ?dtBkupLast, nBkupFrq = ?nBkupFrq, nBkupNDay = ?nBkupNDay, dtBkupSys = ?dtBkupSys, lHmCurrId = ?lHmCurrId, bUseMCurr = ?bUseMCurr, bWarnDist = ?bWarnDist, bCash = ?bCash, bBudgetGL = ?bBudgetGL, nInvSrtKey = ?nInvSrtKey, nGLBdgtPrd = ?nGLBdgtPrd, bIgnInvErr = ?bIgnInvErr, bHaveLYCal = ?bHaveLYCal, bHaveLYFis = ?bHaveLYFis, bBool1 = ?bBool1, bClearedJE = ?bClearedJE, bChqAsSrce = ?bChqAsSrce, b2SegANum = ?b2SegANum, bAcctInTrn = ?bAcctInTrn, bAcctInRpt = ?bAcctInRpt, bShipprTrk = ?bShipprTrk, bPostFtr = ?bPostFtr, bWarnFtrTr = ?bWarnFtrTr, bBudgetPrj = ?bBudgetPrj, bHistMWarn = ?bHistMWarn, nACPdVCen = ?nACPdVCen, nACAcctRec = ?nACAcctRec, nACStmtDwn = ?nACStmtDwn, nACInvTrk = ?nACInvTrk, nACInvLU = ?nACInvLU, nACMiscBLU = ?nACMiscBLU, nGJDist = ?nGJDist, nPrjBgtPrd = ?nPrjBgtPrd, bNegInv = ?bNegInv, bEnableLU = ?bEnableLU, bTrackDuty = ?bTrackDuty, bUseForPrc = ?bUseForPrc, nACActHist = ?nACActHist, nActHistSt = ?nActHistSt, sCurrURL = ?sCurrURL, nACTSlipLU = ?nACTSlipLU, nACNotes = ?nACNotes, bCentsWord = ?bCentsWord, bUseCheque = ?bUseCheque, bCashVAT = ?bCashVAT, bChallan = ?bChallan, bUseDept = ?bUseDept, bTabProj = ?bTabProj, bPLok = ?bPLok, dtPLok = ?dtPLok, nDDeposits = ?nDDeposits, nShortFmt = ?nShortFmt, nShortSep = ?nShortSep, nLongFmt = ?nLongFmt, bLngDtRpt = ?bLngDtRpt, bLngDtScr = ?bLngDtScr, nActNumLen = ?nActNumLen, nACRemitLU = ?nACRemitLU, bHideProj = ?bHideProj, lPayTrnCat = ?lPayTrnCat, lRmtTrnCat = ?lRmtTrnCat, nACDSlip = ?nACDSlip, bEmailPDF = ?bEmailPDF, bUseInvLoc = ?bUseInvLoc, sBkupFile = ?sBkupFile, bBkupClose = ?bBkupClose, nClrRQMths = ?nClrRQMths, bVerify = ?bVerify, bShowBiBtn = ?bShowBiBtn, nStartWeek = ?nStartWeek, bInvFIFO = ?bInvFIFO, bUseInvCat = ?bUseInvCat, bShowBiMsg = ?bShowBiMsg, bCompact = ?bCompact, dtASDate = ?dtASDate, tmASTime = ?tmASTime, sASUserId = ?sASUserId, sASOrgId = ?sASOrgId, nACEmpDet = ?nACEmpDet, bInvSNum = ?bInvSNum, bNewFisc = ?bNewFisc, bExpCusInv = ?bExpCusInv, bBalRetain = ?bBalRetain, sGuid = ?sGuid, lBBUserId = ?lBBUserId, nEmailInv = ?nEmailInv";
                    break;
                default:
                    throw new ApplicationException(
                        String.Format("Group {0} is not supported by {1}.",
                        groupNumber.ToString(), this.GetType().Name));
            }//End of switch
			// Holds the base assignments, if any, followed by all 94 of this table's assignments.
			return updateSql;
		}


		/// <summary>
		/// Combines the base where condition with this table's key-and-revision test.
		/// AddUpdateWhereParametersForDHO supplies that test's ?Wh values.
		/// </summary>
		protected override String GetWhereClause()
		{
			// The revisionWhere string below matches on lCompId and on each audit stamp column,
			// and a stored NULL in any stamp column matches whatever was passed. TIMESTAMPDIFF
			// compares the date in whole days and the time in whole seconds. A stored date at
			// 10:00 and a passed one at 18:00 on the same day give a difference of 0 days, so they
			// count as equal.
			String whereClause = base.GetWhereClause();
			// NOTE: Use ?WhXXX to distinguish where clause parameters added by this DLO from update set parameters.
			String revisionWhere = "lCompId = ?WhlCompId AND " +
					"(dtASDate IS NULL OR 0 = TIMESTAMPDIFF(DAY, ?WhdtASDate, dtASDate) ) AND " +
					"(tmASTime IS NULL OR 0 = TIMESTAMPDIFF(SECOND, ?WhtmASTime, tmASTime) ) AND " +
					"(sASUserId = ?WhsASUserId OR sASUserId IS NULL) AND " +
					"(sASOrgId = ?WhsASOrgId OR sASOrgId IS NULL)";
			// Wrapping both parts in parentheses keeps an OR inside either one from binding across
			// the AND. A base condition "a OR b" becomes "(a OR b) AND (lCompId = ...)".
			if ((null != whereClause) && (whereClause.Length > 0))
			{
				whereClause = String.Format("({0}) AND ({1})", whereClause, revisionWhere);
			}
			else
			{
				// With no base condition, the revision test stands alone and unwrapped.
				whereClause = revisionWhere;
			}
			// Either the revision test alone, or both conditions joined by AND.
			return whereClause;
		}
		#endregion

		#region Instance and Singletone

		/// <summary>
		/// Holds the single shared instance. It is created on the first read of Instance, and
		/// nothing in this class clears it afterwards.
		/// </summary>
		private static CompOtherDLO s_DLO = null;

		/// <summary>
		/// Creates the object lazily on first access and returns that same object on every later
		/// access.
		/// </summary>
		public static CompOtherDLO Instance
		{
			get
			{
				// The first access finds null and constructs the object; later accesses skip
				// straight to the return.
				if (s_DLO == null)
				{
					s_DLO = new CompOtherDLO();


				}
				// The same object on every call after the first, so callers share one
				// CompOtherDLO.
				return s_DLO;
			}
		}
		#endregion

	}//End of class CompOtherDLO

}//End of namespace Sage.Simply.DataAccess
