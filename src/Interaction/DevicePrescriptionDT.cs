/*
 * Interaction record for a prescribed device, holding device id, unit mode, comments, prescriber,
 * prescription id, serial or lot number, model number, checksum, a deleted flag and lists of
 * prescription histories and settings. It writes these after the InteractionBaseDT fields in one
 * SerializationInfo with no version pair of its own, so the base major version alone decides how
 * they are read back. Equals compares the base scalars and its own scalars but neither list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Encore.DataContainers;
using EncorePro.DAL.Interface.DataContainers.Prescription;

namespace EncorePro.DAL.Interface.DataContainers.Interaction
{

    [Serializable]
    public class DevicePrescriptionDT : InteractionBaseDT, ISerializable, IEquatable<DevicePrescriptionDT>
    {
        public DevicePrescriptionDT()
        {
        }

        public int DeviceID { get; set; }
        public UnitModes UnitMode { get; set; }
        public string Comments { get; set; }
        public Guid PrescribedBy { get; set; }
        public int PrescriptionID { get; set; }
        public string SerialNumber_LotNumber { get; set; }
        public string UnitModelNumber { get; set; }
        public int CheckSum { get; set; }
        public bool Deleted { get; set; }
        public IList<PrescriptionHistoryDT> PrescriptionHistories { get; set; }
        public IList<PrescriptionSettingsDT> PrescriptionSettings { get; set; }

        #region ISerializable Members

        /// <summary>
        /// Base majors 1 to 4 all go through DeserializeV1; 4 is the current base version.
        /// </summary>
        public DevicePrescriptionDT(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // The base constructor has already read the base fields and version. The version is
            // read again from the same keys to choose the device key set.
            int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
            int schemaVersionMinor = info.GetInt32("schemaVersionMinor");
            switch (schemaVersionMajor)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    DeserializeV1(info);
                    break;

                default:
                    throw new Exception("Invalid Schema Version, " + schemaVersionMajor + "." + schemaVersionMinor);
            }
        }
        /// <summary>
        /// Explicitly implemented, so the formatter's interface call reaches it, whereas calling
        /// the public GetObjectData directly writes only the base fields.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("deviceID", this.DeviceID);
            // The enum is stored as an int, and reading casts any integer back to UnitModes.
            int unitMode = (int)this.UnitMode;
            info.AddValue("unitMode", unitMode);
            info.AddValue("comments", this.Comments);
            info.AddValue("prescribedBy", this.PrescribedBy, typeof(Guid));
            info.AddValue("prescritptionID", this.PrescriptionID);
            info.AddValue("serialNumber_LotNumber", this.SerialNumber_LotNumber);
            // Passing typeof(String) records the entry with that type even when the value is null.
            info.AddValue("unitModelNumber", this.UnitModelNumber, typeof(String));
            info.AddValue("checkSum", this.CheckSum);
            info.AddValue("deleted", this.Deleted, typeof(Boolean));
            info.AddValue("prescriptionHistories", this.PrescriptionHistories, typeof(IList<PrescriptionHistoryDT>));
            info.AddValue("prescriptionSettings", this.PrescriptionSettings, typeof(IList<PrescriptionSettingsDT>));
        }

        /// <summary>
        /// This method checks the equality of the DevicePrescriptionDT object on the values assigned 
        /// to all the properties defined 
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(DevicePrescriptionDT other)
        {
            bool returnValue = false;

            // other must not be null. Strings match by content and DateTime values by ticks. The
            // history and settings lists are left out, so two records that differ only in them are
            // equal.
            if (this.InteractionGUID == other.InteractionGUID &&
                this.InteractionType == other.InteractionType &&
                this.InteractionTime == other.InteractionTime &&
                this.LastUpdate == other.LastUpdate &&
                this.CreatedBy == other.CreatedBy &&
                this.EntityId == other.EntityId &&
                this.DeviceID == other.DeviceID &&
                this.UnitMode == other.UnitMode &&
                this.Comments == other.Comments &&
                this.PrescribedBy == other.PrescribedBy &&
                this.PrescriptionID == other.PrescriptionID &&
                this.SerialNumber_LotNumber == other.SerialNumber_LotNumber &&
                this.CheckSum == other.CheckSum &&
                this.UnitModelNumber == other.UnitModelNumber &&
                this.Deleted == other.Deleted)
            {
                returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// Reads every key that GetObjectData writes. A key missing from a stored stream raises
        /// SerializationException and aborts the whole object.
        /// </summary>
        void DeserializeV1(SerializationInfo info)
        {
            this.DeviceID = info.GetInt32("deviceID");
            int unitMode = info.GetInt32("unitMode");
            this.UnitMode = (UnitModes)unitMode;
            this.Comments = info.GetString("comments");
            this.PrescribedBy = (Guid)info.GetValue("prescribedBy", typeof(Guid));
            this.PrescriptionID = info.GetInt32("prescritptionID");
            this.SerialNumber_LotNumber = info.GetString("serialNumber_LotNumber");
            this.UnitModelNumber = info.GetString("unitModelNumber");
            this.CheckSum = info.GetInt32("checkSum");
            this.Deleted = info.GetBoolean("deleted");
            // Lists come back as the objects the formatter rebuilt, or null if null was written.
            this.PrescriptionHistories = (IList<PrescriptionHistoryDT>)info.GetValue("prescriptionHistories", typeof(IList<PrescriptionHistoryDT>));
            this.PrescriptionSettings = (IList<PrescriptionSettingsDT>)info.GetValue("prescriptionSettings", typeof(IList<PrescriptionSettingsDT>));

        }
        #endregion

    }

}
