/*
 * Flattens journal entries into report rows and loads them by date range or by journal number
 * range. Each JourEntAllRptData row carries header fields (date, source, comments, currency and
 * exchange rate), one account line (LineNum, AcctId, Amount, AmountFor) and one project allocation
 * (the Prj fields). All of them are stored on a JourEntAllRptDataDHO. The list's three loaders
 * differ only in the range they take and the DLO query they call. Each forwards its arguments
 * unchanged with the global connection operation, and TransformDHO wraps each returned DHO.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataAccess.Reports;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities.Reports
{
	public class JourEntAllRptData : TransientEntity
	{
		#region constructors
		public JourEntAllRptData()
		{
			JourEntAllRptDataDHO dho = new JourEntAllRptDataDHO();
			this.TransientDHO = dho;
		}

		public JourEntAllRptData( JourEntAllRptDataDHO dho )
			: base( dho )
		{ }
		#endregion

		#region public properties
		public int Id
		{
			get { return MyTransientDHO.lId; }
			set { MyTransientDHO.lId = value; }
		}

		public string ASuserId
		{
			get { return MyTransientDHO.sASuserId; }
			set { MyTransientDHO.sASuserId = value; }
		}

		/// <summary>
		/// Nullable, so a null in the DHO comes back as null, not as a default DateTime.
		/// </summary>
		public DateTime? JourDate
		{
			get { return MyTransientDHO.dtJourDate; }
			set { MyTransientDHO.dtJourDate = value; }
		}

		public Int16 Module
		{
			get { return MyTransientDHO.nModule; }
			set { MyTransientDHO.nModule = value; }
		}

		public Int16 Type
		{
			get { return MyTransientDHO.nType; }
			set { MyTransientDHO.nType = value; }
		}

		public string Source
		{
			get { return MyTransientDHO.sSource; }
			set { MyTransientDHO.sSource = value; }
		}

		public string Comment
		{
			get { return MyTransientDHO.sComment; }
			set { MyTransientDHO.sComment = value; }
		}

		public int CurrncyId
		{
			get { return MyTransientDHO.lCurrncyId; }
			set { MyTransientDHO.lCurrncyId = value; }
		}

		public double ExchRate
		{
			get { return MyTransientDHO.dExchRate; }
			set { MyTransientDHO.dExchRate = value; }
		}

		public int RecId
		{
			get { return MyTransientDHO.lRecId; }
			set { MyTransientDHO.lRecId = value; }
		}

		public Int16 PymtClass
		{
			get { return MyTransientDHO.nPymtClass; }
			set { MyTransientDHO.nPymtClass = value; }
		}

		public string Comment2
		{
			get { return MyTransientDHO.sComment2; }
			set { MyTransientDHO.sComment2 = value; }
		}

		/// <summary>
		/// Nullable like JourDate, so a null passes through unchanged.
		/// </summary>
		public DateTime? Cmt2Date
		{
			get { return MyTransientDHO.dtCmt2Date; }
			set { MyTransientDHO.dtCmt2Date = value; }
		}

		public bool Exported
		{
			get { return MyTransientDHO.bExported; }
			set { MyTransientDHO.bExported = value; }
		}

		public int CompId
		{
			get { return MyTransientDHO.lCompId; }
			set { MyTransientDHO.lCompId = value; }
		}

		public bool AcctEntry
		{
			get { return MyTransientDHO.bAcctEntry; }
			set { MyTransientDHO.bAcctEntry = value; }
		}

		public bool AEImport
		{
			get { return MyTransientDHO.bAEImport; }
			set { MyTransientDHO.bAEImport = value; }
		}

		public bool AftYend
		{
			get { return MyTransientDHO.bAftYend; }
			set { MyTransientDHO.bAftYend = value; }
		}

		public Int16 LineNum
		{
			get { return MyTransientDHO.nLineNum; }
			set { MyTransientDHO.nLineNum = value; }
		}

		public int AcctId
		{
			get { return MyTransientDHO.lAcctId; }
			set { MyTransientDHO.lAcctId = value; }
		}

		public int PerPaid
		{
			get { return MyTransientDHO.lPerPaid; }
			set { MyTransientDHO.lPerPaid = value; }
		}

		public double Amount
		{
			get { return MyTransientDHO.dAmount; }
			set { MyTransientDHO.dAmount = value; }
		}

		public double AmountFor
		{
			get { return MyTransientDHO.dAmountFor; }
			set { MyTransientDHO.dAmountFor = value; }
		}

		/// <summary>
		/// Holds the account line's comment, separate from the header Comment and Comment2; its DHO
		/// field is szCommentAcct rather than an s-prefixed name.
		/// </summary>
		public string CommentAcct
		{
			get { return MyTransientDHO.szCommentAcct; }
			set { MyTransientDHO.szCommentAcct = value; }
		}

		public int AcctDptId
		{
			get { return MyTransientDHO.lAcctDptId; }
			set { MyTransientDHO.lAcctDptId = value; }
		}

		//Line Project Fields
		public Int16 LineNumPj
		{
			get { return MyTransientDHO.nLineNumPj; }
			set { MyTransientDHO.nLineNumPj = value; }
		}

		/// <summary>
		/// The project block mirrors the account line: PrjId, PerPaidPrj, AmountPrj and
		/// AmountForPrj sit beside AcctId, PerPaid, Amount and AmountFor on the same row.
		/// </summary>
		public int PrjId
		{
			get { return MyTransientDHO.lPrjId; }
			set { MyTransientDHO.lPrjId = value; }
		}

		public int PerPaidPrj
		{
			get { return MyTransientDHO.lPerPaidPrj; }
			set { MyTransientDHO.lPerPaidPrj = value; }
		}

		public double AmountPrj
		{
			get { return MyTransientDHO.dAmountPrj; }
			set { MyTransientDHO.dAmountPrj = value; }
		}

		public double AmountForPrj
		{
			get { return MyTransientDHO.dAmountForPrj; }
			set { MyTransientDHO.dAmountForPrj = value; }
		}

		#endregion

		#region private and internal properties
		/// <summary>
		/// An as-cast, so it is null for any other DHO type, and every property then throws
		/// NullReferenceException.
		/// </summary>
		public JourEntAllRptDataDHO MyTransientDHO
		{
			get { return this.TransientDHO as JourEntAllRptDataDHO; }
		}
		#endregion
	}

	public class JourEntAllRptDataList : TransientEntityList<JourEntAllRptData>
	{
		#region methods
		/// <summary>
		/// Forwards yearIndex, moduleId, the date bounds, both flags, compId, the filter and
		/// isConsdComp to LoadJourEntByDate in the same order. The nullable dates are passed as
		/// given, null included.
		/// </summary>
		public void LoadByDate( int yearIndex, int moduleId, DateTime? startDate, DateTime? endDate, bool includeAllJE, bool onlyAfterYrEnd, int compId, IBasicList filterCriteria, bool isConsdComp )
		{
			this.TransformDHOList( new JourEntAllRptDataDLO().LoadJourEntByDate( ConnectionManager.Instance.GlobalOperation, yearIndex, moduleId, startDate, endDate, includeAllJE, onlyAfterYrEnd, compId, filterCriteria, isConsdComp ) );
		}

		/// <summary>
		/// Same as LoadByDate, but bounded by startJNum and endJNum and routed to
		/// LoadJourEntByJourNum.
		/// </summary>
		public void LoadByJourNum( int yearIndex, int moduleId, int startJNum, int endJNum, bool includeAllJE, bool onlyAfterYrEnd, int compId, IBasicList filterCriteria, bool isConsdComp )
		{
			this.TransformDHOList( new JourEntAllRptDataDLO().LoadJourEntByJourNum( ConnectionManager.Instance.GlobalOperation, yearIndex, moduleId, startJNum, endJNum, includeAllJE, onlyAfterYrEnd, compId, filterCriteria, isConsdComp ) );
		}

		/// <summary>
		/// Cash variant of LoadByDate: it takes no isConsdComp argument and calls
		/// LoadJourEntByDateCash instead.
		/// </summary>
		public void LoadByDateCash( int yearIndex, int moduleId, DateTime? startDate, DateTime? endDate, bool includeAllJE, bool onlyAfterYrEnd, int compId, IBasicList filterCriteria )
		{
			this.TransformDHOList( new JourEntAllRptDataDLO().LoadJourEntByDateCash( ConnectionManager.Instance.GlobalOperation, yearIndex, moduleId, startDate, endDate, includeAllJE, onlyAfterYrEnd, compId, filterCriteria ) );
		}

		protected override JourEntAllRptData TransformDHO( TransientDHO dho )
		{
			// A direct cast, so any DHO other than JourEntAllRptDataDHO throws
			// InvalidCastException.
			JourEntAllRptDataDHO locDHO = (JourEntAllRptDataDHO) dho;
			return new JourEntAllRptData( locDHO );
		}
		#endregion
	}
}
