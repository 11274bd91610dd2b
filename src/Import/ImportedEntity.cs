/*
 * Serializable pair of an entity id string and a Guid, using a versioned ISerializable pattern.
 * GetObjectData writes major 1 and minor 0 before the fields, and the deserialization constructor
 * accepts only major 1.
 */
using System;
using System.Runtime.Serialization;

namespace EncorePro.DAL.Interface.DataContainers.Import{
	
	[Serializable]
	public class ImportedEntity : DataContainerBase, ISerializable
	{
        #region version control
        private const int SCHEMA_VERSION_MAJOR = 1;
        private const int SCHEMA_VERSION_MINOR = 0;
        #endregion

        private string entityId;
		private Guid epGuid;

        public ImportedEntity()
        {
        }
        public string EntityId
		{
			get{return entityId;}
			set{entityId = value;}
		}

		public Guid EPGuid
		{
			get{return epGuid;}
			set{epGuid = value;}
		}
		#region ISerializable Members

		/// <summary>
		/// A missing key makes SerializationInfo throw SerializationException. The minor version is
		/// read but used only in the error message.
		/// </summary>
		public ImportedEntity(SerializationInfo info, StreamingContext context)
		{
			
			int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
			int schemaVersionMinor = info.GetInt32("schemaVersionMinor");
			switch(schemaVersionMajor)
			{
				case 1:
					this.EntityId = info.GetString("entityID");
					this.EPGuid = (Guid)info.GetValue("epGuid", typeof(Guid));
					break;
				
				default :
					throw new Exception("Invalid Schema Version, " + schemaVersionMajor + "." + schemaVersionMinor);
			}
		}
		
		/// <summary>
		/// Virtual so ImportedUserEntity can call it first and then append its own field to the
		/// same SerializationInfo.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
			info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);

			info.AddValue("entityID", this.entityId);
			info.AddValue("epGuid", this.epGuid, typeof(Guid));
		}
		#endregion
	}

}
