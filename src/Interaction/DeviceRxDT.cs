/*
 * Carries a device prescription record on top of the shared interaction fields and round-trips it
 * through .NET ISerializable. Writing calls the base GetObjectData first, then adds a
 * prescription-level version pair and each field under a fixed key. Reading lets the base
 * constructor take its part, checks the outer schemaVersionMajor, then hands off to
 * DataDeSerialize, which checks the prescription-level pair before reading the same keys back. The
 * two version levels are independent: the outer major is checked for 4 and the inner major for 1.
 * Equals compares the base identity fields plus the scalar prescription fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using EncorePro.DAL.Interface.DataContainers.Prescription;

namespace EncorePro.DAL.Interface.DataContainers.Interaction
{
    /// <summary>
    /// Encapsulates the data for the Prescription interaction.
    /// </summary>
    [Serializable]
    public class DeviceRxDT : InteractionBaseDT, ISerializable, IEquatable<DeviceRxDT>
    {
        #region Constants

        /// <summary>
        /// Written under the key presSchemaVersionMajor, and DataDeSerialize accepts only 1.
        /// Raising this value without adding a matching read branch makes every newly written
        /// record fail to load.
        /// </summary>
        private const int PRES_SCHEMA_VERSION_MAJOR = 1;
        private const int PRES_SCHEMA_VERSION_MINOR = 0;

        #endregion

        #region constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public DeviceRxDT()
            : base()
        {
        }

        #endregion

        #region properties

        /// <summary>
        /// Gets/Sets the device code.
        /// </summary>
        public string DeviceCode { get; set; }


        /// <summary>
        /// Gets/Sets the comments.
        /// </summary>
        public string Comments { get; set; }

        /// <summary>
        /// Gets/Sets the Prescribed By user Id.
        /// </summary>
        public Guid PrescribedBy { get; set; }

        /// <summary>
        /// Gets/Sets the Prescription ID.
        /// </summary>
        public int PrescriptionID { get; set; }


        /// <summary>
        /// Gets/Sets the Serial Num. / Lot Num.
        /// </summary>
        public string SerialNumber_LotNumber { get; set; }


        /// <summary>
        /// Gets/Sets the Model Number.
        /// </summary>
        public string UnitModelNumber { get; set; }


        /// <summary>
        /// Gets/Sets the check sum.
        /// </summary>
        public int CheckSum { get; set; }
        /// <summary>
        /// Gets/Sets the deleted status.
        /// </summary>
        public bool Deleted { get; set; }


        /// <summary>
        /// Gets/Sets the Prescription History Details
        /// </summary>
        public IList<PrescriptionHistoryDT> PrescriptionHistories { get; set; }


        /// <summary>
        /// Gets/Sets the Prescription Settings
        /// </summary>
        public IList<RxSettingsWrapperDT> PrescriptionSettings { get; set; }
        
        /// <summary>
        /// Gets/Sets the circuit type.
        /// </summary>
        public string CircuitType { get; set; }

        /// <summary>
        /// Gets/Sets the prescription state.
        /// </summary>
        public int PrescriptionState { get; set; }

        #endregion properties
        
        #region Serialization constructor

        /// <summary>
        /// Serialization constructor.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public DeviceRxDT(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
             // GetObjectData in this class does not add these outer version keys, so they must
             // already be in the stream. If either is absent, GetInt32 throws
             // SerializationException.
             int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
                    int schemaVersionMinor = info.GetInt32("schemaVersionMinor");

                    // Only outer major 4 is accepted, and any other value throws. The minor value
                    // is used only in the message, so a stream stamped 3.2 fails with 'Invalid
                    // Schema Version, 3.2'.
                    switch (schemaVersionMajor)
                    {
                        case (4):
                            DataDeSerialize(info);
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
            // Base keys go in first. The names added below must not clash with any base key,
            // because SerializationInfo.AddValue throws on a duplicate name.
            base.GetObjectData(info, context);

            // This pair versions the prescription block separately from the outer schema version,
            // and it is the pair that DataDeSerialize checks.
            info.AddValue("presSchemaVersionMajor", PRES_SCHEMA_VERSION_MAJOR);
            info.AddValue("presSchemaVersionMinor", PRES_SCHEMA_VERSION_MINOR);

            info.AddValue("deviceCode", this.DeviceCode);
            info.AddValue("comments", this.Comments);
            // Passing the declared type for the Guid, string and bool values is optional. The
            // reader pulls each value back with the matching getter or a typed GetValue.
            info.AddValue("prescribedBy", this.PrescribedBy, typeof(Guid));
            info.AddValue("serialNumber_LotNumber", this.SerialNumber_LotNumber);
            info.AddValue("unitModelNumber", this.UnitModelNumber, typeof(string));
            info.AddValue("checkSum", this.CheckSum);
            info.AddValue("deleted", this.Deleted, typeof(bool));
            info.AddValue("circuitType", this.CircuitType);
            // The key is spelled 'precriptionState' on both the write side and the read side.
            // Changing the spelling on one side alone breaks loading of data written by the other.
            info.AddValue("precriptionState", this.PrescriptionState);
            // The lists are stored as object graphs, so their element types must be serializable
            // as well. A null list is stored as null and comes back as null.
            info.AddValue("prescriptionHistories", this.PrescriptionHistories, typeof(IList<PrescriptionHistoryDT>));
            info.AddValue("prescriptionSettingsWrappers", this.PrescriptionSettings, typeof(IList<RxSettingsWrapperDT>));

        }
        #endregion

        #region private methods

        /// <summary>
        /// Helper method to de serialize the data container.
        /// </summary>
        /// <param name="info"></param>
        private void DataDeSerialize(SerializationInfo info)
        {
            // These are the keys GetObjectData fills from PRES_SCHEMA_VERSION_MAJOR and
            // PRES_SCHEMA_VERSION_MINOR.
            int devicePresSchemaVersionMajor = info.GetInt32("presSchemaVersionMajor");
            int devicePresSchemaVersionMinor = info.GetInt32("presSchemaVersionMinor");

            // Only prescription major 1 is readable. The minor value is not checked, so 1.0 and
            // 1.5 read the same set of keys.
            if (devicePresSchemaVersionMajor == 1)
            {
                // Every key read here must be present, because the getters throw
                // SerializationException on a missing name. A field added to GetObjectData
                // therefore cannot also be read in this branch without making older 1.x data fail.
                this.DeviceCode = info.GetString("deviceCode");
                this.Comments = info.GetString("comments");
                this.PrescribedBy = (Guid)info.GetValue("prescribedBy", typeof(Guid));
                this.SerialNumber_LotNumber = info.GetString("serialNumber_LotNumber");
                this.UnitModelNumber = info.GetString("unitModelNumber");
                this.CheckSum = info.GetInt32("checkSum");
                this.Deleted = info.GetBoolean("deleted");
                this.CircuitType = info.GetString("circuitType");
                this.PrescriptionState = info.GetInt32("precriptionState");
                // The casts need the stored objects to implement these list interfaces. A list
                // that was stored as null casts to null.
                this.PrescriptionHistories = (IList<PrescriptionHistoryDT>)info.GetValue("prescriptionHistories", typeof(IList<PrescriptionHistoryDT>));
                this.PrescriptionSettings = (IList<RxSettingsWrapperDT>)info.GetValue("prescriptionSettingsWrappers", typeof(IList<RxSettingsWrapperDT>));
            }
            else
            {
                // Any other prescription major stops deserialization, and the message carries both
                // version numbers.
                throw new Exception("Invalid Prescription Major Encountered. Version Major : " + devicePresSchemaVersionMajor + "  Version Minor : " + devicePresSchemaVersionMinor);

            }
        }
        #endregion private methods

        #region interface implementation

        /// <summary>
        /// Part of IEquatable implementation.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(DeviceRxDT other)
        {
            // other is dereferenced without a check, so it must not be null.
            bool retVal = false;

            // Strings compare by value through ==, and two null strings count as equal.
            // PrescriptionID, PrescriptionHistories and PrescriptionSettings take no part, so
            // records that differ only in those are reported equal.
            if (InteractionGUID == other.InteractionGUID
                && InteractionType == other.InteractionType
                && InteractionTime == other.InteractionTime
                && LastUpdate == other.LastUpdate
                && CreatedBy == other.CreatedBy
                && EntityId == other.EntityId
                && DeviceCode == other.DeviceCode
                && Comments == other.Comments
                && PrescribedBy == other.PrescribedBy
                && SerialNumber_LotNumber == other.SerialNumber_LotNumber
                && CheckSum == other.CheckSum
                && UnitModelNumber == other.UnitModelNumber
                && Deleted == other.Deleted
                && CircuitType == other.CircuitType
                && PrescriptionState == other.PrescriptionState
                )
            {
                retVal = true;
            }

            return retVal;
        }

        #endregion

    }
}
