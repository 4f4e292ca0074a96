using System;
//DHO are all serializable so we can pass them between the webserivce and client apps.
namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Summary description for <see cref="UserRptAccessDHO"/>.
	/// </summary>
	[Serializable]
	public class UserRptAccessDHO : Sage.Simply.DataAccess.RptAccessDHO 
	{

		#region .Ctor

		/// <summary>
		/// Empty constructor.
		/// </summary>
		public UserRptAccessDHO () //empty constructor
		{
		}
        
		/// <summary>
		/// Basic constructor    
		/// </summary>
		public UserRptAccessDHO (int id, int reportId)
		{
		}
		#endregion
		
		#region Public Properties

		/// <summary>
		/// Returns the unique key for this data holding object.
		/// </summary>
		public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase Key
		{
			get
			{
				// A new key is built on each call from ID and ReportId, so it reflects the current
				// values of both.
				return new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo <Sage.Simply.DataAccess.KeyInfoWrapper.UserRptAccessKey> (new Sage.Simply.DataAccess.KeyInfoWrapper.UserRptAccessKey (ID, ReportId));
			}
		}
			
		#endregion
		
		#region Public Methods

		public override object Clone ()
		{
			// The base clone copies the state; this class adds no fields of its own to copy.
			UserRptAccessDHO o = (UserRptAccessDHO) base.Clone ();
		
			return o;
		}


		#endregion

	} // class UserRptAccessDHO
} // namespace Sage.Simply.DataAccess
