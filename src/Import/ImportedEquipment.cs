/*
 * Serializable description of a piece of equipment: an integer id, text and an EquipmentType.
 * Serialization writes schema version 1.0 and then the three values under the keys Id, Description
 * and Type. The deserialization constructor checks the major version before reading them back.
 */
using System;
using System.Runtime.Serialization;
using Encore.DataContainers;

namespace EncorePro.DAL.Interface.DataContainers.Import{
	
	[Serializable]
	public class ImportedEquipment : DataContainerBase, ISerializable
	{
        #region version control
        private const int SCHEMA_VERSION_MAJOR = 1;
        private const int SCHEMA_VERSION_MINOR = 0;
        #endregion

        private int _id;
        private string _description;
        private EquipmentType _type;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public EquipmentType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public ImportedEquipment()
        {
        }

        /// <summary>
        /// The formatter calls this when rebuilding the object. The major version decides which key
        /// set is read, and only major 1 is known.
        /// </summary>
        public ImportedEquipment(SerializationInfo info, StreamingContext context)
        {

            int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
            int schemaVersionMinor = info.GetInt32("schemaVersionMinor");
            switch (schemaVersionMajor)
            {
                case 1:
                    this.Id = info.GetInt32("Id");
                    this.Description = info.GetString("Description");
                    // The enum is stored as an EquipmentType object here, not as an int as the
                    // interaction containers do.
                    this.Type = (EquipmentType)info.GetValue("Type", typeof(EquipmentType));
                    break;

                default :
                    throw new Exception("Invalid Schema Version, " + schemaVersionMajor + "." + schemaVersionMinor);
            }
        }

        /// <summary>
        /// Virtual so a subclass can extend the same SerializationInfo after calling this. The keys
        /// written here must match the constructor's reads exactly.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
            info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);

            info.AddValue("Id", this._id);
            info.AddValue("Description", this._description);
            info.AddValue("Type", this._type, typeof(EquipmentType));
        }
	}

}
