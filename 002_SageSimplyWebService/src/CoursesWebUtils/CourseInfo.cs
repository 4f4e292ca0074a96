using System;

namespace Sage.Simply.WebService.CoursesWebUtils
{
    /// <summary>
    /// One scheduled course: the course (LId), its schedule, where and when it runs and the
    /// language it is given in.
    /// </summary>
    public class CourseInfo
    {
        private int m_lId;
        private int m_scheduleId;
        private int m_location;
        private DateTime m_startDate;
        private LanguageType m_language = LanguageType.Unspecified;

        public int LId
        {
            get { return m_lId; }
            set { m_lId = value; }
        }

        public int ScheduleId
        {
            get { return m_scheduleId; }
            set { m_scheduleId = value; }
        }

        /// <summary>
        /// The LocationId of the location the course runs at.
        /// </summary>
        public int Location
        {
            get { return m_location; }
            set { m_location = value; }
        }

        public DateTime StartDate
        {
            get { return m_startDate; }
            set { m_startDate = value; }
        }

        public LanguageType Language
        {
            get { return m_language; }
            set { m_language = value; }
        }
    }

    /// <summary>
    /// A city where courses are given.
    /// </summary>
    public class LocationInfo
    {
        private int m_locationId;
        private string m_city = string.Empty;

        public int LocationId
        {
            get { return m_locationId; }
            set { m_locationId = value; }
        }

        public string City
        {
            get { return m_city; }
            set { m_city = value; }
        }
    }
}
