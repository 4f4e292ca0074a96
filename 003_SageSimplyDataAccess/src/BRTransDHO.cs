/*
 * Holds one row's worth of values as a serializable data object derived from SimplyDHO: numeric
 * ids and flags, debit and credit amounts, an exchange rate, source texts and an optional journal
 * date. Each value sits in a private field behind a plain get/set property. The record's key is
 * built from ID alone, whereas Equals compares every field after the base check. Cloning and
 * revision creation lean on the base class, and each new revision is an AuditStampRevision.
 */
namespace Sage.Simply.DataAccess
{
	using System;

	using Sage;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.Simply.DataTypes;
	
	[Serializable]
	public class BRTransDHO: Sage.Simply.DataAccess.SimplyDHO
	{

		#region Private Member Variables
		private int m_acctId;
		private int m_acIntrnal;
		/// <summary>
		/// String fields start as String.Empty rather than null, so a fresh object compares its
		/// texts as empty strings in Equals.
		/// </summary>
		private string m_addSource = String.Empty;
		private double m_amtHome;
		private int m_bRSumId;
		private short m_byModule;
		private string m_comment = String.Empty;
		private double m_cr;
		private int m_currncyId;
		private int m_depSlipId;
		private double m_dr;
		private double m_exchRate;
		private int m_id;
		/// <summary>
		/// Nullable, so a new object has no journal date until one is assigned; two objects both
		/// left null count as equal.
		/// </summary>
		private DateTime? m_jourDate;
		private int m_jourId;
		private bool m_onFly;
		private int m_postId;
		private short m_sessStat;
		private string m_source = String.Empty;
		private short m_status;
		private short m_tranType;
		private bool m_userSaved;
		#endregion 
	
        /// <summary>
        /// Leaves every numeric field at zero, every flag false, every string empty and JourDate
        /// null.
        /// </summary>
        public BRTransDHO()
        {
        }
		/// <summary>
		/// The id argument is stored as ID.
		/// </summary>
		public BRTransDHO( int id) : base()
		{
			// Only the id is set here; all other fields keep the same defaults as the
			// parameterless constructor.
			m_id = id;
		}

		#region Properties
        public int AcctId
        {
			get { return m_acctId; }
			set { m_acctId = value; }
		}
        public int AcIntrnal
        {
			get { return m_acIntrnal; }
			set { m_acIntrnal = value; }
		}
        public string AddSource
        {
			get { return m_addSource; }
			set { m_addSource = value; }
		}
        public double AmtHome
        {
			get { return m_amtHome; }
			set { m_amtHome = value; }
		}
        public int BRSumId
        {
			get { return m_bRSumId; }
			set { m_bRSumId = value; }
		}
        public short ByModule
        {
			get { return m_byModule; }
			set { m_byModule = value; }
		}
        public string Comment
        {
			get { return m_comment; }
			set { m_comment = value; }
		}
        public double Cr
        {
			get { return m_cr; }
			set { m_cr = value; }
		}
        public int CurrncyId
        {
			get { return m_currncyId; }
			set { m_currncyId = value; }
		}
        public int DepSlipId
        {
			get { return m_depSlipId; }
			set { m_depSlipId = value; }
		}
        public double Dr
        {
			get { return m_dr; }
			set { m_dr = value; }
		}
        public double ExchRate
        {
			get { return m_exchRate; }
			set { m_exchRate = value; }
		}
        public int ID
        {
			get { return m_id; }
			set { m_id = value; }
		}
        public DateTime? JourDate
        {
			get { return m_jourDate; }
			set { m_jourDate = value; }
		}
        public int JourId
        {
			get { return m_jourId; }
			set { m_jourId = value; }
		}
        public bool OnFly
        {
			get { return m_onFly; }
			set { m_onFly = value; }
		}
        public int PostId
        {
			get { return m_postId; }
			set { m_postId = value; }
		}
        public short SessStat
        {
			get { return m_sessStat; }
			set { m_sessStat = value; }
		}
        public string Source
        {
			get { return m_source; }
			set { m_source = value; }
		}
        public short Status
        {
			get { return m_status; }
			set { m_status = value; }
		}
        public short TranType
        {
			get { return m_tranType; }
			set { m_tranType = value; }
		}
        public bool UserSaved
        {
			get { return m_userSaved; }
			set { m_userSaved = value; }
		}
		public override KeyInfoBase Key 
		{
			// A new key object is built from the current ID on every read, so changing ID changes
			// the key the object reports.
			get { return new KeyInfo< int >( ID ); }
		}
		#endregion
	
        #region Members from Object
        public override bool Equals( object o ) 
        {
            // The base comparison runs first; the field checks below are reached only when it
            // reports a match.
            if( !base.Equals( o ) )
            {
                return false;
            }

			// Direct cast, so it relies on the base check having admitted only a BRTransDHO.
			BRTransDHO cmpObj = (BRTransDHO) o;

			// Fields are compared one by one and the && chain stops at the first mismatch. For
			// example, two objects differing only in Comment, "a" against "b", return false.
			// Because Object.Equals defers to Double.Equals, two NaN amounts are treated as equal.
			if ( ! ( Object.Equals( m_acctId, cmpObj.m_acctId ) &&
			   Object.Equals( m_acIntrnal, cmpObj.m_acIntrnal ) &&
			   Object.Equals( m_addSource, cmpObj.m_addSource ) &&
			   Object.Equals( m_amtHome, cmpObj.m_amtHome ) &&
			   Object.Equals( m_bRSumId, cmpObj.m_bRSumId ) &&
			   Object.Equals( m_byModule, cmpObj.m_byModule ) &&
			   Object.Equals( m_comment, cmpObj.m_comment ) &&
			   Object.Equals( m_cr, cmpObj.m_cr ) &&
			   Object.Equals( m_currncyId, cmpObj.m_currncyId ) &&
			   Object.Equals( m_depSlipId, cmpObj.m_depSlipId ) &&
			   Object.Equals( m_dr, cmpObj.m_dr ) &&
			   Object.Equals( m_exchRate, cmpObj.m_exchRate ) &&
			   Object.Equals( m_id, cmpObj.m_id ) &&
			   Object.Equals( m_jourDate, cmpObj.m_jourDate ) &&
			   Object.Equals( m_jourId, cmpObj.m_jourId ) &&
			   Object.Equals( m_onFly, cmpObj.m_onFly ) &&
			   Object.Equals( m_postId, cmpObj.m_postId ) &&
			   Object.Equals( m_sessStat, cmpObj.m_sessStat ) &&
			   Object.Equals( m_source, cmpObj.m_source ) &&
			   Object.Equals( m_status, cmpObj.m_status ) &&
			   Object.Equals( m_tranType, cmpObj.m_tranType ) &&
			   Object.Equals( m_userSaved, cmpObj.m_userSaved ) ) )
            {
                return false;
            }
            return true;
        }
        
        public override int GetHashCode() 
        {
            // The hash comes only from the base class and ignores the fields declared here.
            return base.GetHashCode();
        }

		public override Object Clone()
		{
            // Adds no copying of its own; the object base.Clone produces is returned, cast to this
            // type.
            BRTransDHO myClone = (BRTransDHO) base.Clone();
			return myClone;
		}
        #endregion
        
        #region Members from IRevisable
        public override Revision CreateNewRevision()
        {
            // Each call returns a fresh AuditStampRevision instance.
            return new AuditStampRevision();
        }
		#endregion
	}
}
