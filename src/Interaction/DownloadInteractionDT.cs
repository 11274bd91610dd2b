using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Encore.DataContainers;

namespace EncorePro.DAL.Interface.DataContainers.Interaction
{
   /// <summary>
    /// Data container for Device Download.
    /// </summary>
    [Serializable]
    public class DownloadInteractionDT : ISerializable, IEquatable<DownloadInteractionDT>
    {
        #region Constants

        /// <summary>
        /// Download Schema Version Major.
        /// </summary>
        public const int SCHEMA_VERSION_MAJOR = 1;
        
        /// <summary>
        /// Download Schema Version Minor.
        /// </summary>
        public const int SCHEMA_VERSION_MINOR = 0;

        #endregion Constants

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public DownloadInteractionDT()
        {
        }

        #endregion

        #region public properties

        /// <summary>
        /// Gets/Sets the Download ID.
        /// </summary>
        public int DownloadID { get; set; }

        /// <summary>
        /// Gets/Sets the date created.
        /// </summary>
        public DateTime DateCreated { get; set; }

        /// <summary>
        /// Gets/Sets the Unit Model
        /// </summary>
        public string UnitModel { get; set; }

        /// <summary>
        /// Gets/Sets the Interaction ID the Download Interaction details is associated with.
        /// </summary>
        public int InteractionId { get; set; }

        /// <summary>
        /// Gets/Sets the Unit Serial Number
        /// </summary>
        public string UnitSerial { get; set; }

        /// <summary>
        /// Gets/Sets the first session time.
        /// </summary>
        public DateTime FirstSessionTime { get; set; }

        /// <summary>
        /// Gets/Sets the last session time.
        /// </summary>
        public DateTime LastSessionTime { get; set; }

        /// <summary>
        /// Gets/Sets the Device Native Format.
        /// </summary>
        public int Format { get; set; }

        /// <summary>
        /// Gets/Sets the flag for setting whether this intraction download is suspect.
        /// </summary>
        public bool Suspect { get; set; }
        
        /// <summary>
        /// Gets/Sets the List of Device Sessions associated with this Interaction Download.
        /// </summary>
        public IList<DeviceSessionDT> Sessions { get; set; }

        #endregion public properties
        
        #region Serialization constructor

        /// <summary>
        /// Serialization constructor.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public DownloadInteractionDT(SerializationInfo info, StreamingContext context)
        {
            // The major version selects the key set; the minor is only used in the error text.
            int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
            int schemaVersionMinor = info.GetInt32("schemaVersionMinor");

            switch (schemaVersionMajor)
            {
                case 1:
                    
                    this.DownloadID = info.GetInt32("downloadID");

                    this.DateCreated = info.GetDateTime("dateCreated");

                    this.UnitModel = info.GetString("unitModel");

                    this.InteractionId = info.GetInt32("interactionId");

                    this.UnitSerial = info.GetString("unitSerial");

                    this.FirstSessionTime = info.GetDateTime("firstSessionTime");

                    this.LastSessionTime = info.GetDateTime("lastSessionTime");

                    this.Format = info.GetInt32("format");

                    this.Suspect = info.GetBoolean("suspect");
                    
                    // Sessions are written and read as an IList, so each DeviceSessionDT goes
                    // through its own versioned constructor.
                    this.Sessions = (IList<DeviceSessionDT>)info.GetValue("sessions", typeof(IList<DeviceSessionDT>));
                    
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
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Key names here must match the reader above exactly; renaming one breaks loading of
            // stored records.
            info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
            info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);
            info.AddValue("downloadID", this.DownloadID);
            info.AddValue("dateCreated", this.DateCreated);
            info.AddValue("unitModel", this.UnitModel);
            info.AddValue("interactionId", this.InteractionId);
            info.AddValue("unitSerial", this.UnitSerial);
            info.AddValue("firstSessionTime", this.FirstSessionTime);
            info.AddValue("lastSessionTime", this.LastSessionTime);
            info.AddValue("format", this.Format);
            info.AddValue("suspect", this.Suspect);
            info.AddValue("sessions", this.Sessions, typeof(IList<DeviceSessionDT>));

        }
        #endregion

        #region IEquatable<DownloadInteractionDT> Members

        /// <summary>
        /// Determines whether the specified <see cref="EncorePro.DAL.Interface.DataContainers.Interaction.DownloadInteractionDT"/> is equal to the current <see cref="EncorePro.DAL.Interface.DataContainers.Interaction.DownloadInteractionDT"/>.
        /// </summary>
        /// <param name="other">The <see cref="EncorePro.DAL.Interface.DataContainers.Interaction.DownloadInteractionDT"/> to compare with the current <see cref="EncorePro.DAL.Interface.DataContainers.Interaction.DownloadInteractionDT"/>.</param>
        /// <returns>true if the specified <see cref="EncorePro.DAL.Interface.DataContainers.Interaction.DownloadInteractionDT"/> is equal to the current
        /// <see cref="EncorePro.DAL.Interface.DataContainers.Interaction.DownloadInteractionDT"/>; otherwise, false.</returns>
        public bool Equals(DownloadInteractionDT other)
        {
            bool retVal = false;

            // Sessions are not compared, so equality ignores the session list; a null other
            // throws.
            if (this.DownloadID == other.DownloadID
                && this.DateCreated ==other.DateCreated
                && this.UnitModel==other.UnitModel
                && this.InteractionId==other.InteractionId
                && this.UnitSerial==other.UnitSerial
                && this.FirstSessionTime==other.FirstSessionTime
                && this.LastSessionTime==other.LastSessionTime
                && this.Format==other.Format
                && this.Suspect==other.Suspect)
            {
                retVal = true;
            }

            return retVal;
        }

        #endregion
    }
}
