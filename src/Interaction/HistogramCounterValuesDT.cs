using System;
using System.Runtime.Serialization;
using Encore.DataContainers;
using System.Diagnostics.CodeAnalysis;


namespace EncorePro.DAL.Interface.DataContainers.Interaction
{
    /// <summary>
    /// Data container class/DTO (Data Transfer Object) containing the counter values of a histogram
    /// 
    /// </summary>   
    [Serializable()]
    public class HistogramCounterValuesDT : DataContainerBase, ISerializable, IEquatable<HistogramCounterValuesDT>
    {
        #region Fields
        /// <summary>
        /// Version and field tags are part of the stored form. Renaming one means older records can
        /// no longer be read.
        /// </summary>
        private const int SCHEMA_VERSION_MAJOR = 1;
        private const int SCHEMA_VERSION_MINOR = 0;
        private const string SCHEMA_VERSION_MAJOR_TAG = "schemaVersionMajor";
        private const string SCHEMA_VERSION_MINOR_TAG = "schemaVersionMinor";
        private const string HISTOGRAM_ID_TAG = "histogramID";
        private const string COUNTER_VALUE_TAG = "counterValue";
        private const string COUNTER_TYPE_TAG = "counterType";
        #endregion 

        public HistogramCounterValuesDT()
        { }

        #region Properties
        /// <summary>
        ///  Id of the histogram, this value and the Pressure and Histogram Type will be unique in the database
        /// </summary>
        public int HistogramID
        {
            set;
            get;
        }

        /// <summary>
        /// The counter value for the respective pressure, will help to make the histogram.
        /// </summary>
        public int CounterValue
        {
            set;
            get;
        }

        /// <summary>
        /// The type of histogram
        /// </summary>
        public DALHistogramCounterTypes CounterType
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
        public HistogramCounterValuesDT(SerializationInfo info, StreamingContext context)
        {
            // Major 1 is the only layout; any other major throws and names both the major and the
            // minor.
            int versionIdMajor = info.GetInt32(SCHEMA_VERSION_MAJOR_TAG);
            int versionIdMinor = info.GetInt32(SCHEMA_VERSION_MINOR_TAG);
            switch (versionIdMajor)
            {
                case 1:
                    HistogramID = info.GetInt32(HISTOGRAM_ID_TAG);
                    CounterValue = info.GetInt32(COUNTER_VALUE_TAG);
                    // The counter type is stored as its integer value. The cast does not check
                    // that the value names a defined member, so an unknown integer loads as it is.
                    int tempCounterType = info.GetInt32(COUNTER_TYPE_TAG);
                    CounterType = ((DALHistogramCounterTypes)(tempCounterType));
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
            info.AddValue(HISTOGRAM_ID_TAG, HistogramID);
            info.AddValue(COUNTER_VALUE_TAG, CounterValue);
            // The enum is written as an int so the reader can cast it back with the same
            // numbering. Renumbering the enum changes how stored records are read.
            int tempCounterType = (int)CounterType;
            info.AddValue(COUNTER_TYPE_TAG, tempCounterType);

        }

        #endregion

        #region IEquatable<HistogramCounterValuesDT> Members

        /// <summary>
        /// Counters match when the histogram id, the value and the type are all equal.
        /// </summary>
        public bool Equals(HistogramCounterValuesDT other)
        {
            bool isSame = false;
            if(this.HistogramID == other.HistogramID && this.CounterValue == other.CounterValue
                && this.CounterType == other.CounterType)
            {
                isSame = true;
            }
            return isSame;
        }

        #endregion
    }
}
