using System;
using System.Diagnostics;
//DHO are all serializable so we can pass them between the webserivce and client apps.
namespace Sage.Simply.DataAccess
{
	/// <summary>
	/// Summary description for <see cref="UserWindowMetricDHO"/>.
	/// </summary>
	[Serializable]
	public class UserWindowMetricDHO : Sage.Simply.DataAccess.SimplyDHO
	{

		#region Fields

		//local vars
		private short m_height;
		private int m_id;
		/// <summary>
		/// Position and size are held as 16-bit values, so each ranges from -32768 to 32767.
		/// </summary>
		private short m_left;
		private bool m_maximized;
		private short m_top;
		private int m_userId;
		private short m_width;
		/// <summary>
		/// Starts as an empty string rather than null, so a new object compares and saves without a
		/// null name.
		/// </summary>
		private string m_wndName = string.Empty; 


		#endregion
		
		#region .Ctor

		/// <summary>
		/// Empty constructor.
		/// </summary>
		public UserWindowMetricDHO () //empty constructor
		{
		}
        
		/// <summary>
		/// Basic constructor    
		/// </summary>
		public UserWindowMetricDHO (int id)
		{
			m_id = id;
		}
		#endregion
		
		#region Public Properties

		/// <summary>
		/// Height
		/// </summary>
		public short Height
		{
			[DebuggerStepThrough]
			get
			{
				return m_height;
			}
			[DebuggerStepThrough]
			set
			{
				m_height = value;
			}
		}

		/// <summary>
		/// ID
		/// </summary>
		public int ID
		{
			[DebuggerStepThrough]
			get
			{
				return m_id;
			}
			[DebuggerStepThrough]
			set
			{
				m_id = value;
			}
		}

		/// <summary>
		/// Left
		/// </summary>
		public short Left
		{
			[DebuggerStepThrough]
			get
			{
				return m_left;
			}
			[DebuggerStepThrough]
			set
			{
				m_left = value;
			}
		}

		/// <summary>
		/// Maximized
		/// </summary>
		public bool Maximized
		{
			[DebuggerStepThrough]
			get
			{
				return m_maximized;
			}
			[DebuggerStepThrough]
			set
			{
				m_maximized = value;
			}
		}

		/// <summary>
		/// Top
		/// </summary>
		public short Top
		{
			[DebuggerStepThrough]
			get
			{
				return m_top;
			}
			[DebuggerStepThrough]
			set
			{
				m_top = value;
			}
		}

		/// <summary>
		/// UserId
		/// </summary>
		public int UserId
		{
			[DebuggerStepThrough]
			get
			{
				return m_userId;
			}
			[DebuggerStepThrough]
			set
			{
				m_userId = value;
			}
		}

		/// <summary>
		/// Width
		/// </summary>
		public short Width
		{
			[DebuggerStepThrough]
			get
			{
				return m_width;
			}
			[DebuggerStepThrough]
			set
			{
				m_width = value;
			}
		}

		/// <summary>
		/// WndName
		/// </summary>
		public string WndName
		{
			[DebuggerStepThrough]
			get
			{
				return m_wndName;
			}
			[DebuggerStepThrough]
			set
			{
				m_wndName = value;
			}
		} 

		/// <summary>
		/// Returns the unique key for this data holding object.
		/// </summary>
		public override Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase Key
		{
			get
			{
				// The key is ID alone; UserId and WndName take no part in it.
				return new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(ID);
			}
		}
			
		#endregion
		
		#region Public Methods

		/// <see cref="Sage.Simply.DataAccess.SimplyDHO.Equals"/>
		public override bool Equals (object o)
		{
			// The base check is expected to reject null and objects of another type before the
			// cast below.
			if (!base.Equals(o))
				return false;

			UserWindowMetricDHO fdho = (UserWindowMetricDHO) o;
		
			if (!object.Equals (m_height, fdho.m_height))
				return false;
			if (!object.Equals (m_id, fdho.m_id))
				return false;
			if (!object.Equals (m_left, fdho.m_left))
				return false;
			if (!object.Equals (m_maximized, fdho.m_maximized))
				return false;
			if (!object.Equals (m_top, fdho.m_top))
				return false;
			if (!object.Equals (m_userId, fdho.m_userId))
				return false;
			if (!object.Equals (m_width, fdho.m_width))
				return false;
			// object.Equals treats two null names as equal and compares non-null names by value.
			if (!object.Equals (m_wndName, fdho.m_wndName))
				return false;
					
			return true;
		}

		/// <see cref="Sage.Simply.DataAccess.SimplyDHO.GetHashCode"/>
		public override int GetHashCode ()
		{
			// The hash comes from the base only, so objects that are equal here also hash alike,
			// as long as the base hash uses nothing outside what the base Equals compares.
			return base.GetHashCode ();
		}

		public override object Clone ()
		{
			// The fields are value types and a string, which cannot be changed in place, so the
			// base clone needs no extra copying here.
			UserWindowMetricDHO o = (UserWindowMetricDHO) base.Clone ();
		
			return o;
		}


		#endregion

	} // class UserWindowMetricDHO
} // namespace Sage.Simply.DataAccess
