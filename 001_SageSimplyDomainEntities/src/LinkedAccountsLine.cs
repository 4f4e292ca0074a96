using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using System.Xml.Schema;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Simply.Domain.Utility;
using Sage.Simply.InteropToLegacy;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>Provides access to all domain behavior for the Sage.Simply.Personalisation.LinkedAccountsLine entity.</summary>
	public partial class LinkedAccountsLine : SimplyEntity
	{
		#region Constructors
		/// <summary>Creates a new LinkedAccountsLine instance.</summary>
		public LinkedAccountsLine() { MergeRule = TableMergeRule.Version; }
	
		/// <summary>Creates a new LinkedAccountsLine instance.</summary>
		/// <param name="parent">The parent of this new LinkedAccountsLine.</param>
		/// <param name="parentPropertyName">The property name used to relate this new child LinkedAccountsLine to it's parent.</param>
		public LinkedAccountsLine(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName) { MergeRule = TableMergeRule.Version; }

		/// <summary>Creates a new LinkedAccountsLine instance using an already existing DHO.</summary>
		/// <param name="parent">The parent of this new LinkedAccountsLine.</param>
		/// <param name="parentPropertyName">The property name used to relate this new child LinkedAccountsLine to it's parent.</param>
		/// <param name="dho">An already filled DHO.</param>
		public LinkedAccountsLine(ITracksChanges parent, string parentPropertyName, LinkedAccountsLineDHO dho) :base(parent, parentPropertyName) {
			// The DHO is set before MergeRule, so the row passed in becomes this entity's data. No
			// per-property change notifications are raised for it.
			SetDHO(dho);
			MergeRule = TableMergeRule.Version;
		}
		#endregion


		#region Domain "Methods"
		/// <summary>
		/// This builds an entity for the key (compId, lineNum). It writes straight to the DHO, so
		/// the key is stored without PrePropertySet/PostPropertySet and is not recorded as a local
		/// change. Every constructor sets MergeRule to Version, so a new constructor must do the
		/// same to merge the same way.
		/// </summary>
		public LinkedAccountsLine(System.Int32 compId, System.Int16 lineNum)
		{
			// The key goes into the DHO and not through the CompId/LineNum setters. This keeps the
			// change tracking from seeing the key as an edit that a later Merge would compare
			// against disk.
			MyDHO.CompId = compId;
			MyDHO.LineNum = lineNum;
			MergeRule = TableMergeRule.Version;
		}
		#endregion

		#region Attributes
		/// <summary>
		/// This casts the base DHO to LinkedAccountsLineDHO. It holds because CreateDHO always
		/// returns that type, and the DHO constructor passes one in.
		/// </summary>
		protected LinkedAccountsLineDHO MyDHO { get { return (LinkedAccountsLineDHO)DHO; } }
		#endregion

		#region Properties
		/// <summary>Provides access to the key information class.</summary>
		public KeyInfo<KeyInfoWrapper.LinkActKey> Key { get { return (KeyInfo<KeyInfoWrapper.LinkActKey>)MyDHO.Key; } }

		/// <summary>Overrides the DLO property in <see cref="SimplyEntity"/>.</summary>
		protected override EntityDLO DLO { get { return LinkedAccountsLineDLO.Instance; } }

		/// <summary>Provides access to the CompId property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 CompId
		{
			get { return MyDHO.CompId; }
			// Setting the value it already has does nothing, so no notifications are raised.
			// PostPropertySet sits in a finally block, so it runs even when the DHO assignment
			// throws, and every PrePropertySet is always matched. Merge assigns through these
			// setters, so values taken from disk are tracked like user edits.
			set { if (CompId != value) { PrePropertySet("CompId", CompId, value); try { MyDHO.CompId = value; } finally { PostPropertySet("CompId", value); } } }
		}

		/// <summary>Provides access to the LineNum property.</summary>
		/// <value>A Int16</value>
		public virtual System.Int16 LineNum
		{
			get { return MyDHO.LineNum; }
			// LineNum is half of the primary key with CompId. Changing it through this setter is
			// tracked, and Merge compares it like any other field.
			set { if (LineNum != value) { PrePropertySet("LineNum", LineNum, value); try { MyDHO.LineNum = value; } finally { PostPropertySet("LineNum", value); } } }
		}

		/// <summary>Provides access to the AcNcashV property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNcashV
		{
			get { return MyDHO.AcNcashV; }
			// Every account property below has the same pattern. The equality check suppresses
			// no-op notifications, and Pre/PostPropertySet bracket the DHO write inside
			// try/finally.
			set { if (AcNcashV != value) { PrePropertySet("AcNcashV", AcNcashV, value); try { MyDHO.AcNcashV = value; } finally { PostPropertySet("AcNcashV", value); } } }
		}

		/// <summary>Provides access to the AcNcashC property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNcashC
		{
			get { return MyDHO.AcNcashC; }
			set { if (AcNcashC != value) { PrePropertySet("AcNcashC", AcNcashC, value); try { MyDHO.AcNcashC = value; } finally { PostPropertySet("AcNcashC", value); } } }
		}

		/// <summary>Provides access to the AcNcashE property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNcashE
		{
			get { return MyDHO.AcNcashE; }
			set { if (AcNcashE != value) { PrePropertySet("AcNcashE", AcNcashE, value); try { MyDHO.AcNcashE = value; } finally { PostPropertySet("AcNcashE", value); } } }
		}

		/// <summary>Provides access to the AcNaccRec property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNaccRec
		{
			get { return MyDHO.AcNaccRec; }
			set { if (AcNaccRec != value) { PrePropertySet("AcNaccRec", AcNaccRec, value); try { MyDHO.AcNaccRec = value; } finally { PostPropertySet("AcNaccRec", value); } } }
		}

		/// <summary>Provides access to the AcNaccPay property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNaccPay
		{
			get { return MyDHO.AcNaccPay; }
			set { if (AcNaccPay != value) { PrePropertySet("AcNaccPay", AcNaccPay, value); try { MyDHO.AcNaccPay = value; } finally { PostPropertySet("AcNaccPay", value); } } }
		}

		/// <summary>Provides access to the AcNholOwe property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNholOwe
		{
			get { return MyDHO.AcNholOwe; }
			set { if (AcNholOwe != value) { PrePropertySet("AcNholOwe", AcNholOwe, value); try { MyDHO.AcNholOwe = value; } finally { PostPropertySet("AcNholOwe", value); } } }
		}

		/// <summary>Provides access to the AcNqTipPy property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNqTipPy
		{
			get { return MyDHO.AcNqTipPy; }
			set { if (AcNqTipPy != value) { PrePropertySet("AcNqTipPy", AcNqTipPy, value); try { MyDHO.AcNqTipPy = value; } finally { PostPropertySet("AcNqTipPy", value); } } }
		}

		/// <summary>Provides access to the AcNretErn property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNretErn
		{
			get { return MyDHO.AcNretErn; }
			set { if (AcNretErn != value) { PrePropertySet("AcNretErn", AcNretErn, value); try { MyDHO.AcNretErn = value; } finally { PostPropertySet("AcNretErn", value); } } }
		}

		/// <summary>Provides access to the AcNcurErn property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNcurErn
		{
			get { return MyDHO.AcNcurErn; }
			set { if (AcNcurErn != value) { PrePropertySet("AcNcurErn", AcNcurErn, value); try { MyDHO.AcNcurErn = value; } finally { PostPropertySet("AcNcurErn", value); } } }
		}

		/// <summary>Provides access to the AcNFrRev property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNFrRev
		{
			get { return MyDHO.AcNFrRev; }
			set { if (AcNFrRev != value) { PrePropertySet("AcNFrRev", AcNFrRev, value); try { MyDHO.AcNFrRev = value; } finally { PostPropertySet("AcNFrRev", value); } } }
		}

		/// <summary>Provides access to the AcNsalDis property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNsalDis
		{
			get { return MyDHO.AcNsalDis; }
			set { if (AcNsalDis != value) { PrePropertySet("AcNsalDis", AcNsalDis, value); try { MyDHO.AcNsalDis = value; } finally { PostPropertySet("AcNsalDis", value); } } }
		}

		/// <summary>Provides access to the AcNFrExp property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNFrExp
		{
			get { return MyDHO.AcNFrExp; }
			set { if (AcNFrExp != value) { PrePropertySet("AcNFrExp", AcNFrExp, value); try { MyDHO.AcNFrExp = value; } finally { PostPropertySet("AcNFrExp", value); } } }
		}

		/// <summary>Provides access to the AcNuicExp property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNuicExp
		{
			get { return MyDHO.AcNuicExp; }
			set { if (AcNuicExp != value) { PrePropertySet("AcNuicExp", AcNuicExp, value); try { MyDHO.AcNuicExp = value; } finally { PostPropertySet("AcNuicExp", value); } } }
		}

		/// <summary>Provides access to the AcNcppExp property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNcppExp
		{
			get { return MyDHO.AcNcppExp; }
			set { if (AcNcppExp != value) { PrePropertySet("AcNcppExp", AcNcppExp, value); try { MyDHO.AcNcppExp = value; } finally { PostPropertySet("AcNcppExp", value); } } }
		}

		/// <summary>Provides access to the AcNqppExp property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNqppExp
		{
			get { return MyDHO.AcNqppExp; }
			set { if (AcNqppExp != value) { PrePropertySet("AcNqppExp", AcNqppExp, value); try { MyDHO.AcNqppExp = value; } finally { PostPropertySet("AcNqppExp", value); } } }
		}

		/// <summary>Provides access to the AcNwcbExp property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNwcbExp
		{
			get { return MyDHO.AcNwcbExp; }
			set { if (AcNwcbExp != value) { PrePropertySet("AcNwcbExp", AcNwcbExp, value); try { MyDHO.AcNwcbExp = value; } finally { PostPropertySet("AcNwcbExp", value); } } }
		}

		/// <summary>Provides access to the AcNqHipEx property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNqHipEx
		{
			get { return MyDHO.AcNqHipEx; }
			set { if (AcNqHipEx != value) { PrePropertySet("AcNqHipEx", AcNqHipEx, value); try { MyDHO.AcNqHipEx = value; } finally { PostPropertySet("AcNqHipEx", value); } } }
		}

		/// <summary>Provides access to the AcNehtExp property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNehtExp
		{
			get { return MyDHO.AcNehtExp; }
			set { if (AcNehtExp != value) { PrePropertySet("AcNehtExp", AcNehtExp, value); try { MyDHO.AcNehtExp = value; } finally { PostPropertySet("AcNehtExp", value); } } }
		}

		/// <summary>Provides access to the AcNadcExp property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNadcExp
		{
			get { return MyDHO.AcNadcExp; }
			set { if (AcNadcExp != value) { PrePropertySet("AcNadcExp", AcNadcExp, value); try { MyDHO.AcNadcExp = value; } finally { PostPropertySet("AcNadcExp", value); } } }
		}

		/// <summary>Provides access to the AcNpurDis property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNpurDis
		{
			get { return MyDHO.AcNpurDis; }
			set { if (AcNpurDis != value) { PrePropertySet("AcNpurDis", AcNpurDis, value); try { MyDHO.AcNpurDis = value; } finally { PostPropertySet("AcNpurDis", value); } } }
		}

		/// <summary>Provides access to the AcNinvAdj property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNinvAdj
		{
			get { return MyDHO.AcNinvAdj; }
			set { if (AcNinvAdj != value) { PrePropertySet("AcNinvAdj", AcNinvAdj, value); try { MyDHO.AcNinvAdj = value; } finally { PostPropertySet("AcNinvAdj", value); } } }
		}

		/// <summary>Provides access to the AcNTkDuty property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNTkDuty
		{
			get { return MyDHO.AcNTkDuty; }
			set { if (AcNTkDuty != value) { PrePropertySet("AcNTkDuty", AcNTkDuty, value); try { MyDHO.AcNTkDuty = value; } finally { PostPropertySet("AcNTkDuty", value); } } }
		}

		/// <summary>Provides access to the AcNActCon property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNActCon
		{
			get { return MyDHO.AcNActCon; }
			set { if (AcNActCon != value) { PrePropertySet("AcNActCon", AcNActCon, value); try { MyDHO.AcNActCon = value; } finally { PostPropertySet("AcNActCon", value); } } }
		}

		/// <summary>Provides access to the AcNinTran property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNinTran
		{
			get { return MyDHO.AcNinTran; }
			set { if (AcNinTran != value) { PrePropertySet("AcNinTran", AcNinTran, value); try { MyDHO.AcNinTran = value; } finally { PostPropertySet("AcNinTran", value); } } }
		}

		/// <summary>Provides access to the AcNPrePyC property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNPrePyC
		{
			get { return MyDHO.AcNPrePyC; }
			set { if (AcNPrePyC != value) { PrePropertySet("AcNPrePyC", AcNPrePyC, value); try { MyDHO.AcNPrePyC = value; } finally { PostPropertySet("AcNPrePyC", value); } } }
		}

		/// <summary>Provides access to the AcNPrePay property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNPrePay
		{
			get { return MyDHO.AcNPrePay; }
			set { if (AcNPrePay != value) { PrePropertySet("AcNPrePay", AcNPrePay, value); try { MyDHO.AcNPrePay = value; } finally { PostPropertySet("AcNPrePay", value); } } }
		}

		/// <summary>Provides access to the AcNPrePyP property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNPrePyP
		{
			get { return MyDHO.AcNPrePyP; }
			set { if (AcNPrePyP != value) { PrePropertySet("AcNPrePyP", AcNPrePyP, value); try { MyDHO.AcNPrePyP = value; } finally { PostPropertySet("AcNPrePyP", value); } } }
		}

		/// <summary>Provides access to the AcNUExpAP property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNUExpAP
		{
			get { return MyDHO.AcNUExpAP; }
			set { if (AcNUExpAP != value) { PrePropertySet("AcNUExpAP", AcNUExpAP, value); try { MyDHO.AcNUExpAP = value; } finally { PostPropertySet("AcNUExpAP", value); } } }
		}

		/// <summary>Provides access to the AcNUExpBP property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNUExpBP
		{
			get { return MyDHO.AcNUExpBP; }
			set { if (AcNUExpBP != value) { PrePropertySet("AcNUExpBP", AcNUExpBP, value); try { MyDHO.AcNUExpBP = value; } finally { PostPropertySet("AcNUExpBP", value); } } }
		}

		/// <summary>Provides access to the AcNUExpCP property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNUExpCP
		{
			get { return MyDHO.AcNUExpCP; }
			set { if (AcNUExpCP != value) { PrePropertySet("AcNUExpCP", AcNUExpCP, value); try { MyDHO.AcNUExpCP = value; } finally { PostPropertySet("AcNUExpCP", value); } } }
		}

		/// <summary>Provides access to the AcNUExpDP property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNUExpDP
		{
			get { return MyDHO.AcNUExpDP; }
			set { if (AcNUExpDP != value) { PrePropertySet("AcNUExpDP", AcNUExpDP, value); try { MyDHO.AcNUExpDP = value; } finally { PostPropertySet("AcNUExpDP", value); } } }
		}

		/// <summary>Provides access to the AcNUExpEP property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNUExpEP
		{
			get { return MyDHO.AcNUExpEP; }
			set { if (AcNUExpEP != value) { PrePropertySet("AcNUExpEP", AcNUExpEP, value); try { MyDHO.AcNUExpEP = value; } finally { PostPropertySet("AcNUExpEP", value); } } }
		}

		/// <summary>Provides access to the AcNUExpAE property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNUExpAE
		{
			get { return MyDHO.AcNUExpAE; }
			set { if (AcNUExpAE != value) { PrePropertySet("AcNUExpAE", AcNUExpAE, value); try { MyDHO.AcNUExpAE = value; } finally { PostPropertySet("AcNUExpAE", value); } } }
		}

		/// <summary>Provides access to the AcNUExpBE property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNUExpBE
		{
			get { return MyDHO.AcNUExpBE; }
			set { if (AcNUExpBE != value) { PrePropertySet("AcNUExpBE", AcNUExpBE, value); try { MyDHO.AcNUExpBE = value; } finally { PostPropertySet("AcNUExpBE", value); } } }
		}

		/// <summary>Provides access to the AcNUExpCE property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNUExpCE
		{
			get { return MyDHO.AcNUExpCE; }
			set { if (AcNUExpCE != value) { PrePropertySet("AcNUExpCE", AcNUExpCE, value); try { MyDHO.AcNUExpCE = value; } finally { PostPropertySet("AcNUExpCE", value); } } }
		}

		/// <summary>Provides access to the AcNUExpDE property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNUExpDE
		{
			get { return MyDHO.AcNUExpDE; }
			set { if (AcNUExpDE != value) { PrePropertySet("AcNUExpDE", AcNUExpDE, value); try { MyDHO.AcNUExpDE = value; } finally { PostPropertySet("AcNUExpDE", value); } } }
		}

		/// <summary>Provides access to the AcNUExpEE property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNUExpEE
		{
			get { return MyDHO.AcNUExpEE; }
			set { if (AcNUExpEE != value) { PrePropertySet("AcNUExpEE", AcNUExpEE, value); try { MyDHO.AcNUExpEE = value; } finally { PostPropertySet("AcNUExpEE", value); } } }
		}

		/// <summary>Provides access to the AcNRQPay property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNRQPay
		{
			get { return MyDHO.AcNRQPay; }
			set { if (AcNRQPay != value) { PrePropertySet("AcNRQPay", AcNRQPay, value); try { MyDHO.AcNRQPay = value; } finally { PostPropertySet("AcNRQPay", value); } } }
		}

		/// <summary>Provides access to the AcNRQBank property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNRQBank
		{
			get { return MyDHO.AcNRQBank; }
			set { if (AcNRQBank != value) { PrePropertySet("AcNRQBank", AcNRQBank, value); try { MyDHO.AcNRQBank = value; } finally { PostPropertySet("AcNRQBank", value); } } }
		}

		/// <summary>Provides access to the AcNQpipEx property.</summary>
		/// <value>A Int32</value>
		public virtual System.Int32 AcNQpipEx
		{
			get { return MyDHO.AcNQpipEx; }
			set { if (AcNQpipEx != value) { PrePropertySet("AcNQpipEx", AcNQpipEx, value); try { MyDHO.AcNQpipEx = value; } finally { PostPropertySet("AcNQpipEx", value); } } }
		}
		#endregion

		#region Public Methods
		#region DLO Pass-through Methods
		/// <summary>Returns the next PID value for the IDENTITY column, and locks a row for exclusive access.</summary>
		[System.Diagnostics.DebuggerStepThrough]
		public override int LockNextPID() { return LinkedAccountsLineDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation); }

		/// <summary>Returns the next PID value for the IDENTITY column.</summary>
		[System.Diagnostics.DebuggerStepThrough]
		public override int GetNextPID() { return LinkedAccountsLineDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation); }
		#endregion DLO Pass-through Methods

		/// <summary>Overrides the SimplyEntity version.</summary>
		[System.Diagnostics.DebuggerStepThrough]
		public override bool IsStatusChanged() { return LinkedAccountsLineDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation); }

		/// <summary>Creates a new LinkedAccountsLine of that specific type.</summary>
		[System.Diagnostics.DebuggerStepThrough]
		public override SimplyEntity CreateInstance() { return new LinkedAccountsLine(); }
		#endregion

		#region Protected Methods
		/// <summary>
		/// Both MyDHO's cast and the copy made by NewBasedOnCurrent depend on this returning
		/// LinkedAccountsLineDHO.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		protected override EntityDHO CreateDHO() { return new LinkedAccountsLineDHO(); }
		#endregion
	}
}
namespace Sage.Simply.Domain.Entities // Partial LinkedAccountsLine
{
	/// <summary>Provides access to all domain behavior for the Sage.Simply.Personalisation.LinkedAccountsLine entity.</summary>
	public partial class LinkedAccountsLine
	{
		#region Public Methods
		#region Load
		/// <summary>Loads the object using information from the <see cref="Key"/> object.</summary>
		/// <remarks>The current object needs to have already been loaded once, and just needs to be refreshed.</remarks>
		[System.Diagnostics.DebuggerStepThrough]
		public override bool Load()
		{
			// This reloads using the key already held in the DHO. It only makes sense after the
			// entity has a key, from an earlier load or from the key constructor. On an entity
			// reset by ResetAsAddedInternal, it looks up key (0, 0).
			bool found = this.Load(MyDHO.CompId, MyDHO.LineNum);
			// The empty-name notification with a null value is raised only when the row was found.
			// A miss leaves listeners unnotified and returns false.
			if (found) PostPropertySet(String.Empty, null);
			return found;
		}

		/// <summary>Loads the object using the specified CompId and LineNum as the primary key.</summary>
		/// <param name="compId">The CompId of the object to load.</param>
		/// <param name="lineNum">The LineNum of the object to load.</param>
		/// <returns>True if the object was found and loaded, false otherwise.</returns>
		[System.Diagnostics.DebuggerStepThrough]
		public bool Load(Int32 compId, Int16 lineNum)
		{
			// TryLoad reports a missing row as false rather than failing. The notification is
			// raised only on success, the same as in the parameterless Load.
			bool found = this.TryLoad(new KeyInfo<KeyInfoWrapper.LinkActKey>(new KeyInfoWrapper.LinkActKey(compId, lineNum)));
			if (found) PostPropertySet(String.Empty, null);
			return found;
		}

		/// <summary>Loads the object and its children using the specified CompId and LineNum as the primary key.</summary>
		/// <param name="compId">The CompId of the object to load.</param>
		/// <param name="lineNum">The LineNum of the object to load.</param>
		[System.Diagnostics.DebuggerStepThrough]
		public bool LoadWithChildren(Int32 compId, Int16 lineNum)
		{
			// This builds the composite key in the same (compId, lineNum) order as the other
			// key-based methods.
			return LoadWithChildren(new KeyInfo<KeyInfoWrapper.LinkActKey>(new KeyInfoWrapper.LinkActKey(compId, lineNum)));
		}

		/// <summary>Loads the object using the specified CompId and LineNum as the primary key.</summary>
		/// <param name="compId">The CompId of the object to load.</param>
		/// <param name="lineNum">The LineNum of the object to load.</param>
		[System.Diagnostics.DebuggerStepThrough]
		public void LoadExists(Int32 compId, Int16 lineNum)
		{
			// Unlike Load(compId, lineNum), this uses the base Load rather than TryLoad, and
			// nothing is returned. Callers use it when the row is expected to exist.
			this.Load(new KeyInfo<KeyInfoWrapper.LinkActKey>(new KeyInfoWrapper.LinkActKey(compId, lineNum)));
			// The empty-name notification is raised unconditionally here, whether or not a row
			// came back.
			PostPropertySet(String.Empty, null);
		}


		/// <summary>Returns whether or not an object already exists in the database that uses the specified CompId and LineNum as the primary key.</summary>
		/// <param name="compId">The CompId associated with the LinkedAccountsLine to look for.</param>
		/// <param name="lineNum">The LineNum associated with the LinkedAccountsLine to look for.</param>
		/// <returns>True if there is already a LinkedAccountsLine in the database that has the specified CompId and LineNum primary key, false otherwise.</returns>
		[System.Diagnostics.DebuggerStepThrough]
		public static bool DoesExist(Int32 compId, Int16 lineNum)
		{
			// This default is what callers get when a database error is handled outside a
			// transaction. A failed lookup therefore reads as "does not exist".
			bool exists = false;
			// Inside an open transaction, the DatabaseException is rethrown so the transaction's
			// owner sees the failure. Outside one, DomainExceptionHandler deals with it and the
			// method returns normally.
			try { exists = DoesEntityExist(new KeyInfo<KeyInfoWrapper.LinkActKey>(new KeyInfoWrapper.LinkActKey(compId, lineNum)), LinkedAccountsLineDLO.Instance, ConnectionManager.Instance.GlobalOperation); }
			catch (DatabaseException de) { if (SimplySystem.Instance.TransactionManager.InTransaction) throw; DomainExceptionHandler.HandleException(de); }
			return exists;
		}
		#endregion Load

		#region Delete
		/// <summary>Deletes a db row based on the passed in key properties.</summary>
		[System.Diagnostics.DebuggerStepThrough]
		public static void Delete(Int32 compId, Int16 lineNum)
		{
			// This deletes by a one-element key array. If no row matches the key, nothing here
			// treats that as an error. Errors follow the same rule as the other statics: they are
			// rethrown inside a transaction and handled outside one.
			try { LinkedAccountsLineDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<KeyInfoWrapper.LinkActKey>(new KeyInfoWrapper.LinkActKey(compId, lineNum)) }, ConnectionManager.Instance.GlobalOperation); }
			catch (DatabaseException de) { if (SimplySystem.Instance.TransactionManager.InTransaction) throw; DomainExceptionHandler.HandleException(de); }
		}

		/// <summary>Deletes object rows in the database using the passed in <see cref="EntityFilter"/> requirements!</summary>
		[System.Diagnostics.DebuggerStepThrough]
		public static void Delete(EntityFilter filter)
		{
			// The filter decides which rows go, so a broad filter can remove many lines at once.
			// Database errors are rethrown only inside a transaction.
			try { LinkedAccountsLineDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation); }
			catch (DatabaseException de) { if (SimplySystem.Instance.TransactionManager.InTransaction) throw; DomainExceptionHandler.HandleException(de); }
		}
		#endregion Delete
		#endregion Public Methods
	}
}
namespace Sage.Simply.Domain.Entities // Internal LinkedAccountsLine
{
	/// <summary>Provides access to all domain behavior for the Sage.Simply.Personalisation.LinkedAccountsLine entity.</summary>
	public partial class LinkedAccountsLine
	{
		#region Protected Methods
		/// <summary>Rejects all pending changes.</summary>
		public override void RejectChanges()
		{
			// Rejecting changes is left entirely to the base class, because this entity has no
			// state of its own beyond the DHO.
			base.RejectChanges();
		}

		/// <summary>Rejects changes once the framework has already outlived their usefulness. Allows for resetting things such as IsNew after writing.</summary>
		protected override void ResetAsAddedInternal()
		{
			// Now reset.
			base.ResetAsAddedInternal();
            // The key is zeroed after the base reset, so the next save of this entity does not
            // reuse the key of the row just written. CompId and LineNum become 0 through the DHO,
            // without change notifications.
            MyDHO.CompId = 0;
            MyDHO.LineNum = 0;
		}

		/// <summary>Performs a merge between the current entity, and the one that was passed in. If there are conflicts, and the entity is in 'Stage Merged' mode, an exception is thrown</summary>
		/// <param name="fromDisk">This is the LinkedAccountsLine (as it exists on disk) that the current LinkedAccountsLine is getting merged with.</param>
		/// <param name="throwIfMergeRequired">True if this entity is in Stage Merged mode, false if "conflict resolution" is enabled.</param>
		[System.Diagnostics.DebuggerStepThrough]
		public override void Merge(Object fromDisk, bool throwIfMergeRequired)
		{
			// fromDisk must be a LinkedAccountsLine. Anything else, including null, throws
			// MergePropertyException with "none" as the property name before any field is touched.
			LinkedAccountsLine local = fromDisk as LinkedAccountsLine;
			if (local == null) throw new MergePropertyException("LinkedAccountsLine", "none", this, null);

			// This runs a three-way merge for each field. originalValue is the value when loaded,
			// the current property is the local value, and local holds the value now on disk. A
			// field changed on disk is copied in unless it was also changed locally to a different
			// value, and in that case the merge throws. For example, loaded 1200, disk 1300, local
			// 1200 gives 1300. Loaded 1200, disk 1300, local 1250 throws. Loaded 1200, disk 1300,
			// local 1300 keeps 1300 with no conflict.
			Object originalValue = null;
			// GetOriginalFieldValue returns true only when the field was changed locally, and then
			// it fills originalValue with the value as loaded. One variable is shared by all
			// fields, so the next line has to overwrite it when the return is false. Otherwise the
			// previous field's original would leak into this comparison.
			bool changedLocally = this.GetOriginalFieldValue("CompId", ref originalValue);
			// When a field is not changed locally, its current value is its original. Disk differs
			// from that only if another user saved a different value.
			if (!changedLocally) originalValue = CompId;
			// A field that is unchanged on disk is skipped, so a local edit to it survives the
			// merge untouched.
			if (!Object.Equals(originalValue, local.CompId)) // It changed on disk
			{ if (changedLocally && !Object.Equals(CompId, local.CompId)) throw new MergePropertyException("LinkedAccountsLine", "CompId", CompId, local.CompId); else CompId = local.CompId; }
			// originalValue is reused from CompId here. It is correct only because the line after
			// resets it when LineNum has no local change.
			changedLocally = this.GetOriginalFieldValue("LineNum", ref originalValue);
			if (!changedLocally) originalValue = LineNum;
			if (!Object.Equals(originalValue, local.LineNum)) // It changed on disk
			{ if (changedLocally && !Object.Equals(LineNum, local.LineNum)) throw new MergePropertyException("LinkedAccountsLine", "LineNum", LineNum, local.LineNum); else LineNum = local.LineNum; }
			// The same three-way rule applies to each ledger account field. The fields are
			// processed in declaration order and the merge stops at the first conflict. Fields
			// earlier in this list may already have taken disk values when a later one throws.
			changedLocally = this.GetOriginalFieldValue("AcNcashV", ref originalValue);
			if (!changedLocally) originalValue = AcNcashV;
			if (!Object.Equals(originalValue, local.AcNcashV)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNcashV, local.AcNcashV)) throw new MergePropertyException("LinkedAccountsLine", "AcNcashV", AcNcashV, local.AcNcashV); else AcNcashV = local.AcNcashV; }
			// Each field repeats the same three steps: fetch the original, fall back to the
			// current value, and compare it with disk.
			changedLocally = this.GetOriginalFieldValue("AcNcashC", ref originalValue);
			if (!changedLocally) originalValue = AcNcashC;
			if (!Object.Equals(originalValue, local.AcNcashC)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNcashC, local.AcNcashC)) throw new MergePropertyException("LinkedAccountsLine", "AcNcashC", AcNcashC, local.AcNcashC); else AcNcashC = local.AcNcashC; }
			changedLocally = this.GetOriginalFieldValue("AcNcashE", ref originalValue);
			if (!changedLocally) originalValue = AcNcashE;
			if (!Object.Equals(originalValue, local.AcNcashE)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNcashE, local.AcNcashE)) throw new MergePropertyException("LinkedAccountsLine", "AcNcashE", AcNcashE, local.AcNcashE); else AcNcashE = local.AcNcashE; }
			changedLocally = this.GetOriginalFieldValue("AcNaccRec", ref originalValue);
			if (!changedLocally) originalValue = AcNaccRec;
			if (!Object.Equals(originalValue, local.AcNaccRec)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNaccRec, local.AcNaccRec)) throw new MergePropertyException("LinkedAccountsLine", "AcNaccRec", AcNaccRec, local.AcNaccRec); else AcNaccRec = local.AcNaccRec; }
			changedLocally = this.GetOriginalFieldValue("AcNaccPay", ref originalValue);
			if (!changedLocally) originalValue = AcNaccPay;
			if (!Object.Equals(originalValue, local.AcNaccPay)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNaccPay, local.AcNaccPay)) throw new MergePropertyException("LinkedAccountsLine", "AcNaccPay", AcNaccPay, local.AcNaccPay); else AcNaccPay = local.AcNaccPay; }
			changedLocally = this.GetOriginalFieldValue("AcNholOwe", ref originalValue);
			if (!changedLocally) originalValue = AcNholOwe;
			if (!Object.Equals(originalValue, local.AcNholOwe)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNholOwe, local.AcNholOwe)) throw new MergePropertyException("LinkedAccountsLine", "AcNholOwe", AcNholOwe, local.AcNholOwe); else AcNholOwe = local.AcNholOwe; }
			changedLocally = this.GetOriginalFieldValue("AcNqTipPy", ref originalValue);
			if (!changedLocally) originalValue = AcNqTipPy;
			if (!Object.Equals(originalValue, local.AcNqTipPy)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNqTipPy, local.AcNqTipPy)) throw new MergePropertyException("LinkedAccountsLine", "AcNqTipPy", AcNqTipPy, local.AcNqTipPy); else AcNqTipPy = local.AcNqTipPy; }
			changedLocally = this.GetOriginalFieldValue("AcNretErn", ref originalValue);
			if (!changedLocally) originalValue = AcNretErn;
			if (!Object.Equals(originalValue, local.AcNretErn)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNretErn, local.AcNretErn)) throw new MergePropertyException("LinkedAccountsLine", "AcNretErn", AcNretErn, local.AcNretErn); else AcNretErn = local.AcNretErn; }
			changedLocally = this.GetOriginalFieldValue("AcNcurErn", ref originalValue);
			if (!changedLocally) originalValue = AcNcurErn;
			if (!Object.Equals(originalValue, local.AcNcurErn)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNcurErn, local.AcNcurErn)) throw new MergePropertyException("LinkedAccountsLine", "AcNcurErn", AcNcurErn, local.AcNcurErn); else AcNcurErn = local.AcNcurErn; }
			changedLocally = this.GetOriginalFieldValue("AcNFrRev", ref originalValue);
			if (!changedLocally) originalValue = AcNFrRev;
			if (!Object.Equals(originalValue, local.AcNFrRev)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNFrRev, local.AcNFrRev)) throw new MergePropertyException("LinkedAccountsLine", "AcNFrRev", AcNFrRev, local.AcNFrRev); else AcNFrRev = local.AcNFrRev; }
			changedLocally = this.GetOriginalFieldValue("AcNsalDis", ref originalValue);
			if (!changedLocally) originalValue = AcNsalDis;
			if (!Object.Equals(originalValue, local.AcNsalDis)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNsalDis, local.AcNsalDis)) throw new MergePropertyException("LinkedAccountsLine", "AcNsalDis", AcNsalDis, local.AcNsalDis); else AcNsalDis = local.AcNsalDis; }
			changedLocally = this.GetOriginalFieldValue("AcNFrExp", ref originalValue);
			if (!changedLocally) originalValue = AcNFrExp;
			if (!Object.Equals(originalValue, local.AcNFrExp)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNFrExp, local.AcNFrExp)) throw new MergePropertyException("LinkedAccountsLine", "AcNFrExp", AcNFrExp, local.AcNFrExp); else AcNFrExp = local.AcNFrExp; }
			changedLocally = this.GetOriginalFieldValue("AcNuicExp", ref originalValue);
			if (!changedLocally) originalValue = AcNuicExp;
			if (!Object.Equals(originalValue, local.AcNuicExp)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNuicExp, local.AcNuicExp)) throw new MergePropertyException("LinkedAccountsLine", "AcNuicExp", AcNuicExp, local.AcNuicExp); else AcNuicExp = local.AcNuicExp; }
			changedLocally = this.GetOriginalFieldValue("AcNcppExp", ref originalValue);
			if (!changedLocally) originalValue = AcNcppExp;
			if (!Object.Equals(originalValue, local.AcNcppExp)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNcppExp, local.AcNcppExp)) throw new MergePropertyException("LinkedAccountsLine", "AcNcppExp", AcNcppExp, local.AcNcppExp); else AcNcppExp = local.AcNcppExp; }
			changedLocally = this.GetOriginalFieldValue("AcNqppExp", ref originalValue);
			if (!changedLocally) originalValue = AcNqppExp;
			if (!Object.Equals(originalValue, local.AcNqppExp)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNqppExp, local.AcNqppExp)) throw new MergePropertyException("LinkedAccountsLine", "AcNqppExp", AcNqppExp, local.AcNqppExp); else AcNqppExp = local.AcNqppExp; }
			changedLocally = this.GetOriginalFieldValue("AcNwcbExp", ref originalValue);
			if (!changedLocally) originalValue = AcNwcbExp;
			if (!Object.Equals(originalValue, local.AcNwcbExp)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNwcbExp, local.AcNwcbExp)) throw new MergePropertyException("LinkedAccountsLine", "AcNwcbExp", AcNwcbExp, local.AcNwcbExp); else AcNwcbExp = local.AcNwcbExp; }
			changedLocally = this.GetOriginalFieldValue("AcNqHipEx", ref originalValue);
			if (!changedLocally) originalValue = AcNqHipEx;
			if (!Object.Equals(originalValue, local.AcNqHipEx)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNqHipEx, local.AcNqHipEx)) throw new MergePropertyException("LinkedAccountsLine", "AcNqHipEx", AcNqHipEx, local.AcNqHipEx); else AcNqHipEx = local.AcNqHipEx; }
			changedLocally = this.GetOriginalFieldValue("AcNehtExp", ref originalValue);
			if (!changedLocally) originalValue = AcNehtExp;
			if (!Object.Equals(originalValue, local.AcNehtExp)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNehtExp, local.AcNehtExp)) throw new MergePropertyException("LinkedAccountsLine", "AcNehtExp", AcNehtExp, local.AcNehtExp); else AcNehtExp = local.AcNehtExp; }
			changedLocally = this.GetOriginalFieldValue("AcNadcExp", ref originalValue);
			if (!changedLocally) originalValue = AcNadcExp;
			if (!Object.Equals(originalValue, local.AcNadcExp)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNadcExp, local.AcNadcExp)) throw new MergePropertyException("LinkedAccountsLine", "AcNadcExp", AcNadcExp, local.AcNadcExp); else AcNadcExp = local.AcNadcExp; }
			changedLocally = this.GetOriginalFieldValue("AcNpurDis", ref originalValue);
			if (!changedLocally) originalValue = AcNpurDis;
			if (!Object.Equals(originalValue, local.AcNpurDis)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNpurDis, local.AcNpurDis)) throw new MergePropertyException("LinkedAccountsLine", "AcNpurDis", AcNpurDis, local.AcNpurDis); else AcNpurDis = local.AcNpurDis; }
			changedLocally = this.GetOriginalFieldValue("AcNinvAdj", ref originalValue);
			if (!changedLocally) originalValue = AcNinvAdj;
			if (!Object.Equals(originalValue, local.AcNinvAdj)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNinvAdj, local.AcNinvAdj)) throw new MergePropertyException("LinkedAccountsLine", "AcNinvAdj", AcNinvAdj, local.AcNinvAdj); else AcNinvAdj = local.AcNinvAdj; }
			changedLocally = this.GetOriginalFieldValue("AcNTkDuty", ref originalValue);
			if (!changedLocally) originalValue = AcNTkDuty;
			if (!Object.Equals(originalValue, local.AcNTkDuty)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNTkDuty, local.AcNTkDuty)) throw new MergePropertyException("LinkedAccountsLine", "AcNTkDuty", AcNTkDuty, local.AcNTkDuty); else AcNTkDuty = local.AcNTkDuty; }
			changedLocally = this.GetOriginalFieldValue("AcNActCon", ref originalValue);
			if (!changedLocally) originalValue = AcNActCon;
			if (!Object.Equals(originalValue, local.AcNActCon)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNActCon, local.AcNActCon)) throw new MergePropertyException("LinkedAccountsLine", "AcNActCon", AcNActCon, local.AcNActCon); else AcNActCon = local.AcNActCon; }
			changedLocally = this.GetOriginalFieldValue("AcNinTran", ref originalValue);
			if (!changedLocally) originalValue = AcNinTran;
			if (!Object.Equals(originalValue, local.AcNinTran)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNinTran, local.AcNinTran)) throw new MergePropertyException("LinkedAccountsLine", "AcNinTran", AcNinTran, local.AcNinTran); else AcNinTran = local.AcNinTran; }
			changedLocally = this.GetOriginalFieldValue("AcNPrePyC", ref originalValue);
			if (!changedLocally) originalValue = AcNPrePyC;
			if (!Object.Equals(originalValue, local.AcNPrePyC)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNPrePyC, local.AcNPrePyC)) throw new MergePropertyException("LinkedAccountsLine", "AcNPrePyC", AcNPrePyC, local.AcNPrePyC); else AcNPrePyC = local.AcNPrePyC; }
			changedLocally = this.GetOriginalFieldValue("AcNPrePay", ref originalValue);
			if (!changedLocally) originalValue = AcNPrePay;
			if (!Object.Equals(originalValue, local.AcNPrePay)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNPrePay, local.AcNPrePay)) throw new MergePropertyException("LinkedAccountsLine", "AcNPrePay", AcNPrePay, local.AcNPrePay); else AcNPrePay = local.AcNPrePay; }
			changedLocally = this.GetOriginalFieldValue("AcNPrePyP", ref originalValue);
			if (!changedLocally) originalValue = AcNPrePyP;
			if (!Object.Equals(originalValue, local.AcNPrePyP)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNPrePyP, local.AcNPrePyP)) throw new MergePropertyException("LinkedAccountsLine", "AcNPrePyP", AcNPrePyP, local.AcNPrePyP); else AcNPrePyP = local.AcNPrePyP; }
			changedLocally = this.GetOriginalFieldValue("AcNUExpAP", ref originalValue);
			if (!changedLocally) originalValue = AcNUExpAP;
			if (!Object.Equals(originalValue, local.AcNUExpAP)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNUExpAP, local.AcNUExpAP)) throw new MergePropertyException("LinkedAccountsLine", "AcNUExpAP", AcNUExpAP, local.AcNUExpAP); else AcNUExpAP = local.AcNUExpAP; }
			changedLocally = this.GetOriginalFieldValue("AcNUExpBP", ref originalValue);
			if (!changedLocally) originalValue = AcNUExpBP;
			if (!Object.Equals(originalValue, local.AcNUExpBP)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNUExpBP, local.AcNUExpBP)) throw new MergePropertyException("LinkedAccountsLine", "AcNUExpBP", AcNUExpBP, local.AcNUExpBP); else AcNUExpBP = local.AcNUExpBP; }
			changedLocally = this.GetOriginalFieldValue("AcNUExpCP", ref originalValue);
			if (!changedLocally) originalValue = AcNUExpCP;
			if (!Object.Equals(originalValue, local.AcNUExpCP)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNUExpCP, local.AcNUExpCP)) throw new MergePropertyException("LinkedAccountsLine", "AcNUExpCP", AcNUExpCP, local.AcNUExpCP); else AcNUExpCP = local.AcNUExpCP; }
			changedLocally = this.GetOriginalFieldValue("AcNUExpDP", ref originalValue);
			if (!changedLocally) originalValue = AcNUExpDP;
			if (!Object.Equals(originalValue, local.AcNUExpDP)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNUExpDP, local.AcNUExpDP)) throw new MergePropertyException("LinkedAccountsLine", "AcNUExpDP", AcNUExpDP, local.AcNUExpDP); else AcNUExpDP = local.AcNUExpDP; }
			changedLocally = this.GetOriginalFieldValue("AcNUExpEP", ref originalValue);
			if (!changedLocally) originalValue = AcNUExpEP;
			if (!Object.Equals(originalValue, local.AcNUExpEP)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNUExpEP, local.AcNUExpEP)) throw new MergePropertyException("LinkedAccountsLine", "AcNUExpEP", AcNUExpEP, local.AcNUExpEP); else AcNUExpEP = local.AcNUExpEP; }
			changedLocally = this.GetOriginalFieldValue("AcNUExpAE", ref originalValue);
			if (!changedLocally) originalValue = AcNUExpAE;
			if (!Object.Equals(originalValue, local.AcNUExpAE)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNUExpAE, local.AcNUExpAE)) throw new MergePropertyException("LinkedAccountsLine", "AcNUExpAE", AcNUExpAE, local.AcNUExpAE); else AcNUExpAE = local.AcNUExpAE; }
			changedLocally = this.GetOriginalFieldValue("AcNUExpBE", ref originalValue);
			if (!changedLocally) originalValue = AcNUExpBE;
			if (!Object.Equals(originalValue, local.AcNUExpBE)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNUExpBE, local.AcNUExpBE)) throw new MergePropertyException("LinkedAccountsLine", "AcNUExpBE", AcNUExpBE, local.AcNUExpBE); else AcNUExpBE = local.AcNUExpBE; }
			changedLocally = this.GetOriginalFieldValue("AcNUExpCE", ref originalValue);
			if (!changedLocally) originalValue = AcNUExpCE;
			if (!Object.Equals(originalValue, local.AcNUExpCE)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNUExpCE, local.AcNUExpCE)) throw new MergePropertyException("LinkedAccountsLine", "AcNUExpCE", AcNUExpCE, local.AcNUExpCE); else AcNUExpCE = local.AcNUExpCE; }
			changedLocally = this.GetOriginalFieldValue("AcNUExpDE", ref originalValue);
			if (!changedLocally) originalValue = AcNUExpDE;
			if (!Object.Equals(originalValue, local.AcNUExpDE)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNUExpDE, local.AcNUExpDE)) throw new MergePropertyException("LinkedAccountsLine", "AcNUExpDE", AcNUExpDE, local.AcNUExpDE); else AcNUExpDE = local.AcNUExpDE; }
			changedLocally = this.GetOriginalFieldValue("AcNUExpEE", ref originalValue);
			if (!changedLocally) originalValue = AcNUExpEE;
			if (!Object.Equals(originalValue, local.AcNUExpEE)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNUExpEE, local.AcNUExpEE)) throw new MergePropertyException("LinkedAccountsLine", "AcNUExpEE", AcNUExpEE, local.AcNUExpEE); else AcNUExpEE = local.AcNUExpEE; }
			changedLocally = this.GetOriginalFieldValue("AcNRQPay", ref originalValue);
			if (!changedLocally) originalValue = AcNRQPay;
			if (!Object.Equals(originalValue, local.AcNRQPay)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNRQPay, local.AcNRQPay)) throw new MergePropertyException("LinkedAccountsLine", "AcNRQPay", AcNRQPay, local.AcNRQPay); else AcNRQPay = local.AcNRQPay; }
			changedLocally = this.GetOriginalFieldValue("AcNRQBank", ref originalValue);
			if (!changedLocally) originalValue = AcNRQBank;
			if (!Object.Equals(originalValue, local.AcNRQBank)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNRQBank, local.AcNRQBank)) throw new MergePropertyException("LinkedAccountsLine", "AcNRQBank", AcNRQBank, local.AcNRQBank); else AcNRQBank = local.AcNRQBank; }
			changedLocally = this.GetOriginalFieldValue("AcNQpipEx", ref originalValue);
			if (!changedLocally) originalValue = AcNQpipEx;
			if (!Object.Equals(originalValue, local.AcNQpipEx)) // It changed on disk
			{ if (changedLocally && !Object.Equals(AcNQpipEx, local.AcNQpipEx)) throw new MergePropertyException("LinkedAccountsLine", "AcNQpipEx", AcNQpipEx, local.AcNQpipEx); else AcNQpipEx = local.AcNQpipEx; }
			// This runs only after every field has merged without conflict, because any
			// MergePropertyException above ends the method first. throwIfMergeRequired is passed
			// on here and is not used by the field checks above.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
		#endregion Protected Methods

		#region Private Methods - Those used internally and NOT by the end user (nor ANY BOA security type of User)
		[System.Diagnostics.DebuggerStepThrough]
		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity NewBasedOnCurrent()
		{
			// The copy is a fresh entity loaded from storage by this entity's key. It reflects the
			// stored row, not this instance's unsaved values.
			LinkedAccountsLine newEntity = new LinkedAccountsLine();
			// If nothing is stored under the key yet, what the base Load leaves in the copy is
			// decided by the base class.
			newEntity.LoadByKey(this.DHO.Key);
			return newEntity;
		}

		/// <summary>
		/// This is a private wrapper that lets NewBasedOnCurrent call the protected base Load on
		/// another instance of this type.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		private void LoadByKey(KeyInfoBase keyInfo) { base.Load(keyInfo); }
		#endregion Private Methods
	}
}
namespace Sage.Simply.Domain.Entities // Statics LinkedAccountsLine
{
	/// <summary>Provides access to all domain behavior for the Sage.Simply.Personalisation.LinkedAccountsLine entity.</summary>
	public partial class LinkedAccountsLine
	{
		/// <summary>
		/// This removes every linked-accounts line for every company and returns the number of rows
		/// deleted. It returns 0 when the table was already empty, and also when a database error
		/// is handled outside a transaction.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public static int DeleteAll()
		{
			// This stays 0 when a handled DatabaseException skips the assignment. A returned 0
			// therefore does not prove the table is empty.
			int rowsAffected = 0;
			try { rowsAffected = LinkedAccountsLineDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation); }
			catch (DatabaseException de) { if (SimplySystem.Instance.TransactionManager.InTransaction) throw; DomainExceptionHandler.HandleException(de); }
			return rowsAffected;
		}
		
		/// <summary>
		/// This counts every row across all companies. It returns 0 on an empty table and on a
		/// handled database error alike.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough]
		public static long CountAll()
		{
			long count = 0;
			try { count = LinkedAccountsLineDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation); }
			catch (DatabaseException de) { if (SimplySystem.Instance.TransactionManager.InTransaction) throw; DomainExceptionHandler.HandleException(de); }
			return count;
		}

		/// <summary>Performs a quick "any" query to verify that at least one row exists in the table.</summary>
		[System.Diagnostics.DebuggerStepThrough]
		public static bool DoesAnyExist()
		{
			// This returns false both when no rows exist and when a database error is handled
			// outside a transaction. Inside a transaction, the error is rethrown instead.
			bool exists = false;
			try { exists = LinkedAccountsLineDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation); }
			catch (DatabaseException de) { if (SimplySystem.Instance.TransactionManager.InTransaction) throw; DomainExceptionHandler.HandleException(de); }
			return exists;
		}
		
		/// <summary>
		/// The handlers are registered against the LinkedAccountsLine type, not an instance. A
		/// subscriber hears about saves of any line and stays registered until it is removed
		/// explicitly.
		/// </summary>
		public static event SavedEventHandler LinkedAccountsLineSaved { add { AddStaticSavedEventHandler(value, typeof(LinkedAccountsLine)); } remove { RemoveStaticSavedEventHandler(value, typeof(LinkedAccountsLine)); } }
		
		/// <summary>
		/// Delete notifications are kept per type in the same way. Every add should be matched by a
		/// remove, so handlers are not kept alive.
		/// </summary>
		public static event DeletedEventHandler LinkedAccountsLineDeleted { add { AddStaticDeletedEventHandler(value, typeof(LinkedAccountsLine)); } remove { RemoveStaticDeletedEventHandler(value, typeof(LinkedAccountsLine)); } }
	}
}
