/*
 * Serializable record linking an entity id and an EntityType to a Guid, written and read through
 * ISerializable under a major/minor schema version. GetObjectData stores both version numbers and
 * then the three fields. The deserialization constructor reads the versions back and accepts only
 * major 1, and its keys must match those GetObjectData writes.
 */
using System;using System.Runtime.Serialization;

namespace EncorePro.DAL.Interface.DataContainers.Import{
	
	[Serializable]
	public class EntityMapping : DataContainerBase, ISerializable
	{
        #region version control
        private const int SCHEMA_VERSION_MAJOR = 1;
        private const int SCHEMA_VERSION_MINOR = 0;
        #endregion


        private string entityId;
		private EntityType entityType;
		private Guid epGuid;

        public EntityMapping()
        {
        }
        public string EntityId
		{
			get{ return entityId; }
			set{ entityId = value; }
		}

		public EntityType EntityType
		{
			get{ return entityType; }
			set{ entityType = value; }
		}

		public Guid EPGuid
		{
			get{ return epGuid; }
			set{ epGuid = value; }
		}
		
		#region ISerializable Members
		public EntityMapping(SerializationInfo info, StreamingContext context)
		{
			
			int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
			int schemaVersionMinor = info.GetInt32("schemaVersionMinor");
			switch(schemaVersionMajor)
			{
				case 1:
					this.EntityId = info.GetString("entityID");
					this.EntityType = (EntityType)info.GetValue("entityType", typeof(EntityType));
					// The Guid key is "eaGuid", not the property name. Reader and writer must keep
					// the same string, or earlier streams stop deserializing.
					this.EPGuid = (Guid)info.GetValue( "eaGuid", typeof(Guid));
					
					break;
				
				default :
					// Any other major, for example 2.0, ends deserialization with this exception.
					// The minor appears only in the message.
					throw new Exception("Invalid Schema Version, " + schemaVersionMajor + "." + schemaVersionMinor);
			}
		}
		
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
			info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);

			info.AddValue("entityID", this.entityId);
			info.AddValue("entityType", this.entityType, typeof(EntityType));
			info.AddValue("eaGuid", this.epGuid, typeof(Guid) );
		}
        #endregion


    }

}
