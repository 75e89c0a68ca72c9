/*
 * Holds one schedule rule as plain settable data: its type, day, start and end times, holiday
 * country, frequency, monthly scalar, and lists of weeks and months. Every value is a property
 * marked for data-contract serialization, and all of them except ID also go through XmlSerializer.
 * The constructor gives each instance a fresh brace-wrapped GUID and empty week and month lists.
 * No member checks or relates the values it stores.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AutoMate.Constructs.v11
{
    [ComVisibleAttribute(true)]
    [Guid("7539FAA4-DAEB-497B-8ACD-8AA1037FD292")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Serializable]
    [System.Runtime.Serialization.DataContract]
    
    public class ExcludeSchedule
    {
        protected string m_ID = string.Empty;
        protected ScheduleType m_Type = ScheduleType.Specific;
        protected string m_Day=string.Empty;
        protected string m_StartTime = string.Empty;
        protected string m_EndTime=string.Empty;
        protected string m_HolidayCountry = string.Empty;
        protected string m_Frequency = string.Empty;
        protected MonthlyScheduleDay m_Scalar = MonthlyScheduleDay.Day;
        /// <summary>
        /// These are untyped lists: nothing here restricts what element type goes into them, and
        /// the setters also accept null.
        /// </summary>
        protected ArrayList m_Weeks;
        protected ArrayList m_Months;
        /// <summary>
        /// ID is left out of XML, and XmlSerializer runs the constructor when reading, so an XML
        /// round trip yields a newly generated ID rather than the saved one.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [XmlIgnore]
        public string ID
        {
            get
            {
                return
                    m_ID;
            }
            set
            {
                m_ID = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public ScheduleType Type
        {
            get
            {
                return
                    m_Type;
            }
            set
            {
                m_Type = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string Day
        {
            get
            {
                return
                    m_Day;
            }
            set
            {
                m_Day = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string StartTime
        {
            get
            {
                return
                    m_StartTime;
            }
            set
            {
                m_StartTime = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string EndTime
        {
            get
            {
                return
                    m_EndTime;
            }
            set
            {
                m_EndTime = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string HolidayCountry
        {
            get
            {
                return
                    m_HolidayCountry;
            }
            set
            {
                m_HolidayCountry = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public string Frequency
        {
            get
            {
                return
                    m_Frequency;
            }
            set
            {
                m_Frequency = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public MonthlyScheduleDay Scalar
        {
            get
            {
                return
                    m_Scalar;
            }
            set
            {
                m_Scalar = value;
            }
        }
        [System.Runtime.Serialization.DataMember]
        public ArrayList Weeks
        {
            get { return m_Weeks; }
            set { m_Weeks = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public ArrayList Months
        {
            get { return m_Months; }
            set { m_Months = value; }
        }
        /// <summary>
        /// DataContractSerializer runs neither this constructor nor the field initializers, so on
        /// that path the ID and both lists come only from the data.
        /// </summary>
        public ExcludeSchedule()
        {
            // Guid.ToString() gives the 36-character hyphenated form, so with the braces the ID is
            // 38 characters, e.g. {0f8fad5b-d9cb-469f-a165-70867728950e}.
            m_ID = "{" + Guid.NewGuid().ToString() + "}";
            m_Weeks = new ArrayList();
            m_Months = new ArrayList();
        }
   }
}
