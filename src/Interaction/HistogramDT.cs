using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace EncorePro.DAL.Interface.DataContainers.Interaction
{
    /// <summary>
    /// Data container class/DTO (Data Transfer Object) containing histogram data of a device session
    /// 
    /// </summary>   
    [Serializable()]
    public class HistogramDT : DataContainerBase, ISerializable, IEquatable<HistogramDT>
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
        private const string DEVICE_SESSION_ID_TAG = "deviceSessionId";
        private const string PRESSURE_TAG = "pressure";
        private const string HISTOGRAM_PRESSURE_TYPE_TAG = "histogramPressureType";
        private const string COUNTER_VALUES_TAG = "counterValues";
        #endregion 

        public HistogramDT()
        { }

        #region Properties
        /// <summary>
        ///  Id of the histogram, this value and the Pressure and Histogram Type will be unique in the database
        /// </summary>
        public int HistogramId
        {
            set;
            get;
        }

        /// <summary>
        /// Histogram Data will be taken on each device session basis, so that is what this property does.
        /// </summary>
        public int DeviceSessionId
        {
            set;
            get;
        }

        /// <summary>
        /// The pressure of the device session
        /// </summary>
        public int Pressure
        {
            set;
            get;
        }

        /// <summary>
        /// Histogram Type
        /// </summary>
        public int HistogramPressureType
        {
            set;
            get;
        }

        /// <summary>
        /// This is the  List which will have CounterType, HistogramID,CounterValues
        /// </summary>
        public IList<HistogramCounterValuesDT> CounterValues
        {
            get;
            set;
        }
        #endregion

        #region ISerializable Members
        /// <summary>
        /// This constructor will allow us to deserialize the base members of the DataContainer
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public HistogramDT(SerializationInfo info, StreamingContext context)
        {
            // Major 1 is the only layout; any other major throws.
            int versionIdMajor = info.GetInt32(SCHEMA_VERSION_MAJOR_TAG);
            int versionIdMinor = info.GetInt32(SCHEMA_VERSION_MINOR_TAG);
            switch (versionIdMajor)
            {
                case 1:
                    HistogramId = info.GetInt32(HISTOGRAM_ID_TAG);
                    DeviceSessionId = info.GetInt32(DEVICE_SESSION_ID_TAG);
                    Pressure = info.GetInt32(PRESSURE_TAG);
                    HistogramPressureType = info.GetInt32(HISTOGRAM_PRESSURE_TYPE_TAG);
                    // The counter list is read back as the interface type it was written under.
                    CounterValues = ((IList<HistogramCounterValuesDT>)info.GetValue(COUNTER_VALUES_TAG, typeof(IList<HistogramCounterValuesDT>)));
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
            info.AddValue(HISTOGRAM_ID_TAG, HistogramId);
            info.AddValue(DEVICE_SESSION_ID_TAG, DeviceSessionId);
            info.AddValue(PRESSURE_TAG, Pressure);
            info.AddValue(HISTOGRAM_PRESSURE_TYPE_TAG, HistogramPressureType);
            // Stored under the IList interface type, which is the same type the constructor asks
            // for.
            info.AddValue(COUNTER_VALUES_TAG, CounterValues, typeof(IList<HistogramCounterValuesDT>));
        }
        #endregion

        #region IEquatable<HistogramDT> Members

        /// <summary>
        /// Counter lists are compared entry by entry, so two separately loaded histograms with the
        /// same counters match.
        /// </summary>
        public bool Equals(HistogramDT other)
        {
            bool isSame = false;
            if (this.HistogramId == other.HistogramId && this.DeviceSessionId == other.DeviceSessionId
                && this.Pressure == other.Pressure && this.HistogramPressureType == other.HistogramPressureType
                && (this.CounterValues == other.CounterValues || (this.CounterValues != null && other.CounterValues != null
                    && this.CounterValues.SequenceEqual(other.CounterValues))))
            {
                isSame = true;
            }
            return isSame;
        }

        #endregion
    }
}
