using System;

namespace Sage.Simply.DataTypes
{
	public class WebSite
	{
		public const short WEBSITE_LEN_SHP = 100;		// Max URL in SHP Backend
		
		private String m_URL;

		public WebSite()
		{
		}

		public WebSite(String url)
		{
			m_URL = url;
		}

		public String WebSiteURL
		{
			get
			{
				return m_URL;
			}

			set
			{
				m_URL = value;
			}
		}

		/// <summary>
		/// Cuts longer strings to the first 100 characters; shorter ones are returned as they are.
		/// A null site throws on Length.
		/// </summary>
		public static String GetValidWebSiteString(String site)
		{
			// Truncate Website to 100 characters (Max URL in SHP Backend)
			if (site.Length > WEBSITE_LEN_SHP)
			{
				return site.Substring(0, WEBSITE_LEN_SHP);
			}
			else
			{
				return site;
			}
		}
	}
}
