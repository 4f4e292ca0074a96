/*
 * Decides once, at construction, whether a promotional banner is shown: the version setting must
 * allow it, and then an English banner lookup must find an ad. CreateBannerModel builds a
 * BannerModel for the language given by the learn-system parameters.
 */
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess;
using Simply.Domain.LearnSystem.Banner;
using Sage.Simply.WebService;

namespace Simply.Domain.HomeWindows.Controls
{
    public class PromoAdModel
    {

        /// <summary>
        /// Holds the combined result of the version check and the banner lookup; it stays false
        /// when the version disallows banners.
        /// </summary>
        private bool m_showPromoAd = false;

        public PromoAdModel()
        {
            m_showPromoAd = VersionFactoryDomain.Instance.ShowPromoBanner();
            if (m_showPromoAd)
            {
                //Checked once here so that finding whether the ad exists is only done once
                PromoBannerWebUtils webUtil = new PromoBannerWebUtils(LanguageType.English);
                m_showPromoAd = webUtil.HasBannerAd();
            }
        }

        public bool ShowPromoAd { get { return m_showPromoAd; } }

        /// <summary>
        /// A new PromoBannerWebUtils is created on each call, using the configured language rather
        /// than the English one used for the check.
        /// </summary>
        public BannerModel CreateBannerModel()
        {
            Simply.Domain.LearnSystem.Common.LearnWebUtilParameters parameters = VersionFactoryDomain.Instance.CreateLearnWebUtilParameters();
            LanguageType languageType = parameters.LanguageType;
            PromoBannerWebUtils webUtil = new PromoBannerWebUtils(languageType);
            return new BannerModel(webUtil);

        }

    }
}
