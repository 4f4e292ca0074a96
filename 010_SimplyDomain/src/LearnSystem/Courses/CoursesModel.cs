/*
 * Fetches course locations and scheduled courses from a CoursesWebUtils, picks the location to
 * show, and keeps CourseList as a filtered subset. LoadLocations fills LocationList and
 * AvailableCourses, raises LocationsLoaded, and resolves a valid location id, trying the stored
 * one, then a company-city match, then the first location, then 0. The SelectedLocation setter
 * saves the choice through the web utility and calls FilterCoursesByLocations, which raises
 * CoursesLoaded. AvailableCourses is filled only by LoadLocations, so it must run before any
 * filtering.
 */
using System; using System.Collections.Generic; using System.Text;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.WebService;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.WebService.CoursesWebUtils;
using Simply.Domain.LearnSystem.Common;

namespace Simply.Domain.LearnSystem.Courses
{
    public class CoursesModel : LearnSystemModel
    {
        /// <summary>
        /// The window passed to IsDateInRange runs from today's date to the date this many months
        /// ahead, e.g. 15 Jan to 15 Apr.
        /// </summary>
        private const int MONTHSTOSHOW = 3;

        private CoursesWebUtils m_webMethod;
        private List<CourseInfo> m_coursesList; //All courses available
        private List<LocationInfo> m_locationList;
        private int m_selectedLocation;
        /// <summary>
        /// FilterCoursesByLocations reads this list but never changes it, so CourseList can be
        /// rebuilt from it on every filter pass.
        /// </summary>
        private List<CourseInfo> m_availableCourses;//Courses returned by Web service containing only 3 months
        
        public event EventHandler LocationsLoaded;
        public event EventHandler CoursesLoaded;

        public CoursesModel(CoursesWebUtils webMethods)
        {
            m_webMethod = webMethods;
        }

        public List<LocationInfo> LocationList
        {
            get { return m_locationList; }
            protected set { m_locationList = value; }
        }

        public List<CourseInfo> CourseList
        {
            get { return m_coursesList; }
            protected set { m_coursesList = value; }
        }

        public int SelectedLocation
        {
            get
            {
                return m_selectedLocation;
            }
            set
            {
                // Acts only on a changed id. It saves the choice for UserName via SelectLocation
                // and refilters, and PostPropertySet sits in finally so the notification still
                // goes out if the web call or the filter throws.
                if (m_selectedLocation != value)
                {
                    PrePropertySet("SelectedLocation", SelectedLocation, value);
                    try
                    {
                        m_selectedLocation = value;
                        WebMethods.SelectLocation(value, UserName);
                        FilterCoursesByLocations();
                    }
                    finally
                    {
                        PostPropertySet("SelectedLocation", value);
                    }
                }
            }
        }

        protected CoursesWebUtils WebMethods
        {
            get { return m_webMethod; }
        }

        protected List<CourseInfo> AvailableCourses
        {
            get { return m_availableCourses; }
            set { m_availableCourses = value; }
        }

        /// <summary>
        /// The flag is stored first because IsCourseForLanguage reads ShowAllLanguages during
        /// filtering. LocationsLoaded fires before the selection is resolved, so handlers see the
        /// new LocationList while SelectedLocation still holds the previous id.
        /// </summary>
        public void LoadLocations(bool showAllLanguages)
        {
            ShowAllLanguages = showAllLanguages;
            LocationList = WebMethods.GetCourseLocations();
            AvailableCourses = WebMethods.GetAvailableCourses();
            int selectedLoc = WebMethods.GetSelectedLocation(UserName);
            if (LocationsLoaded != null)
            {
                LocationsLoaded.Invoke(this, new EventArgs());
            }

            if (IsValidLocation(selectedLoc) == false)
            {
                selectedLoc = GetDefaultLocation();
            }
            // If the resolved id equals the current one, the setter skips the filter, so the
            // filter is run here directly.
            if (SelectedLocation == selectedLoc)
            {
                FilterCoursesByLocations();
            }
            // For a different id, the setter both saves the id and filters. For the same id the
            // setter does nothing, so the selection is not sent back to the service.
            SelectedLocation = selectedLoc;
        }
        
        public void SelectCourse(CourseInfo course)
        {
            FileManager.OpenFile(BuildCourseURL(course), false);
        }

        /// <summary>
        /// Adds one line per location, pairing each City with its LocationId in LocationList order.
        /// LocationList must already be loaded.
        /// </summary>
        public virtual ListItemCollection CreateLocationsCollection()
        {
            ListItemCollection locationCollection = new ListItemCollection();
            foreach (LocationInfo info in LocationList)
            {
                locationCollection.AddOneDataLine(info.City, info.LocationId);
            }
            return locationCollection;
        }

        private bool IsValidLocation(int location)
        {
            // A null or empty list rejects every id, so a stored selection is only accepted
            // against loaded locations.
            if (LocationList == null || LocationList.Count == 0)
            {
                return false;
            }

            foreach (LocationInfo loc in LocationList)
            {
                if (loc.LocationId == location)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A location is matched to the company city ignoring case and surrounding spaces, e.g. a
        /// company city " Toronto " matches "toronto". With no match the first location wins, and
        /// an empty or null list gives 0.
        /// </summary>
        private int GetDefaultLocation()
        {
            if (LocationList == null)
            {
                return 0;
            }
 
            string companyCity = Sage.Simply.Domain.Entities.Company.Instance.City;
            companyCity = companyCity.Trim().ToLower();

            foreach (LocationInfo loc in LocationList)
            {
                if (loc.City.Trim().ToLower() == companyCity)
                {
                    return loc.LocationId;
                }
            }

            if (LocationList.Count > 0)
            {
                return LocationList[0].LocationId;
            }

            return 0;
        }

        /// <summary>
        /// The COURSES_URL language string is a format pattern: {0} receives the course LId and {1}
        /// its ScheduleId.
        /// </summary>
        private string BuildCourseURL(CourseInfo courseInfo)
        {
            String url = SimplyLanguage.Instance.GetString("NET_LearnSystem", "COURSES_URL");
            return String.Format(url, courseInfo.LId, courseInfo.ScheduleId);
        }

        private bool IsCourseForLanguage(Sage.Simply.WebService.CoursesWebUtils.CourseInfo courseInfo)
        {
            // A course passes when all languages are shown or it is tagged LanguageType.All.
            // Otherwise its language must equal the web utility's Language.
            if (ShowAllLanguages == true ||
                courseInfo.Language == LanguageType.All)
            {
                return true;
            }

            return courseInfo.Language == WebMethods.Language;
        }

        private void FilterCoursesByLocations()
        {
            // The list is replaced, not cleared, so a reference taken from an earlier CourseList
            // keeps its old contents.
            CourseList = new List<CourseInfo>();
            
            // A course is kept only if it passes the language check, belongs to SelectedLocation
            // and starts inside the MONTHSTOSHOW window.
            foreach (CourseInfo course in AvailableCourses)
            {
                if ((IsCourseForLanguage(course) == true))
                {
                    if (course.Location == SelectedLocation)
                    {
                        if (SimplyBaseDate.IsDateInRange(course.StartDate, DateTime.Now.Date, DateTime.Now.AddMonths(MONTHSTOSHOW).Date) == true)
                        {
                            CourseList.Add(course);
                        }
                    }
                }
            }

            // Fires even when no course passes, so listeners also see an emptied list.
            if (CoursesLoaded != null)
            {
                CoursesLoaded.Invoke(this, new EventArgs());
            }
        }
    }
}
