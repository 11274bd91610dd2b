using System;
using System.Runtime.Serialization;
using Encore.DataContainers;
using System.Collections.Generic;

namespace EncorePro.DAL.Interface.DataContainers.Interaction
{
    /// <summary>
    /// Data container for Device Session.
    /// </summary>
    [Serializable]
    public class DeviceSessionDT : DataContainerBase, ISerializable, IEquatable<DeviceSessionDT>
    {
        #region Constants

        private const int SCHEMA_VERSION_MAJOR = 1;
        private const int SCHEMA_VERSION_MINOR = 0;

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public DeviceSessionDT()
        {

        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets/Sets the Id of the Device Session.
        /// </summary>
        public int DeviceSessionId { get; set; }

        /// <summary>
        /// Gets/Sets the Id of the Interaction.
        /// </summary>
        public int InteractionId { get; set; }

        /// <summary>
        /// Gets/Sets the session start time.
        /// </summary>
        public DateTime SessionStartTime { get; set; }

        /// <summary>
        /// Gets/Sets the session end time.
        /// </summary>
        public DateTime SessionEndTime { get; set; }

        /// <summary>
        /// Gets/Sets the unit mode.
        /// </summary>
        public UnitModes UnitMode { get; set; }

        /// <summary>
        /// Gets or sets the histograms.
        /// </summary>
        /// <value>The histograms.</value>
        public IList<HistogramDT> Histograms { get; set; }

        /// <summary>
        /// Gets or sets the non valued events.
        /// </summary>
        /// <value>The non valued events.</value>
        public IList<NonValuedEventsDT> NonValuedEvents { get; set; }

        /// <summary>
        /// Gets or sets the valued events.
        /// </summary>
        /// <value>The valued events.</value>
        public IList<ValuedEventsDT> ValuedEvents { get; set; }

        /// <summary>
        /// Gets or sets the device calc values.
        /// </summary>
        /// <value>The device calc values.</value>
        public IList<DeviceCalcValuesDT> DeviceCalcValues { get; set; }
        #endregion

        #region Serialization constructor

        /// <summary>
        /// Serialization constructor.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public DeviceSessionDT(SerializationInfo info, StreamingContext context)
        {
            // The major version picks the key set to read; the minor is only reported on failure.
            int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
            int schemaVersionMinor = info.GetInt32("schemaVersionMinor");

            switch (schemaVersionMajor)
            {
                case (1):
                    this.DeviceSessionId = info.GetInt32("deviceSessionId");
                    this.InteractionId = info.GetInt32("interactionId");
                    this.SessionStartTime = info.GetDateTime("sessionStartTime");
                    this.SessionEndTime = info.GetDateTime("sessionEndTime");
                    // UnitMode is stored as its integer value, so renumbering UnitModes members
                    // changes what old records load as.
                    int unitMode = info.GetInt32("unitMode");
                    this.UnitMode = (UnitModes)unitMode;
                    this.Histograms = (IList<HistogramDT>)info.GetValue("histograms", typeof(IList<HistogramDT>));
                    this.NonValuedEvents = (IList<NonValuedEventsDT>)info.GetValue("nonValuedEvents", typeof(IList<NonValuedEventsDT>));
                    this.ValuedEvents = (IList<ValuedEventsDT>)info.GetValue("valuedEvents", typeof(IList<ValuedEventsDT>));
                    this.DeviceCalcValues = (IList<DeviceCalcValuesDT>)info.GetValue("deviceCalcValues", typeof(IList<DeviceCalcValuesDT>));
                    break;
                default:
                    throw new Exception("Invalid Schema Version, " +
                                        schemaVersionMajor + "." +
                                        schemaVersionMinor);
            }

        }

        /// <summary>
        /// ISerializable implementation.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // This class has no base serialization call, so its own schema keys sit at the top
            // level of the entry.
            info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
            info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);
            info.AddValue("deviceSessionId", this.DeviceSessionId);
            info.AddValue("interactionId", this.InteractionId);
            info.AddValue("sessionStartTime", this.SessionStartTime);
            info.AddValue("sessionEndTime", this.SessionEndTime);
            // The enum is written as int to keep the stored form independent of the enum's type
            // name.
            int unitMode = (int)this.UnitMode;
            info.AddValue("unitMode", unitMode);
            info.AddValue("histograms", this.Histograms, typeof(IList<HistogramDT>));
            info.AddValue("nonValuedEvents", this.NonValuedEvents, typeof(IList<NonValuedEventsDT>));
            info.AddValue("valuedEvents", this.ValuedEvents, typeof(IList<ValuedEventsDT>));
            info.AddValue("deviceCalcValues", this.DeviceCalcValues, typeof(IList<DeviceCalcValuesDT>));
        }

        #endregion

        #region IEquatable<DeviceSessionDT> Members

        /// <summary>
        /// Determines whether the specified <see cref="EncorePro.DAL.Interface.DataContainers.Interaction.DeviceSessionDT"/> is equal to the current <see cref="EncorePro.DAL.Interface.DataContainers.Interaction.DeviceSessionDT"/>.
        /// </summary>
        /// <param name="other">The <see cref="EncorePro.DAL.Interface.DataContainers.Interaction.DeviceSessionDT"/> to compare with the current <see cref="EncorePro.DAL.Interface.DataContainers.Interaction.DeviceSessionDT"/>.</param>
        /// <returns>true if the specified <see cref="EncorePro.DAL.Interface.DataContainers.Interaction.DeviceSessionDT"/> is equal to the current
        /// <see cref="EncorePro.DAL.Interface.DataContainers.Interaction.DeviceSessionDT"/>; otherwise, false.</returns>
        public bool Equals(DeviceSessionDT other)
        {
            bool retVal = false;

            // Only scalar fields are compared; histograms, events and calculated values are
            // ignored, and a null other throws.
            if (this.DeviceSessionId == other.DeviceSessionId &&
                this.InteractionId == other.InteractionId &&
                this.SessionStartTime == other.SessionStartTime &&
                this.SessionEndTime == other.SessionEndTime &&
                this.UnitMode == other.UnitMode)
            {
                retVal = true;
            }

            return retVal;
        }

        #endregion
    }
}
