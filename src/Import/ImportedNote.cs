/*
 * Serializable note with an integer id, text and a NoteType. Schema version 1.0 is written ahead
 * of the keys Id, NoteText and Type, and the deserialization constructor reads them back only when
 * the major version is 1.
 */
using System;
using System.Runtime.Serialization;
using Encore.DataContainers;

namespace EncorePro.DAL.Interface.DataContainers.Import{
	
	[Serializable]
	public class ImportedNote : DataContainerBase, ISerializable
	{
		#region version control
		private const int SCHEMA_VERSION_MAJOR = 1;
		private const int SCHEMA_VERSION_MINOR = 0;
		#endregion

		private int _id;
		private string _noteText;
		private NoteType _type;

		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		public string NoteText
		{
			get { return _noteText; }
			set { _noteText = value; }
		}

		public NoteType Type
		{
			get { return _type; }
			set { _type = value; }
		}

		public ImportedNote()
		{
		}

		public ImportedNote(SerializationInfo info, StreamingContext context)
		{

			int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
			int schemaVersionMinor = info.GetInt32("schemaVersionMinor");
			switch (schemaVersionMajor)
			{
				case 1:
					this.Id = info.GetInt32("Id");
					this.NoteText = info.GetString("NoteText");
					this.Type = (NoteType)info.GetValue("Type", typeof(NoteType));
					break;

				default :
					// A stream with any other major, for example 2.3, is rejected with this
					// message instead of being partly read.
					throw new Exception("Invalid Schema Version, " + schemaVersionMajor + "." + schemaVersionMinor);
			}
		}

		/// <summary>
		/// Virtual so a subclass can add fields after these. Renaming a key here without changing
		/// the constructor breaks round trips.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
			info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);

			info.AddValue("Id", this._id);
			info.AddValue("NoteText", this._noteText);
			info.AddValue("Type", this._type, typeof(NoteType));
		}
	}

}
