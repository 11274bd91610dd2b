/*
 * Common interaction fields that the prescription and compliance records extend: a GUID, an
 * InteractionTypes kind, two timestamps, a creator GUID and an entity id. GetObjectData writes
 * base schema version 4.0 and these fields under keys that subclasses share in the same
 * SerializationInfo, and subclasses read schemaVersionMajor again to pick their own layout. The
 * protected deserialization constructor accepts majors 1 to 4, and Equals compares all six fields.
 */
using System;
using System.Runtime.Serialization;
using Zentevik.Obtedex.TherapyDataContainers;

namespace EncorePro.DAL.Interface.DataContainers.Interaction
{
    [Serializable]
    public class InteractionBaseDT : DataContainerBase, ISerializable, IEquatable<InteractionBaseDT>
    {
        #region Version Control
        /// <summary>
        /// Current base version. Every stream written now carries major 4, which
        /// AccessoryPrescriptionDT and ComplianceVICDT use to decide whether their own version pair
        /// is present.
        /// </summary>
        private const int SCHEMA_VERSION_MAJOR = 4;
        private const int SCHEMA_VERSION_MINOR = 0;
        #endregion

        #region Constructor

        public InteractionBaseDT()
        {
        }
        #endregion

        #region Properties

        public Guid InteractionGUID { get; set; }
        public InteractionTypes InteractionType { get; set; }
        public DateTime InteractionTime { get; set; }
        public DateTime LastUpdate { get; set; }
        public Guid CreatedBy { get; set; }
        public string EntityId { get; set; }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Protected, so only derived types can call it, as the first step of their deserialization
        /// constructors. A missing key throws SerializationException.
        /// </summary>
        protected InteractionBaseDT(SerializationInfo info, StreamingContext context)
        {
            int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
            int schemaVersionMinor = info.GetInt32("schemaVersionMinor");

            switch (schemaVersionMajor)
            {
                case 1:
                    // DeserializeV1 reads exactly the same keys as DeserializeV2, so a major 1
                    // stream yields the same object.
                    DeserializeV1(info);
                    break;
                // Versions 2, 3 and 4 both use the same well know set of data members
                // so just call the version 2 deserialization function for all of them.
                case 2:
                case 3:
                case 4:
                    DeserializeV2(info);
                    break;

                default:
                    throw new Exception("Invalid Schema Version, " + schemaVersionMajor + "." + schemaVersionMinor);
            }
        }
       
        /// <summary>
        /// Virtual so subclasses can call it first and then append fields. It must keep writing
        /// schemaVersionMajor, because subclass readers switch on it.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
            info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);

            info.AddValue("interactionGUID", InteractionGUID, typeof(Guid));
            // The enum is stored as an int, and reading casts it back without checking that the
            // value is defined.
            int interactionType = (int)this.InteractionType;
            info.AddValue("interactionType", interactionType);
            info.AddValue("interactionTime", this.InteractionTime);
            info.AddValue("lastUpdate", this.LastUpdate);
            info.AddValue("createdBy", this.CreatedBy, typeof(Guid));
            info.AddValue("entityId", this.EntityId);
        }

        void DeserializeV1(SerializationInfo info)
        {
            this.InteractionGUID = (Guid)info.GetValue("interactionGUID", typeof(Guid));
            int interactionType = info.GetInt32("interactionType");
            this.InteractionType = (InteractionTypes)interactionType;
            this.InteractionTime = info.GetDateTime("interactionTime");
            this.LastUpdate = info.GetDateTime("lastUpdate");
            this.CreatedBy = (Guid)info.GetValue("createdBy", typeof(Guid));
            this.EntityId = info.GetString("entityId");
        }

        void DeserializeV2(SerializationInfo info)
        {
            this.InteractionGUID = (Guid)info.GetValue("interactionGUID", typeof(Guid));
            int interactionType = info.GetInt32("interactionType");
            this.InteractionType = (InteractionTypes)interactionType;
            this.InteractionTime = info.GetDateTime("interactionTime");
            this.LastUpdate = info.GetDateTime("lastUpdate");
            this.CreatedBy = (Guid)info.GetValue("createdBy", typeof(Guid));
            this.EntityId = info.GetString("entityId");
        }
        #endregion
        /// <summary>
        /// This method checks the equality of the InteractionBaseDT object with the one passed in the parameter based on the
        /// value assigned to the remaining properties 
        /// </summary>
        /// <param name="other"></param>
        /// <returns>Returns True, if the objects passed are equal based on the condition evaluated or if not, retuens False</returns>

        public bool Equals(InteractionBaseDT other)
        {
            bool returnValue = false;

            // other must not be null. Strings match by content and DateTime values by ticks only,
            // so equal ticks with a different Kind still compare equal, and a null EntityId equals
            // null.
            if (this.InteractionGUID == other.InteractionGUID &&
                this.InteractionType == other.InteractionType &&
                this.InteractionTime == other.InteractionTime &&
                this.LastUpdate == other.LastUpdate &&
                this.CreatedBy == other.CreatedBy &&
                this.EntityId == other.EntityId)
            {
                returnValue = true;
            }


            return returnValue;
        }
    }
}
