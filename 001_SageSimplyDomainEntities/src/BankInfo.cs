using System;
using Sage.Simply.DataAccess;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// This holds the infomation from the bank.
	/// The BankList will have an array containing one of this classes for each
	/// the bank supported and lookup will retrieve the bank's information.
	/// </summary>
	public class BankInfo
	{
		/// <summary>
		/// All values are set once in the constructor, and the class offers no setters.
		/// </summary>
		private short m_bankID;
		private String m_bitmapFileName;
		private String m_homeURL;
		private String m_onlineBankingURL;
		private String m_transitNumber;

		/// <summary>
		/// Constructor for bank information
		/// </summary>
		/// <param name="id">bank id to match in OFX messages</param>
		/// <param name="bitmap">bitmap filename for special banks</param>
		/// <param name="home">string id of the home URL for bank</param>
		/// <param name="online">string id of the URL for online access to bank</param>
		/// <param name="transit">string id of the transit number of bank</param>
		public BankInfo(short id,String bitmap, String home, String online, String transit)
		{
			m_bankID = id;
			m_bitmapFileName = bitmap;
			// The three URL and transit arguments are string ids. They are looked up in the "ofx"
			// table in the current language when the object is built.
			m_homeURL = SimplyLanguage.Instance.GetString("ofx", home);
			m_onlineBankingURL = SimplyLanguage.Instance.GetString("ofx", online);
			m_transitNumber = SimplyLanguage.Instance.GetString("ofx", transit);
		}

		/// <summary>
		/// gets the bank id to match for OFX messages
		/// </summary>
		public short BankID
		{
			get
			{
				return m_bankID;
			}
		}

		/// <summary>
		/// gets the bitmap to display for this bank
		/// </summary>
		public String BitmapFile
		{
			get
			{
				return m_bitmapFileName;
			}
		}

		/// <summary>
		/// gets the home URL for the bank
		/// </summary>
		public String HomeURL
		{
			get
			{
				return m_homeURL;
			}
		}

		/// <summary>
		/// gets the URL of the bank's online access
		/// </summary>
		public String OnlineBankingURL
		{
			get
			{
				return m_onlineBankingURL;
			}
		}

		/// <summary>
		/// gets the partial transit number of the bank to match in OFX repsonse
		/// </summary>
		public String TransitNumber
		{
			get
			{
				return m_transitNumber;
			}
		}

	}
}
