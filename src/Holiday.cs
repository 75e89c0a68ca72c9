/*
 * Groups named holidays under a category that also records a file name, with each holiday holding
 * a name, a date and a calendar type.
 */
using System;
using System.Collections.Generic;

namespace AutoMate.Constructs.v11
{
    public class HolidayCategory
    {
        private string m_Name;
        private List<Holiday> m_Holidays;
        /// <summary>
        /// Only stored here; no code in this class reads or writes the file.
        /// </summary>
        private string m_Filename;

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public List<Holiday> Holidays
        {
            get { return m_Holidays; }
            set { m_Holidays = value; }
        }

        public string Filename
        {
            get { return m_Filename; }
            set { m_Filename = value; }
        }
        
        /// <summary>
        /// The list starts empty, so Add works at once; it becomes null only if a caller assigns
        /// null through the setter.
        /// </summary>
        public HolidayCategory() {
            m_Holidays = new List<Holiday>();
        }
    }

    public class Holiday {

        private string m_Name;
		/// <summary>
		/// A full DateTime, so any time part set by a caller is kept along with the date.
		/// </summary>
		private DateTime m_Date;
        private CalendarType m_Calendar;

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public DateTime Date
        {
            get { return m_Date;}
            set { m_Date = value;}
        }

        /// <summary>
        /// The enum's zero member applies until a caller assigns one.
        /// </summary>
        public CalendarType Calendar
        {
            get { return m_Calendar; }
            set { m_Calendar = value; }
        }

        public Holiday() {
        }
    }
}
