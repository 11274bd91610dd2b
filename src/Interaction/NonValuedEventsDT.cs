using System;
using System.Runtime.Serialization;
using Encore.DataContainers;
using System.Diagnostics.CodeAnalysis;
using Philips.Respironics.TherapyDataContainers.PTD;

namespace EncorePro.DAL.Interface.DataContainers.Interaction
{
    /// <summary>
    /// Data container class/DTO (Data Transfer Object) containing a device event without a value
    /// 
    /// </summary>   
    [Serializable()]
    public class NonValuedEventsDT: DataContainerBase, ISerializable, IEquatable<NonValuedEventsDT>
    {
        #region Fields
        /// <summary>
        /// Version and field tags are part of the stored form. The category is stored under the
        /// "EventType" tag, so the tag must keep that exact spelling.
        /// </summary>
        private const int SCHEMA_VERSION_MAJOR = 1;
        private const int SCHEMA_VERSION_MINOR = 0;
        private const string SCHEMA_VERSION_MAJOR_TAG = "schemaVersionMajor";
        private const string SCHEMA_VERSION_MINOR_TAG = "schemaVersionMinor";
        private const string DEVICE_SESSION_ID_TAG = "deviceSessionId";
        private const string EVENT_SUBTYPE_TAG = "eventSubType";
        private const string DELTA_TIME_TAG = "deltaTime";
        private const string DURATION_TAG = "duration";
        private const string EVENT_TYPE_TAG = "EventType";
        #endregion 

        public NonValuedEventsDT()
        { }

        #region Properties


        /// <summary>
        /// Id of the device session 
        /// </summary>
        public int DeviceSessionId
        {
            set;
            get;
        }

        /// <summary>
        /// The event's unique SubType ID.
        /// </summary>
        public int EventSubType
        {
            set;
            get;
        }


        /// <summary>
        ///  This is in seconds, amount of time that has passed BETWEEN events.
        /// </summary>
        public int DeltaTime
        {
            set;
            get;
        }


        /// <summary>
        /// Describes how long the event is valid for(in seconds).
        ///  (The spec says it's in seconds, but in actual fact, it's in hours.
        ///  E.g., HE repeater block lasted for 191 hours).
        /// </summary>
        public int Duration
        {
            set;
            get;
        }

        /// <summary>
        /// Discrete, Accumulative or Duration
        /// </summary>
        public DeviceEventCategory EventCategory
        {
            set;
            get;
        }
        #endregion

        #region ISerializable Members
        /// <summary>
        /// This constructor will allow us to deserialize the base members of the DataContainer
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public NonValuedEventsDT(SerializationInfo info, StreamingContext context)
        {
            // Major 1 is the only layout; any other major throws.
            int versionIdMajor = info.GetInt32(SCHEMA_VERSION_MAJOR_TAG);
            int versionIdMinor = info.GetInt32(SCHEMA_VERSION_MINOR_TAG);
            switch (versionIdMajor)
            {
                case 1:
                    DeviceSessionId = info.GetInt32(DEVICE_SESSION_ID_TAG);
                    EventSubType = info.GetInt32(EVENT_SUBTYPE_TAG);
                    DeltaTime = info.GetInt32(DELTA_TIME_TAG);
                    Duration = info.GetInt32(DURATION_TAG);
                    // The category is stored as an integer and cast back without a range check.
                    int tempEventType = info.GetInt32(EVENT_TYPE_TAG);
                    EventCategory =  ((DeviceEventCategory)tempEventType);
                    break;
                default:
                    throw new Exception("Invalid Schema Version, " + versionIdMajor.ToString() + "." + versionIdMinor.ToString());

            }
        }


        /// <summary>
        /// Fills in the Info object with serailization data
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(SCHEMA_VERSION_MAJOR_TAG, SCHEMA_VERSION_MAJOR);
            info.AddValue(SCHEMA_VERSION_MINOR_TAG, SCHEMA_VERSION_MINOR);
            info.AddValue(DEVICE_SESSION_ID_TAG, DeviceSessionId);
            info.AddValue(EVENT_SUBTYPE_TAG, EventSubType);
            info.AddValue(DELTA_TIME_TAG, DeltaTime);
            info.AddValue(DURATION_TAG, Duration);
            // The category is written as an int under EVENT_TYPE_TAG. This keeps the enum
            // numbering part of the stored format.
            int eventCategory = ((int)EventCategory);
            info.AddValue(EVENT_TYPE_TAG, eventCategory);
            
        }
        #endregion

        #region IEquatable<NonValuedEventsDT> Members

        /// <summary>
        /// Events match when all five fields are equal.
        /// </summary>
        public bool Equals(NonValuedEventsDT other)
        {
            bool isSame = false;
            if(this.DeviceSessionId == other.DeviceSessionId && this.EventSubType == other.EventSubType 
                && this.DeltaTime == other.DeltaTime && this.Duration == other.Duration &&
                this.EventCategory == other.EventCategory)
            {
                isSame = true;
            }
            return isSame;
        }

        #endregion
    }
}
