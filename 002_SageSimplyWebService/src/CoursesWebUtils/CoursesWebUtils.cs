/*
 * Provides the course location list and the available course list from XML content that the base
 * class looks up by file name, version id and sub-version. It also saves and loads one user's
 * chosen location as a single int in a per-user file. The list getters and the location preference
 * share nothing except the base class. GetSelectedLocation reads back what SelectLocation wrote
 * because both use the same cache descriptor, built fresh by GetLocationPrefCacheInfo for the
 * given user name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Sage.Simply.WebService.VersionsWebUtils;

namespace Sage.Simply.WebService.CoursesWebUtils
{
    /// <summary>
    /// Reads the course locations and scheduled courses through the content cache, and keeps each
    /// user's chosen location in the user's preference folder. Lists are never null.
    /// </summary>
    public class CoursesWebUtils : SimplyWebUtils
    {
        private const string COURSESFILENAME = "courses.xml";
        private const string LOCATIONSFILENAME = "locations.xml";
        private const string LOCATIONPREFFILENAME = "courselocation.xml";

        public CoursesWebUtils(LanguageType language) : base(language) { }

        public override string Name
        {
            get { return "CoursesWebUtils"; }
        }

        public List<LocationInfo> GetCourseLocations()
        {
            // The as-cast gives null both when no content comes back and when the content is not a
            // List<LocationInfo>. In both cases the method falls through to an empty list below.
            List<LocationInfo> locations = GetGenericXmlContent(LOCATIONSFILENAME, typeof(List<LocationInfo>),
                                                                 WebVersionIds.LOCATIONS, GenericSubVersionId()) as List<LocationInfo>;

            if (locations == null)
            {
                locations = new List<LocationInfo>();
            }

            return locations;
        }

        public List<CourseInfo> GetAvailableCourses()
        {
            // This has the same fallback as GetCourseLocations: missing content, or content of the
            // wrong type, becomes an empty list.
            List<CourseInfo> courses = GetGenericXmlContent(COURSESFILENAME, typeof(List<CourseInfo>),
                                                             WebVersionIds.COURSES, GenericSubVersionId()) as List<CourseInfo>;

            if (courses == null)
            {
                courses = new List<CourseInfo>();
            }

            return courses;
        }

        /// <summary>
        /// The location id this user chose last; 0 when the user has not chosen one.
        /// </summary>
        public int GetSelectedLocation(string userName)
        {
            // The true argument is passed straight to the cache manager. A null result means
            // nothing is stored for this user. The cast to int expects a boxed int, which is what
            // SelectLocation writes.
            object location = CacheManager.DeserializeFromCache(GetLocationPrefCacheInfo(userName), true);

            return location == null ? 0 : (int)location;
        }

        public void SelectLocation(int locationId, string userName)
        {
            // The id is written as given, including 0, and a stored 0 reads back the same as no
            // choice at all.
            CacheManager.SerializeToCache(GetLocationPrefCacheInfo(userName), locationId);
        }

        private WebCacheInfo GetLocationPrefCacheInfo(string userName)
        {
            WebCacheInfo webCacheInfo = new WebCacheInfo();
            // The path is the user's preference folder, the platform separator, then
            // courselocation.xml. Different user names therefore get different files, as far as
            // their preference folders differ.
            webCacheInfo.FileName = GetUserPreferenceFolder(userName) + Path.DirectorySeparatorChar + LOCATIONPREFFILENAME;
            // This describes a local-only entry: there is no URL, the expiry type is Never, and
            // the period is 0.
            webCacheInfo.Url = "";
            webCacheInfo.ExpiryPeriodType = ExpiryPeriodType.Never;
            webCacheInfo.ExpiryPeriod = 0;
            // Type tells the cache to handle the value as an int, which matches the cast in
            // GetSelectedLocation.
            webCacheInfo.Type = typeof(int);

            return webCacheInfo;
        }
    }
}
