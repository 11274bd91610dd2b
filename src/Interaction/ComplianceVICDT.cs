/*
 * Interaction record carrying compliance figures: a count of days over four hours, provider,
 * recorder and checkcode strings, and a start date from the device. It serializes like the other
 * interaction types, with the base writer first and a VIC version pair after. It deserializes by
 * dispatching on the base major version and consults the VIC version only for base major 4.
 */
using System;
using System.Runtime.Serialization;

namespace EncorePro.DAL.Interface.DataContainers.Interaction
{

    [Serializable]
    public class ComplianceVICDT : InteractionBaseDT, ISerializable, IEquatable<ComplianceVICDT>
    {
        #region version control
        private const int VIC_SCHEMA_VERSION_MAJOR = 1;
        private const int VIC_SCHEMA_VERSION_MINOR = 0;
        #endregion

        public ComplianceVICDT()
        {
        }

        public int DaysMoreThan4Hours { get; set; }
        public string ProvidedBy { get; set; }
        public string RecordedBy { get; set; }
        public string Checkcode { get; set; }
        public DateTime StartDateFromDevice { get; set; }

        #region ISerializable Members
        /// <summary>
        /// Explicit ISerializable implementation, so the formatter reaches it through the
        /// interface. A direct call to the public GetObjectData on this object runs only the base
        /// writer.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("vicSchemaVersionMajor", VIC_SCHEMA_VERSION_MAJOR);
            info.AddValue("vicSchemaVersionMinor", VIC_SCHEMA_VERSION_MINOR);

            info.AddValue("daysMoreThan4Hours", this.DaysMoreThan4Hours);
            info.AddValue("providedBy", this.ProvidedBy);
            info.AddValue("recordedBy", this.RecordedBy);
            info.AddValue("checkcode", this.Checkcode);
            // Added as a DateTime, matching the GetDateTime read in DeserializeV2.
            info.AddValue("startDateFromDevice", this.StartDateFromDevice);
        }

        public ComplianceVICDT(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
            int schemaVersionMinor = info.GetInt32("schemaVersionMinor");
            // Only base majors 2 to 4 are accepted, so a base major 1 stream reaches the default
            // case and throws.
            switch (schemaVersionMajor)
            {
                case 2:
                case 3:
                    DeserializeV2(info);
                    break;

                case 4:
                    DeserializeV4(info);
                    break;

                default:
                    throw new Exception("Invalid Schema Version, " + schemaVersionMajor + "." + schemaVersionMinor);
            }
        }
        /// <summary>
        /// Reads the five VIC fields. A missing key raises SerializationException.
        /// </summary>
        void DeserializeV2(SerializationInfo info)
        {
            this.DaysMoreThan4Hours = info.GetInt32("daysMoreThan4Hours");
            this.ProvidedBy = info.GetString("providedBy");
            this.RecordedBy = info.GetString("recordedBy");
            this.Checkcode = info.GetString("checkcode");
            this.StartDateFromDevice = info.GetDateTime("startDateFromDevice");

        }

        /// <summary>
        /// With base major 4, VIC major 1 reads the same five keys as DeserializeV2. The VIC minor
        /// is only quoted in the error.
        /// </summary>
        void DeserializeV4(SerializationInfo info)
        {
            int vicSchemaVersionMajor = info.GetInt32("vicSchemaVersionMajor");
            int vicSchemaVersionMinor = info.GetInt32("vicSchemaVersionMinor");
            switch (vicSchemaVersionMajor)
            {

                case 1:
                    DeserializeV2(info);
                    break;

                default:
                    throw new Exception("Invalid Compliance Vic Version Majot Encountered. Version Major is : "
                        + vicSchemaVersionMajor + ". Version Minor is : " + vicSchemaVersionMinor);
            }
        }
        #endregion

        /// <summary>
        ///  /// This method checks the equality of the ComplianceVICDT object with the one passed in the parameter on
        /// the value assigned to all the properties 
        /// </summary>
        /// <param name="other"></param>
        public bool Equals(ComplianceVICDT other)
        {
            bool returnValue = false;

            // Only the five VIC properties are compared and the inherited interaction fields are
            // ignored, so records with different InteractionGUIDs but the same figures are equal.
            // other must not be null.
            if (this.DaysMoreThan4Hours == other.DaysMoreThan4Hours &&
                this.ProvidedBy == other.ProvidedBy &&
                this.RecordedBy == other.RecordedBy &&
                this.Checkcode == other.Checkcode &&
                this.StartDateFromDevice == other.StartDateFromDevice)
            {
                returnValue = true;
            }
            return returnValue;
        }
    }
}
