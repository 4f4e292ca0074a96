using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
namespace Sage.Simply.DataAccess
{		
		/// <summary>
		/// One income setting per company, identified by CompId together with the inherited ID.
		/// Each bool field marks whether that tax applies to the income.
		/// </summary>
		[Serializable]
		public class IncomePrlSettingUSDHO : PayrollSettingBaseDHO
		{
			#region Class Members Declarations

			/// <summary>
			/// Member variable for CompId
			/// </summary>
			private int m_compId;
 			/// <summary>
			/// Member variable for Editable
			/// </summary>
			private bool m_editable;
 			/// <summary>
			/// Member variable for Type
			/// </summary>
			private short m_type;
 			/// <summary>
			/// Member variable for Unit
			/// </summary>
			private string m_unit = string.Empty;
 			/// <summary>
			/// Member variable for SSMed
			/// </summary>
			private bool m_SSMed;
 			/// <summary>
			/// Member variable for FIT
			/// </summary>
			private bool m_FIT;
 			/// <summary>
			/// Member variable for SIT
			/// </summary>
			private bool m_SIT;
 			/// <summary>
			/// Member variable for SUTA
			/// </summary>
			private bool m_SUTA;
 			/// <summary>
			/// Member variable for SDI
			/// </summary>
			private bool m_SDI;
 			#endregion
			#region Constructor

			/// <summary>
			/// Default constructor. 
			/// </summary>
			public IncomePrlSettingUSDHO() 
			{
			}
			
			/// <summary>
			/// Construct class with composite key.
			/// </summary>
			public IncomePrlSettingUSDHO(int compId, int id) : this()
			{
			}

			#endregion
		
			#region Public Properties

			/// <summary>
			/// Property for CompId
			/// </summary>
			public int CompId 
			{
				[System.Diagnostics.DebuggerStepThrough]
				get { return m_compId; }
				[System.Diagnostics.DebuggerStepThrough]
				set { m_compId = value; }
			}
			/// <summary>
			/// Property for Editable
			/// </summary>
			public bool Editable 
			{
				[System.Diagnostics.DebuggerStepThrough]
				get { return m_editable; }
				[System.Diagnostics.DebuggerStepThrough]
				set { m_editable = value; }
			}
			/// <summary>
			/// Property for Type
			/// </summary>
			public short Type 
			{
				[System.Diagnostics.DebuggerStepThrough]
				get { return m_type; }
				[System.Diagnostics.DebuggerStepThrough]
				set { m_type = value; }
			}
			/// <summary>
			/// Property for Unit
			/// </summary>
			public string Unit 
			{
				[System.Diagnostics.DebuggerStepThrough]
				get { return m_unit; }
				[System.Diagnostics.DebuggerStepThrough]
				set { m_unit = value; }
			}
			/// <summary>
			/// Property for SSMed
			/// </summary>
			public bool SSMed 
			{
				[System.Diagnostics.DebuggerStepThrough]
				get { return m_SSMed; }
				[System.Diagnostics.DebuggerStepThrough]
				set { m_SSMed = value; }
			}
			/// <summary>
			/// Property for FIT
			/// </summary>
			public bool FIT 
			{
				[System.Diagnostics.DebuggerStepThrough]
				get { return m_FIT; }
				[System.Diagnostics.DebuggerStepThrough]
				set { m_FIT = value; }
			}
			/// <summary>
			/// Property for SIT
			/// </summary>
			public bool SIT 
			{
				[System.Diagnostics.DebuggerStepThrough]
				get { return m_SIT; }
				[System.Diagnostics.DebuggerStepThrough]
				set { m_SIT = value; }
			}
			/// <summary>
			/// Property for SUTA
			/// </summary>
			public bool SUTA 
			{
				[System.Diagnostics.DebuggerStepThrough]
				get { return m_SUTA; }
				[System.Diagnostics.DebuggerStepThrough]
				set { m_SUTA = value; }
			}
			/// <summary>
			/// Property for SDI
			/// </summary>
			public bool SDI 
			{
				[System.Diagnostics.DebuggerStepThrough]
				get { return m_SDI; }
				[System.Diagnostics.DebuggerStepThrough]
				set { m_SDI = value; }
			}

			#endregion

        #region DHO Row Key

        /// <summary>
        /// Returns Key
        /// </summary>
        public override KeyInfoBase Key
        {
            get
            {
                // A new key is built on each read from CompId and ID, so it follows later changes
                // to either value. Set both before using the key for lookups.
                return new KeyInfo<CompPy7Key>(new CompPy7Key(this.CompId, this.ID));
            }
        }

        #endregion
        #region System.Object implementation
		/// <summary>
		/// implementation of Equals method.
		/// </summary>
		public override bool Equals(object o)
		{
			if (!base.Equals(o))
			{
				return false;
			}
			
			// This cast relies on base.Equals having already rejected null and objects of other
			// types; if it did not, the cast would throw InvalidCastException instead of returning
			// false.
			IncomePrlSettingUSDHO d = (IncomePrlSettingUSDHO) o;
			
			// Every field is compared in turn, and the first difference decides the result. A
			// field added to this class must be added here too, or changes to it will go
			// unnoticed.
			if (! Object.Equals(this.m_compId, d.m_compId)) { return false ; }
   			if (! Object.Equals(this.m_editable, d.m_editable)) { return false ; }
   			if (! Object.Equals(this.m_type, d.m_type)) { return false ; }
   			if (! Object.Equals(this.m_unit, d.m_unit)) { return false ; }
   			if (! Object.Equals(this.m_SSMed, d.m_SSMed)) { return false ; }
   			if (! Object.Equals(this.m_FIT, d.m_FIT)) { return false ; }
   			if (! Object.Equals(this.m_SIT, d.m_SIT)) { return false ; }
   			if (! Object.Equals(this.m_SUTA, d.m_SUTA)) { return false ; }
   			if (! Object.Equals(this.m_SDI, d.m_SDI)) { return false ; }
   			
			return true;
		}

		/// <summary>
		/// derived from System.Object.GetHashCode()
		/// </summary>
		public override int GetHashCode()
		{
			// Hashing with the base alone stays consistent with Equals, because two objects can
			// only be equal here after base.Equals has already matched them.
			return base.GetHashCode();
		}
		#endregion
		#region ICloneable Members
		/// <summary>
		/// Creates a copy of the DHO
		/// </summary>
		/// <returns>an copy of the DHO</returns>
		public override object Clone()
		{
			// All fields declared here are value types or an immutable string, so nothing more
			// needs copying after base.Clone.
			IncomePrlSettingUSDHO dhoClone = (IncomePrlSettingUSDHO) base.Clone();

			return dhoClone;
		}

		/// <summary>
		/// Creates a new <see cref="Revision"/> object.
		/// </summary>
		public override Revision CreateNewRevision()
		{

			// Each new revision of this record carries an audit stamp.
			return new AuditStampRevision();

		}
		
		#endregion
	}
}
