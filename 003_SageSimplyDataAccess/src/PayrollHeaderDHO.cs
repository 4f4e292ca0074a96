/*
 * Extends the cheque header with a key built from ChequeID alone, a clone typed as
 * PayrollHeaderDHO, and a fresh audit stamp revision on each call.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
	[Serializable()]
	public class PayrollHeaderDHO : ChequeHeaderDHO
	{
		#region fields
		#endregion fields

		#region locals
		#endregion locals

		#region constructors
		public PayrollHeaderDHO() {}

		/// <summary>
		/// Sets only ChequeID, so every other inherited member keeps its default.
		/// </summary>
		public PayrollHeaderDHO(int chqId)
		{
			ChequeID = chqId;
		}
		#endregion constructors

		#region public properties
		public override KeyInfoBase Key
		{
			get
			{
				// A new key object is built on each read, so it always matches the current
				// ChequeID.
				return new KeyInfo<int>(this.ChequeID);
			}
		}
		#endregion public properties

		#region public methods
		public override object Clone()
		{
			PayrollHeaderDHO clone = (PayrollHeaderDHO)base.Clone();
			return clone;
		}

		/// <summary>
		/// Creates a new audit stamp revision for the object.
		/// </summary>
		/// <returns>The new revision</returns>
		public override Revision CreateNewRevision()
		{
			AuditStampRevision revision = new AuditStampRevision();

			return revision;
		}
		#endregion public methods
	}
}
