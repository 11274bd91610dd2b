/*
 * Carries compliance figures for a therapy device as an interaction record with ISerializable
 * support: therapy and blower hours, session counts, a checksum, a humidifier setting, a start
 * date and 7- and 30-day figures. Writing adds the base entries, a version pair of 2.0 under its
 * own tags, and all ten values. Reading dispatches first on schemaVersionMajor. Majors 1 to 3 load
 * the first six values and zero the other four. Major 4 reads the nested version and loads six
 * values (nested 1) or all ten (nested 2). Equals compares the ten values and none of the base
 * members.
 */
using System;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace EncorePro.DAL.Interface.DataContainers.Interaction
{
    [Serializable()]
    public class PhoneInComplianceDT: InteractionBaseDT, ISerializable, IEquatable<PhoneInComplianceDT>
    {
        #region Fields
        /// <summary>
        /// The current nested version. It makes LoadVersion4Data choose LoadVersion2Data, which is
        /// the only path that reads the four newer fields.
        /// </summary>
        private const int PHINCOMP_SCHEMA_VERSION_MAJOR = 2;
        private const int PHINCOMP_SCHEMA_VERSION_MINOR = 0;
        private const string SCHEMA_VERSION_MAJOR_TAG = "schemaVersionMajor";
        private const string SCHEMA_VERSION_MINOR_TAG = "schemaVersionMinor";
        private const string PHINCOMP_SCHEMA_VERSION_MAJOR_TAG = "phInCompSchemaVersionMajor";
        private const string PHINCOMP_SCHEMA_VERSION_MINOR_TAG = "phInCompSchemaVersionMinor";
        private const string TOTAL_THERAPY_HOURS_TAG = "totalTherapyHours";
        private const string TOTAL_SESSIONS_4HOURS_TAG = "totalSessions4Hours";
        private const string TOTAL_BLOWER_HOURS_TAG = "totalBlowerHours";
        private const string CHECKSUM_TAG = "checksum";
        private const string HUMIDIFIER_SETTINGS_TAG = "humidifierSettings";
        private const string THERAPY_START_DATE_TAG = "therapyStartDate";
        private const string THERAPY_HOURS_7DAY_AVERAGE_TAG = "therapyHours7DayAverage";
        private const string THERAPY_HOURS_30DAY_AVERAGE_TAG = "therapyHours30DayAverage";
        private const string SESSIONS_MORE_THAN_4_HOURS_IN_7DAYS_TAG = "sessionsMoreThan4HoursIn7Days";
        private const string SESSIONS_MORE_THAN_4_HOURS_IN_30DAYS_TAG = "sessionsMoreThan4HoursIn30Days";
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public PhoneInComplianceDT()
        {}

        /// <summary>
        ///  total compliance minutes; read from the PTD.
        /// </summary>
        public double TotalTherapyHours
        {
            get;
            set;
        }

        /// <summary>
        /// The time,in hours, spent on therapy of the device.
        /// </summary>
        public int TotalSessions4Hours
        {
            set;
            get;
        }

        /// <summary>
        /// Current leakage/blower hours, i.e. time spent with the blower running; read from the PTD.
        /// </summary>
        public double TotalBlowerHours
        {
            get;
            set;
        }

        /// <summary>
        /// Stored, read and compared as a plain integer; nothing in this class computes or verifies
        /// it.
        /// </summary>
        public int Checksum
        {
            get;
            set;
        }

        /// <summary>
        /// Was the humidifier part of the mask/circuit at the time of the flow event
        /// </summary>
        public int HumidifierSettings
        {
            get;
            set;
        }

        /// <summary>
        /// The date where the session was found to be over four hours for the first time.
        /// </summary>
        public DateTime TherapyStartDate
        {
            get;
            set;
        }

        /// <summary>
        /// The average therapy hours within 7 days
        /// </summary>
        public double TherapyHours7DayAverage
        {
            get;
            set;
        }

        /// <summary>
        /// The average therapy hours within 30 days
        /// </summary>
        public double TherapyHours30DayAverage
        {
            get;
            set;
        }

        /// <summary>
        /// The total of session over 4 hours within 7 days
        /// </summary>
        public int SessionsMoreThan4HoursIn7Days
        {
            get;
            set;
        }

        /// <summary>
        /// The total of session over 4 hours within 30 days
        /// </summary>
        public int SessionsMoreThan4HoursIn30Days
        {
            get;
            set;
        }

        #region ISerializable Members

        /// <summary>
        /// Outer majors 1 to 3 take the six-value path and 4 takes the nested path. Anything else
        /// throws, for example "Invalid Base Interaction Schema Version, 5.0".
        /// </summary>
        public PhoneInComplianceDT(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            int versionIdMajor = info.GetInt32(SCHEMA_VERSION_MAJOR_TAG);
            int versionIdMinor = info.GetInt32(SCHEMA_VERSION_MINOR_TAG);
            switch (versionIdMajor)
            {
                case 1:
                case 2:
                case 3:
                     LoadVersion1Data(info);
                    break;
                case 4:
                    LoadVersion4Data(info);
                    break;
                default:
                    throw new Exception("Invalid Base Interaction Schema Version, " + versionIdMajor.ToString() + "." + versionIdMinor.ToString());
            }

        }

        /// <summary>
        /// An explicit interface implementation, so the formatter reaches it through ISerializable.
        /// base.GetObjectData adds the base entries first, and AddValue throws if any tag below
        /// repeats one of the base's names.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // The nested version 2.0 written here is what lets the major-4 read path pick the
            // ten-value loader for this data.
            info.AddValue(PHINCOMP_SCHEMA_VERSION_MAJOR_TAG, PHINCOMP_SCHEMA_VERSION_MAJOR);
            info.AddValue(PHINCOMP_SCHEMA_VERSION_MINOR_TAG, PHINCOMP_SCHEMA_VERSION_MINOR);
            info.AddValue(TOTAL_THERAPY_HOURS_TAG, TotalTherapyHours);
            info.AddValue(TOTAL_SESSIONS_4HOURS_TAG, TotalSessions4Hours);
            info.AddValue(TOTAL_BLOWER_HOURS_TAG, TotalBlowerHours);
            info.AddValue(CHECKSUM_TAG, Checksum);
            info.AddValue(HUMIDIFIER_SETTINGS_TAG, HumidifierSettings);
            info.AddValue(THERAPY_START_DATE_TAG, TherapyStartDate);
            info.AddValue(THERAPY_HOURS_7DAY_AVERAGE_TAG, TherapyHours7DayAverage);
            info.AddValue(THERAPY_HOURS_30DAY_AVERAGE_TAG, TherapyHours30DayAverage);
            info.AddValue(SESSIONS_MORE_THAN_4_HOURS_IN_7DAYS_TAG, SessionsMoreThan4HoursIn7Days);
            info.AddValue(SESSIONS_MORE_THAN_4_HOURS_IN_30DAYS_TAG, SessionsMoreThan4HoursIn30Days);
 
        }

        #endregion


        /// <summary>
        /// The older layout: six values are read and the four newer ones are set to zero instead of
        /// read, so data without those keys still loads. After this load, a zero average cannot be
        /// told apart from a real zero.
        /// </summary>
        private void LoadVersion1Data(SerializationInfo info)
        {
            TotalTherapyHours = info.GetDouble(TOTAL_THERAPY_HOURS_TAG);
            TotalSessions4Hours = info.GetInt32(TOTAL_SESSIONS_4HOURS_TAG);
            TotalBlowerHours = info.GetDouble(TOTAL_BLOWER_HOURS_TAG);
            Checksum = info.GetInt32(CHECKSUM_TAG);
            HumidifierSettings = info.GetInt32(HUMIDIFIER_SETTINGS_TAG);
            TherapyStartDate = info.GetDateTime(THERAPY_START_DATE_TAG);

            // These zeros also overwrite anything set earlier on the instance, so every path
            // through this method leaves the four newer fields at exactly 0.
            TherapyHours7DayAverage = 0;
            TherapyHours30DayAverage = 0;
            SessionsMoreThan4HoursIn7Days = 0;
            SessionsMoreThan4HoursIn30Days = 0;

        }


        /// <summary>
        /// Makes the same six reads as LoadVersion1Data plus the four newer keys. If any of those
        /// four is missing, GetDouble or GetInt32 throws SerializationException.
        /// </summary>
        private void LoadVersion2Data(SerializationInfo info)
        {
            TotalTherapyHours = info.GetDouble(TOTAL_THERAPY_HOURS_TAG);
            TotalSessions4Hours = info.GetInt32(TOTAL_SESSIONS_4HOURS_TAG);
            TotalBlowerHours = info.GetDouble(TOTAL_BLOWER_HOURS_TAG);
            Checksum = info.GetInt32(CHECKSUM_TAG);
            HumidifierSettings = info.GetInt32(HUMIDIFIER_SETTINGS_TAG);
            TherapyStartDate = info.GetDateTime(THERAPY_START_DATE_TAG);

            TherapyHours7DayAverage = info.GetDouble(THERAPY_HOURS_7DAY_AVERAGE_TAG);
            TherapyHours30DayAverage = info.GetDouble(THERAPY_HOURS_30DAY_AVERAGE_TAG);
            SessionsMoreThan4HoursIn7Days = info.GetInt32(SESSIONS_MORE_THAN_4_HOURS_IN_7DAYS_TAG);
            SessionsMoreThan4HoursIn30Days = info.GetInt32(SESSIONS_MORE_THAN_4_HOURS_IN_30DAYS_TAG);
        }

        /// <summary>
        /// Nested major 1 gives the six-value load with zeros, and 2 gives the full ten-value load.
        /// For example, nested 3.1 throws with "The version major is : 3 Version Minor is : 1".
        /// </summary>
        private void LoadVersion4Data(SerializationInfo info)
        {
            int versionIdMajor = info.GetInt32(PHINCOMP_SCHEMA_VERSION_MAJOR_TAG);
            int versionIdMinor = info.GetInt32(PHINCOMP_SCHEMA_VERSION_MINOR_TAG);
            switch (versionIdMajor)
            {
                case 1:
                    LoadVersion1Data(info);
                    break;
                case 2:
                    LoadVersion2Data(info);
                    break;
                default:
                    throw new Exception("Invalid Phone In Compliance Version Major Encountered. The version major is : "  + versionIdMajor
                        + " Version Minor is : " + versionIdMinor);
            }
        }

        #region EQUALABLE <PHONEINCOMPLIANCE> MEMBER

        public bool Equals(PhoneInComplianceDT other)
        {
            bool isSame = false;
            // Doubles are compared with ==, so values that differ only by rounding compare
            // unequal, for example 0.1 + 0.2 against 0.3, and NaN never equals itself. A null
            // other throws NullReferenceException.
            if (this.TotalTherapyHours == other.TotalTherapyHours 
                && this.TotalSessions4Hours == other.TotalSessions4Hours
                && this.TotalBlowerHours == other.TotalBlowerHours
                && this.Checksum == other.Checksum
                && this.HumidifierSettings == other.HumidifierSettings 
                && this.TherapyStartDate == other.TherapyStartDate
                && this.TherapyHours7DayAverage == other.TherapyHours7DayAverage
                &&this.TherapyHours30DayAverage == other.TherapyHours30DayAverage
                && this.SessionsMoreThan4HoursIn7Days == other.SessionsMoreThan4HoursIn7Days
                && this.SessionsMoreThan4HoursIn30Days == other.SessionsMoreThan4HoursIn30Days)
            {
                isSame = true;
            }
            return isSame;
        }

        #endregion


    }
    
}
