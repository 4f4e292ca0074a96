namespace Simply.Domain.LearnSystem.Banner
{
	using System;
    using Simply.Domain.LearnSystem.Common;
    using Sage.Simply.WebService;

	/// <summary>
	/// Banner Model
	/// </summary>
	public class BannerModel : LearnSystemModel
    {
		#region Constructor

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="webUtil"></param>
		public BannerModel(BannerWebUtils webUtil)
		{
			// The model keeps this reference until Purge, which unhooks the three handlers so the
			// web utils no longer hold the model alive.
			m_webUtils = webUtil;
			m_webUtils.BannerAdDownloadCompleted += WebUtils_BannerAdDownloadCompleted;
			m_webUtils.BannerHtmlDownloadCompleted += WebUtils_BannerHtmlDownloadCompleted;
			m_webUtils.BannerAdGifDownloadCompleted += WebUtils_BannerAdGifDownloadCompleted;
		}
		#endregion

		#region Properties

		/// <summary>
		/// HtmlFile
		/// </summary>
		public string HtmlFile
		{
			get { return m_htmlFile; }
			private set { m_htmlFile = value; }
		}
		#endregion

		#region private Methods

		/// <summary>
		/// </summary>
		public override void Purge()
		{
			// Purge unhooks the three handlers, so a download that completes after this no longer
			// updates the model or raises DownloadCompleted.
			base.Purge();

			// Unhook all events
			m_webUtils.BannerAdDownloadCompleted -= WebUtils_BannerAdDownloadCompleted;
			m_webUtils.BannerHtmlDownloadCompleted -= WebUtils_BannerHtmlDownloadCompleted;
			m_webUtils.BannerAdGifDownloadCompleted -= WebUtils_BannerAdGifDownloadCompleted;
		}
		#endregion

		#region private Properties

		/// <summary>
		/// raised when the ads, the html and the ad images have all been downloaded
		/// </summary>
		public event System.EventHandler DownloadCompleted;

		/// <summary>
		/// web utils
		/// </summary>
		private BannerWebUtils WebUtils
		{
			get { return m_webUtils; }
		}

		/// <summary>
		/// boolean to keep track of whether advertisements have been downloaded
		/// </summary>
		private bool IsAdDownloaded
		{
			get { return m_adDownloaded; }
			set { m_adDownloaded = value; }
		}

		/// <summary>
		/// boolean to keep track of hether the html has been downloaded
		/// </summary>
		private bool IsHtmlDownloaded
		{
			get { return m_htmlDownloaded; }
			set { m_htmlDownloaded = value; }
		}

		/// <summary>
		/// boolean to keep track if advertisement images have been downloaded
		/// </summary>
		private bool IsAdGifDownloaded
		{
			get { return m_adGifDownloaded; }
			set { m_adGifDownloaded = value; }
		}
		#endregion

		#region public Methods

		/// <summary>
		/// Download the Banners
		/// </summary>
		public void LoadBanner()
		{
			// reset the booleans
			IsAdDownloaded = false;
			// All three flags must be cleared before any download starts, otherwise a flag left
			// true from an earlier load would let the event fire before this load finishes.
			IsHtmlDownloaded = false;
			IsAdGifDownloaded = false;

			// start downloading asynchronously

			// retrieve the Banner Ads
			WebUtils.DownloadBannerAd();
				 
			// Load Banner Html
			WebUtils.DownloadBannerHtml();

			// Load banner ad images
			WebUtils.DownloadBannerAdGif();
		}
		#endregion

		// downloaded html file
		private string m_htmlFile = string.Empty;
		// Web Utils for banner
		private BannerWebUtils m_webUtils;

		// banner ad is downloaded
		private bool m_adDownloaded;

		// banner html is downloaded
		private bool m_htmlDownloaded;

		// banner ad gigs are downloaded
		private bool m_adGifDownloaded;

		#region  Events related Methods

		/// <summary>
		/// this method is called when the html file is completely downloaded it raises the download completed event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void WebUtils_BannerHtmlDownloadCompleted(object sender, EventArgs e)
		{
			// The three handlers may run in any order, so whichever one finishes last is the one
			// that sees the other two flags set and raises the event once.
			IsHtmlDownloaded = true;
			if (IsAdDownloaded && IsAdGifDownloaded)
			{
				// HtmlFile is copied only once all three parts have arrived, so it keeps its
				// previous value (empty on the first load) until then.
				HtmlFile = WebUtils.HtmlFile;
				if (DownloadCompleted != null)
					DownloadCompleted(this, new EventArgs());
			}
		}

		/// <summary>
		/// this method is called when the banner ads are completely downloaded it raises the download completed event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void WebUtils_BannerAdDownloadCompleted(object sender, EventArgs e)
		{
			IsAdDownloaded = true;
			if (IsHtmlDownloaded && IsAdGifDownloaded)
			{
				HtmlFile = WebUtils.HtmlFile;
				if (DownloadCompleted != null)
					DownloadCompleted(this, new EventArgs());
			}
		}

		/// <summary>
		/// this method is called when the banner add gifs are downloaded, raises the download completed event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void WebUtils_BannerAdGifDownloadCompleted(object sender, EventArgs e)
		{
			IsAdGifDownloaded = true;
			if (IsHtmlDownloaded && IsAdDownloaded)
			{
				HtmlFile = WebUtils.HtmlFile;
				if (DownloadCompleted != null)
					DownloadCompleted(this, new EventArgs());
			}
		}
		#endregion
	}
}
