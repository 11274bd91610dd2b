/*
 * Interaction record for a prescribed accessory, adding a description, equipment type, comments,
 * prescriber, serial or lot number, history list and prescription id to the InteractionBaseDT
 * fields. Serialization runs the base writer first, which stores the base schema version, then
 * adds an accessory version pair and its own fields to the same SerializationInfo. Deserialization
 * lets the base constructor read the base fields and then switches on that base major: base majors
 * 1 to 3 read the accessory fields directly, while base major 4 first checks the accessory version
 * keys. Equals compares the base and accessory scalar fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Encore.DataContainers;
using EncorePro.DAL.Interface.DataContainers.Prescription;


namespace EncorePro.DAL.Interface.DataContainers.Interaction
{

    [Serializable]
    public class AccessoryPrescriptionDT : InteractionBaseDT, ISerializable, IEquatable<AccessoryPrescriptionDT>
    {
        #region version control
        /// <summary>
        /// Version of the accessory-specific key set, written alongside the base version. It is
        /// checked only when the base major is 4.
        /// </summary>
        private const int ACCESSORY_SCHEMA_VERSION_MAJOR = 1;
        private const int ACCESSORY_SCHEMA_VERSION_MINOR = 0;
        #endregion

        public AccessoryPrescriptionDT()
        {
        }

        public string Description { get; set; }
        public EquipmentType EquipmentType { get; set; }
        public string Comments { get; set; }
        public Guid PrescribedBy { get; set; }
        public string SerialNumber_LotNumber { get; set; }
        public IList<PrescriptionHistoryDT> PrescriptionHistories { get; set; }
        public int PrescriptionID { get; set; }

        #region ISerializable Members

        /// <summary>
        /// By now the base constructor has read the base fields. The base major read here selects
        /// how the accessory fields are found; for example, a stream written now carries major 4
        /// and goes through DeserializeV4.
        /// </summary>
        protected AccessoryPrescriptionDT(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
            int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
            int schemaVersionMinor = info.GetInt32("schemaVersionMinor");
            switch (schemaVersionMajor)
            {
                case 1:
                    DeserializeV1(info);
                    break;

                case 2:
                case 3:
                    DeserializeV2(info);
                    break;

                case 4:
                    DeserializeV4(info);
                    break;

                default:
                    throw new Exception("Invalid Interaction Base Schema Version, " + schemaVersionMajor + "." + schemaVersionMinor);
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("accessorySchemaVersionMajor", ACCESSORY_SCHEMA_VERSION_MAJOR);
            info.AddValue("accessorySchemaVersionMinor", ACCESSORY_SCHEMA_VERSION_MINOR);

            info.AddValue("description", this.Description);
            // The enum is stored as its integer value, so reading it back casts the int without
            // checking that it is a defined EquipmentType.
            int equipmentType = (int)this.EquipmentType;
            info.AddValue("equipmentType", equipmentType);
            info.AddValue("comments", this.Comments);
            info.AddValue("prescribedBy", this.PrescribedBy, typeof(Guid));
            info.AddValue("serialNumber_LotNumber", this.SerialNumber_LotNumber);
            // The list is stored as one object entry, and the formatter handles its
            // PrescriptionHistoryDT elements as part of the object graph.
            info.AddValue("prescriptionHistories", this.PrescriptionHistories, typeof(IList<PrescriptionHistoryDT>));
            // Key strings here and in the readers must stay identical, character for character, or
            // stored streams will not load.
            info.AddValue("prescritptionID", this.PrescriptionID);
        }

        /// <summary>
        /// Used only for base major 4. A stream with accessorySchemaVersionMajor 1 reads the same
        /// fields as base majors 2 and 3, and any other accessory major throws.
        /// </summary>
        void DeserializeV4(SerializationInfo info)
        {
            int accessorySchemaVersionMajor = info.GetInt32("accessorySchemaVersionMajor");
            int accessorySchemaVersionMinor = info.GetInt32("accessorySchemaVersionMinor");
            switch (accessorySchemaVersionMajor)
            {
                case 1:
                    DeserializeV2(info);
                    break;

                default:
                    throw new Exception("Invalid Accessory Version Major Encountered. Version Major is : "
                        + accessorySchemaVersionMajor + ". Version Minor is : " + accessorySchemaVersionMinor);
            }
        }


        /// <summary>
        /// Reads the same keys as DeserializeV2. Base major 1 streams have no accessory version
        /// pair, so none is read.
        /// </summary>
        void DeserializeV1(SerializationInfo info)
        {
            this.Description = info.GetString("description");
            int equipmentType = info.GetInt32("equipmentType");
            this.EquipmentType = (EquipmentType)equipmentType;
            this.Comments = info.GetString("comments");
            this.PrescribedBy = (Guid)info.GetValue("prescribedBy", typeof(Guid));
            this.SerialNumber_LotNumber = info.GetString("serialNumber_LotNumber");
            this.PrescriptionHistories = (IList<PrescriptionHistoryDT>)info.GetValue("prescriptionHistories", typeof(IList<PrescriptionHistoryDT>));
            this.PrescriptionID = info.GetInt32("prescritptionID");
        }

        void DeserializeV2(SerializationInfo info)
        {
            this.Description = info.GetString("description");
            int equipmentType = info.GetInt32("equipmentType");
            this.EquipmentType = (EquipmentType)equipmentType;
            this.Comments = info.GetString("comments");
            this.PrescribedBy = (Guid)info.GetValue("prescribedBy", typeof(Guid));
            this.SerialNumber_LotNumber = info.GetString("serialNumber_LotNumber");
            this.PrescriptionHistories = (IList<PrescriptionHistoryDT>)info.GetValue("prescriptionHistories", typeof(IList<PrescriptionHistoryDT>));
            this.PrescriptionID = info.GetInt32("prescritptionID");
        }


        #endregion
        /// <summary>
        ///This method checks the equality of the AccessoryPrescriptionDT object with the one passed in the parameter on the
        ///value assigned to all the properties 
        /// </summary>
        /// <param name="other"></param>
        /// <returns>True, if all the values are equal</returns>
        public bool Equals(AccessoryPrescriptionDT other)
        {
            bool returnValue = false;

            // other must not be null, since its properties are read directly. Strings match by
            // content and DateTime values by ticks. PrescriptionHistories is not compared, so two
            // records that differ only in history are equal.
            if (this.InteractionGUID == other.InteractionGUID &&
                this.InteractionType == other.InteractionType &&
                this.InteractionTime == other.InteractionTime &&
                this.LastUpdate == other.LastUpdate &&
                this.CreatedBy == other.CreatedBy &&
                this.EntityId == other.EntityId &&
                this.Description == other.Description &&
                this.EquipmentType == other.EquipmentType &&
                this.Comments == other.Comments &&
                this.PrescribedBy == other.PrescribedBy &&
                this.SerialNumber_LotNumber == other.SerialNumber_LotNumber &&
                this.PrescriptionID == other.PrescriptionID)
            {
                returnValue = true;
            }

            return returnValue;
        }

    }
}
