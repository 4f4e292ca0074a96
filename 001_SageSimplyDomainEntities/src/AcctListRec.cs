using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities.Collections;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// This implements an ListRec for use with an AcctListRecMgr. It has all properties of the AccountListRec.
	/// </summary>
	public class AcctListRec : AccountListRec
	{
		#region Constructors

		/// <summary>
		/// The default constructor
		/// </summary>
		public AcctListRec()
		{
		}

		/// <summary>
		/// A constructor for an AccountListRec.
		/// </summary>
		public AcctListRec(AcctListRecDHO dho) : base(dho)
		{
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// This property is used internally by this ListRec collection. This property should be avoided
		/// by users of this ListRec.
		/// </summary>
		public AcctListRecDHO MyTransientDHO
		{
			get
			{
				// Returns null if the holder is not an AcctListRecDHO.
				return TransientDHO as AcctListRecDHO;
			}
		}

		#endregion Properties

		#region Framework implementation

		/// <summary>
		/// Framework implementation.
		/// </summary>
		protected override void ZeroDBObject()
		{
			// Replaces the holder with an empty one so cleared records keep no stale values.
			TransientDHO = new AcctListRecDHO();
		}

		#endregion Framework implementation
	}
}
