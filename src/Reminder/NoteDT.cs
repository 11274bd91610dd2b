using System;
using System.Runtime.Serialization;
using Encore.DataContainers;

namespace EncorePro.DAL.Interface.DataContainers.Reminder
{
  /// <summary>
  /// The note data transfer object
  /// </summary>
  [Serializable]
  public class NoteDT : DataContainerBase, ISerializable, IEquatable<NoteDT>
  {
    #region Constants

    /// <summary>
    /// These constants are public, unlike those in the other containers, so other code can read the
    /// note schema version.
    /// </summary>
    public const int SCHEMA_VERSION_MAJOR = 1;
    public const int SCHEMA_VERSION_MINOR = 0;
    #endregion

    #region Constructor(s)

    /// <summary>
    /// Constructor
    /// </summary>
    public NoteDT()
    {
    }

    #endregion
    #region Properties

    /// <summary>
    /// The note type value
    /// </summary>
    public int NoteType { get; set; }

    /// <summary>
    /// The notes ToUserGuid value
    /// </summary>
    public Guid ToUserGuid { get; set; }

    /// <summary>
    /// The notes FromUserGuid value
    /// </summary>
    public Guid FromUserGuid { get; set; }

    /// <summary>
    /// The note Text value
    /// </summary>
    public string NoteText { get; set; }

    /// <summary>
    /// The datetime the notes was created
    /// </summary>
    public DateTime DateCreated { get; set; }

    /// <summary>
    /// The guid id for the note
    /// </summary>
    public Guid NoteGuid { get; set; }
    #endregion

    # region Serialization and Deserialization methods

    /// <summary>
    /// Populates a System.Runtime.Serialization.SerializationInfo with the data needed
    /// to serialize the target object.
    /// </summary>
    /// <param name="info">The System.Runtime.Serialization.SerializationInfo to populate with data.</param>
    /// <param name="context">The destination (see System.Runtime.Serialization.StreamingContext) for this serialization.</param>
    /// <exception cref="System.Security.SecurityException">
    /// The caller does not have the required permission.
    /// </exception>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
      info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);
      info.AddValue("noteType", NoteType);
      info.AddValue("toUserGuid", ToUserGuid, typeof(Guid));
      info.AddValue("fromUserGuid", FromUserGuid, typeof(Guid));
      info.AddValue("noteText", NoteText);
      // DateCreated is written as a boxed DateTime and read back with GetDateTime under the same
      // key.
      info.AddValue("dateCreated", DateCreated, typeof(DateTime));
      info.AddValue("noteGuid", NoteGuid, typeof(Guid));
    }
    /// <summary>
    /// Deserialization constructor
    /// </summary>
    /// <param name="info">Specifies the serialization information object. This parameter is passed by the formatter.</param>
    /// <param name="context">Specifies the stream context. This parameter is passed by the formatter.</param>
    protected NoteDT(SerializationInfo info, StreamingContext context)
    {
      int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
      int schemaVersionMinor = info.GetInt32("schemaVersionMinor");

      switch (schemaVersionMajor)
      {
        case 1:
          this.NoteType = info.GetInt32("noteType");
          this.ToUserGuid = (Guid)info.GetValue("toUserGuid", typeof(Guid));
          this.FromUserGuid = (Guid)info.GetValue("fromUserGuid", typeof(Guid));
          this.NoteText = info.GetString("noteText");
          this.DateCreated = info.GetDateTime("dateCreated");
          this.NoteGuid = (Guid)info.GetValue("noteGuid", typeof(Guid));
          break;
        default:
          throw new Exception(String.Format("Invalid Schema Version, {0}.{1}",
                  schemaVersionMajor, schemaVersionMinor));
      }
    }

    #endregion
    #region IEquatable<NoteDT>  Members

    /// <summary>
    /// Determines whether the specified <see cref="NoteDT"/> is equal to the specified <see cref="NoteDT"/>.
    /// </summary>
    /// <param name="other">NoteDT object to compare to this NoteDT object.</param>
    /// <returns>Returns true if equal; otherwise false.</returns>
    public bool Equals(NoteDT other)
    {
      Boolean retVal = false;
      // The nested ifs require every field to match. NoteText is compared with string.Equals, so
      // it is case-sensitive and two null texts count as equal.
      if(NoteType == other.NoteType)
        if(ToUserGuid.Equals(other.ToUserGuid))
          if(FromUserGuid.Equals(other.FromUserGuid))
            if (string.Equals(NoteText, other.NoteText))
              if (DateCreated.Equals(other.DateCreated))
                if (NoteGuid.Equals(other.NoteGuid))
                  retVal = true;
      
      return retVal;
    }

    #endregion
  }
}
