/*
 * Links an interaction record to a reminder by a Guid and serializes it through ISerializable.
 * Writing adds the base entries, a reminder version pair of 1.0 and the Guid. Reading runs the
 * base constructor, then reads the Guid directly for outer majors 1 to 3, or for major 4 only
 * after confirming that the reminder major is 1. Unlike the contact and compliance types, Equals
 * here also compares six inherited interaction members along with the Guid.
 */
using System;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace EncorePro.DAL.Interface.DataContainers.Interaction
{
    [Serializable()]
    public class ReminderInteractionDT: InteractionBaseDT, ISerializable, IEquatable<ReminderInteractionDT>
    {
        #region Fields
        /// <summary>
        /// Version of the reminder-specific entries, written under the remInt-prefixed tags and
        /// checked only when the outer major is 4.
        /// </summary>
        private const int REMINT_SCHEMA_VERSION_MAJOR = 1;
        private const int REMINT_SCHEMA_VERSION_MINOR = 0;
        private const string SCHEMA_VERSION_MAJOR_TAG = "schemaVersionMajor";
        private const string SCHEMA_VERSION_MINOR_TAG = "schemaVersionMinor";
        private const string REMAINDER_INTERACTION_SCHEMA_VERSION_MAJOR_TAG = "remIntSchemaVersionMajor";
        private const string REMAINDER_INTERACTION_SCHEMA_VERSION_MINOR_TAG = "remIntSchemaVersionMinor";
        private const string REMINDER_GUID_TAG = "reminderGuid";
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ReminderInteractionDT()
        { }

        /// <summary>
        /// this is a Guid that identifies the reminder in the DB
        /// </summary>
        public Guid ReminderGuid
        {
            set;
            get;
        }


        #region Iserializable Member

        /// <summary>
        /// An unknown outer major, for example 5 with minor 2, throws "Invalid Interaction Base
        /// Schema Version, 5.2".
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters")]
        public ReminderInteractionDT(SerializationInfo info, StreamingContext context)
            : base(info, context)
         {
            int versionIdMajor = info.GetInt32(SCHEMA_VERSION_MAJOR_TAG);
            int versionIdMinor = info.GetInt32(SCHEMA_VERSION_MINOR_TAG);
            switch (versionIdMajor)
            {
                case 1:
                case 2:
                case 3:
                     // The value is stored with type Guid, so the unboxing cast matches what
                     // GetObjectData writes. A missing key throws SerializationException before
                     // the cast.
                     ReminderGuid = (Guid)info.GetValue(REMINDER_GUID_TAG,typeof(Guid));
                    break;
                case 4:
                    LoadVersion4Data(info);
                    break;
                default:
                    throw new Exception("Invalid Interaction Base Schema Version, " + versionIdMajor.ToString() + "." + versionIdMinor.ToString());
            }

        }


        /// <summary>
        /// An explicit interface implementation. The three entries follow the base's, and their
        /// tags must not repeat a base name, or AddValue throws.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(REMAINDER_INTERACTION_SCHEMA_VERSION_MAJOR_TAG, REMINT_SCHEMA_VERSION_MAJOR);
            info.AddValue(REMAINDER_INTERACTION_SCHEMA_VERSION_MINOR_TAG, REMINT_SCHEMA_VERSION_MINOR);
            info.AddValue(REMINDER_GUID_TAG, ReminderGuid,typeof(Guid));
         }
        #endregion

        private void LoadVersion4Data(SerializationInfo info)
        {
            // The reminder major must be 1; any other nested major throws, with both nested
            // numbers in the message.
            int versionIdMajor = info.GetInt32(REMAINDER_INTERACTION_SCHEMA_VERSION_MAJOR_TAG);
            int versionIdMinor = info.GetInt32(REMAINDER_INTERACTION_SCHEMA_VERSION_MINOR_TAG);
            switch(versionIdMajor)
            {
                case 1:
                    ReminderGuid = (Guid)info.GetValue(REMINDER_GUID_TAG, typeof(Guid));
                    break;
                default:
                    throw new Exception("Invalid Reminder Interaction Version Encountered. Major Version is : " + versionIdMajor+ "Version Minor is : " + versionIdMinor); 
            }
        }


        #region EQUALABLE MEMBERS

        public bool Equals(ReminderInteractionDT other)
        {
            bool isSame = false;
            // Inherited members take part, so two records with the same ReminderGuid but different
            // interaction data are not equal. A null other throws NullReferenceException.
            if (this.InteractionGUID == other.InteractionGUID && this.InteractionType == other.InteractionType &&
                this.InteractionTime == other.InteractionTime && this.LastUpdate == other.LastUpdate && 
                this.CreatedBy == other.CreatedBy && this.EntityId == other.EntityId && this.ReminderGuid == other.ReminderGuid)
            {
                isSame = true;
            }
            return isSame;
        }

        #endregion
    }

 
 }
