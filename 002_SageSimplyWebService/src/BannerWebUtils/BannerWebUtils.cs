using System;
using System.IO;
using Sage.Simply.WebService.VersionsWebUtils;
using Sage.Simply.WebService.WebDownloaders;

namespace Sage.Simply.WebService
{
    /// <summary>
    /// Downloads the three parts of the learning-centre banner (the ad list, the banner page and
    /// the ad image) into the content cache, each on its own; an event reports each finished part.
    /// </summary>
    public class BannerWebUtils : SimplyWebUtils
    {
        public event EventHandler BannerAdDownloadCompleted;
        public event EventHandler BannerHtmlDownloadCompleted;
        public event EventHandler BannerAdGifDownloadCompleted;

        public BannerWebUtils(LanguageType language, SimplySKUs sku) : base(language, sku) { }

        public override string Name
        {
            get { return "BannerWebUtils"; }
        }

        protected virtual string AdFileName { get { return "bannerad.xml"; } }
        protected virtual string HtmlFileName { get { return "banner.htm"; } }
        protected virtual string AdGifFileName { get { return "bannerad.gif"; } }
        protected virtual int AdVersionId { get { return WebVersionIds.BANNERAD; } }
        protected virtual int HtmlVersionId { get { return WebVersionIds.BANNERHTML; } }
        protected virtual int AdGifVersionId { get { return WebVersionIds.BANNERADGIF; } }

        /// <summary>
        /// The banner page to show: the cached copy, or the installed default when nothing has
        /// been cached.
        /// </summary>
        public string HtmlFile
        {
            get
            {
                string cachedFile = GetSharedDataPath() + Path.DirectorySeparatorChar + HtmlFileName;

                if (File.Exists(cachedFile))
                {
                    return cachedFile;
                }

                return GetApplicationDataPath() + Path.DirectorySeparatorChar + HtmlFileName;
            }
        }

        public bool DownloadBannerAd()
        {
            return Download(AdFileName, AdVersionId, delegate { OnCompleted(BannerAdDownloadCompleted); });
        }

        public bool DownloadBannerHtml()
        {
            return Download(HtmlFileName, HtmlVersionId, delegate { OnCompleted(BannerHtmlDownloadCompleted); });
        }

        public bool DownloadBannerAdGif()
        {
            return Download(AdGifFileName, AdGifVersionId, delegate { OnCompleted(BannerAdGifDownloadCompleted); });
        }

        /// <summary>
        /// False when neither the cache, the web service nor the installed defaults have the file;
        /// its completed event is then not raised.
        /// </summary>
        private bool Download(string fileName, int versionId, EventHandler completed)
        {
            int subVersionId = GenericSubVersionId();
            AsyncWebDownloader downloader = new AsyncWebDownloader();

            downloader.DownloadComplete += delegate(object sender, EventArgs e)
            {
                FinishDownloadWebContent(downloader, versionId, subVersionId);
                completed(this, e);
            };

            return BeginDownloadWebContent(fileName, versionId, subVersionId, downloader);
        }

        private void OnCompleted(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, new EventArgs());
            }
        }
    }
}
