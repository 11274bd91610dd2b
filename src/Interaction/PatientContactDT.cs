/*
 * Stores a contact with a patient (reason, notes, contact type and time) as an interaction record,
 * serialized through ISerializable. Writing adds the base entries, a contact-specific version pair
 * and the four values. Reading lets the base constructor run, then dispatches on the major stored
 * under schemaVersionMajor: 1 to 3 read the four values directly, and 4 first requires the contact
 * major to be 1. Equality compares only these four values, not the inherited members.
 */
using System;
using System.Runtime.Serialization;
using System.Diagnostics.CodeAnalysis;
namespace EncorePro.DAL.Interface.DataContainers.Interaction
{
    [Serializable()]
    public class PatientContactDT: InteractionBaseDT, ISerializable, IEquatable<PatientContactDT>
    {
        #region Fields
        /// <summary>
        /// Written under the contact-prefixed tags and checked only on the major-4 read path.
        /// </summary>
        private const int CONTACT_SCHEMA_VERSION_MAJOR = 1;
        private const int CONTACT_SCHEMA_VERSION_MINOR = 0;
        private const string SCHEMA_VERSION_MAJOR_TAG = "schemaVersionMajor";
        private const string SCHEMA_VERSION_MINOR_TAG = "schemaVersionMinor";
        private const string CONTACT_SCHEMA_VERSION_MAJOR_TAG = "contactSchemaVersionMajor";
        private const string CONTACT_SCHEMA_VERSION_MINOR_TAG = "contactSchemaVersionMinor";
        private const string CONTACT_REASON_TAG = "contactReason";
        private const string NOTES_TAG = "notes";
        private const string CONTACT_TYPE_TAG = "contactType";
        private const string CONTACT_DATETIME_TAG = "contactDate";
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public PatientContactDT()
        {}

        /// <summary>
        /// the reason for why the patient has contacted the HCP
        /// </summary>
        public string ContactReason
        {
            set;
            get;
        }

        /// <summary>
        /// Notes( if any) about the interaction
        /// </summary>
        public string Notes
        {
            get;
            set;
        }

        /// <summary>
        /// Inbound or Outbound contact
        /// </summary>
        public string ContactType
        {
            set;
            get;
        }

        /// <summary>
        /// The date/time of the contact.
        /// </summary>
        public DateTime ContactDate
        {
            set;
            get;
        }

        /// <summary>
        /// Reads the outer major and minor, and a missing key throws SerializationException. An
        /// unknown major such as 7 with minor 0 throws "Invalid Schema Version, 7.0".
        /// </summary>
        protected PatientContactDT(SerializationInfo info, StreamingContext context)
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
                    throw new Exception("Invalid Schema Version, " + versionIdMajor.ToString() + "." + versionIdMinor.ToString());
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // AddValue throws on a duplicate name, so the contact tags must stay distinct from the
            // entries the base adds.
            base.GetObjectData(info, context);

            info.AddValue(CONTACT_SCHEMA_VERSION_MAJOR_TAG, CONTACT_SCHEMA_VERSION_MAJOR);
            info.AddValue(CONTACT_SCHEMA_VERSION_MINOR_TAG, CONTACT_SCHEMA_VERSION_MINOR);
            info.AddValue(CONTACT_REASON_TAG, ContactReason);
            info.AddValue(NOTES_TAG, Notes);
            info.AddValue(CONTACT_TYPE_TAG, ContactType);
            info.AddValue(CONTACT_DATETIME_TAG, ContactDate);
        }

        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        private void LoadVersion1Data(SerializationInfo info)
        {
            // Reads the same four keys GetObjectData writes, under the same tag constants, so
            // renaming a tag breaks reading of data that is already stored.
            this.ContactReason = info.GetString(CONTACT_REASON_TAG);
            this.Notes = info.GetString(NOTES_TAG);
            this.ContactType = info.GetString(CONTACT_TYPE_TAG);
            this.ContactDate = info.GetDateTime(CONTACT_DATETIME_TAG);
        }

        [SuppressMessage("Microsoft.Security", "CA2123:OverrideLinkDemandsShouldBeIdenticalToBase")]
        private void LoadVersion4Data(SerializationInfo info)
        {
            // The contact major must be 1. For example, nested 2.0 throws a message ending
            // "Version Major is : 2 Version Minor is : 0".
            int versionIdMajor = info.GetInt32(CONTACT_SCHEMA_VERSION_MAJOR_TAG);
            int versionIdMinor = info.GetInt32(CONTACT_SCHEMA_VERSION_MINOR_TAG);
            switch(versionIdMajor)
            {
                case 1:
                    LoadVersion1Data(info);
                    break;

                default:
                    throw new Exception("Invalid Contact Version Major Encountered. Version Major is : " + versionIdMajor+ " Version Minor is : " + versionIdMinor);
            }

        }

        #region EQUALABLE MEMBERS

        public bool Equals(PatientContactDT other)
        {
            bool isSame = false;
            // String == is an ordinal, case-sensitive comparison in which two nulls are equal, and
            // DateTime == compares ticks and ignores Kind. A null other throws
            // NullReferenceException.
            if(this.ContactReason == other.ContactReason && this.Notes == other.Notes 
                && this.ContactType == other.ContactType && this.ContactDate == other.ContactDate)
            {
                isSame = true;
            }
            return isSame;
        }

        #endregion

    }
}
