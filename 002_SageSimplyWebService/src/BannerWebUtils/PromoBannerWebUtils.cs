using System;
using System.IO;
using Sage.Simply.WebService.VersionsWebUtils;

namespace Sage.Simply.WebService
{
    /// <summary>
    /// The promotional banner of the home window: the same three parts as the learning-centre
    /// banner, under their own files and version ids.
    /// </summary>
    public class PromoBannerWebUtils : BannerWebUtils
    {
        public PromoBannerWebUtils(LanguageType language) : base(language, SimplySKUs.Unspecified) { }

        public override string Name
        {
            get { return "PromoBannerWebUtils"; }
        }

        protected override string AdFileName { get { return "promoad.xml"; } }
        protected override string HtmlFileName { get { return "promo.htm"; } }
        protected override string AdGifFileName { get { return "promoad.gif"; } }
        protected override int AdVersionId { get { return WebVersionIds.PROMOAD; } }
        protected override int HtmlVersionId { get { return WebVersionIds.PROMOHTML; } }
        protected override int AdGifVersionId { get { return WebVersionIds.PROMOADGIF; } }

        /// <summary>
        /// True when a promotional ad is at hand: cached, installed, or published by the web
        /// service for this language.
        /// </summary>
        public bool HasBannerAd()
        {
            return File.Exists(GetSharedDataPath() + Path.DirectorySeparatorChar + AdFileName) ||
                   File.Exists(GetApplicationDataPath() + Path.DirectorySeparatorChar + AdFileName) ||
                   WebVersionsManager.Instance.IsUpdateAvailable(AdVersionId, GenericSubVersionId());
        }
    }
}
