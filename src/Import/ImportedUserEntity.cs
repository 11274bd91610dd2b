/*
 * Extends ImportedEntity with a username stored in the same SerializationInfo. The base
 * constructor first reads the shared version keys and the base fields, then this constructor reads
 * the versions again to pick its own key set. GetObjectData runs the base writer before adding
 * username, so one version pair covers both classes.
 */
using System;
using System.Runtime.Serialization;

namespace EncorePro.DAL.Interface.DataContainers.Import{
	
	[Serializable]
	public class ImportedUserEntity : ImportedEntity, ISerializable
	{
        #region Constructors
        public ImportedUserEntity()
        {
        }
        #endregion

        private string username;
        
        #region Properties
        public string Username
		{
			get{return username;}
			set{username = value;}
		}
        #endregion
        #region ISerializable Members

        public ImportedUserEntity(SerializationInfo info, StreamingContext context) : base( info, context)
		{
			int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
			int schemaVersionMinor = info.GetInt32("schemaVersionMinor");
			switch(schemaVersionMajor)
			{
				case 1:
					this.Username = info.GetString("username");
					break;
				
				default :
					throw new Exception("Invalid Schema Version, " + schemaVersionMajor + "." + schemaVersionMinor);
			}
		}
		
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
            base.GetObjectData(info, context);
            
            info.AddValue("username", this.username);
		}
        #endregion
	}

}
