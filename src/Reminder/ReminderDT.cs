using System;
using System.Runtime.Serialization;
using Encore.DataContainers;

namespace EncorePro.DAL.Interface.DataContainers.Reminder
{
  /// <summary>
  /// The reminder data transfer object
  /// </summary>
  [Serializable]
  public class ReminderDT : DataContainerBase, ISerializable, IEquatable<ReminderDT>
  {
    #region Constants

    /// <summary>
    /// Minor version 1 added the deleted flag. The reader accepts major 1 with any minor value.
    /// </summary>
    private const int SCHEMA_VERSION_MAJOR = 1;
    private const int SCHEMA_VERSION_MINOR = 1;
    #endregion

    #region Constructor(s)

    /// <summary>
    /// Constructor
    /// </summary>
    public ReminderDT()
    {
    }

    #endregion
    #region Properties

    /// <summary>
    /// Status to indicate whether the reminder is completed or not
    /// </summary>
    public Boolean Completed { get; set; }

    /// <summary>
    /// The date that the reminder was completed
    /// </summary>
    public DateTime CompletedDate { get; set; }

    /// <summary>
    /// The user or system generated date for creation of the reminder
    /// </summary>
    public DateTime CreationDate { get; set; }

    /// <summary>
    /// The user or system generated date for the reminder to become due
    /// </summary>
    public DateTime DueDate { get; set; }

    /// <summary>
    /// The last modified date for the reminder
    /// </summary>
    public DateTime LastUpdate { get; set; }

    /// <summary>
    /// The reminder text
    /// </summary>
    public String ReminderText { get; set; }

    /// <summary>
    /// The external ID or key from CSM
    /// </summary>
    public string EntityId { get; set; }

    /// <summary>
    /// Duration for reminder
    /// </summary>
    public int Duration { get; set; }

    /// <summary>
    /// Increment for Reminder
    /// </summary>
    public int Increment { get; set; }

    /// <summary>
    /// The guid for the user who created the reminder
    /// </summary>
    public Guid CreatedByGuid { get; set; }

    /// <summary>
    /// Property to mark whether reminder is deleted by this site.
    /// </summary>
    public bool Deleted { get; set; }

    #endregion

    # region Serialization and Deserialization methods

    /// <summary>
    /// Deserialization constructor
    /// </summary>
    /// <param name="info">Specifies the serialization information object. This parameter is passed by the formatter.</param>
    /// <param name="context">Specifies the stream context. This parameter is passed by the formatter.</param>
    protected ReminderDT(SerializationInfo info, StreamingContext context)
    {
      int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
      int schemaVersionMinor = info.GetInt32("schemaVersionMinor");

      switch (schemaVersionMajor)
      {
        case 1:
          this.Completed = info.GetBoolean("completed");
          this.CompletedDate = info.GetDateTime("completedDate");
          this.CreationDate = info.GetDateTime("creationDate");
          this.DueDate = info.GetDateTime("dueDate");
          this.LastUpdate = info.GetDateTime("lastUpdate");
          this.ReminderText = info.GetString("reminderText");
          this.EntityId = info.GetString("entityId");
          this.Duration = info.GetInt32("duration");
          this.Increment = info.GetInt32("increment");
          this.CreatedByGuid = (Guid)info.GetValue("createdByGuid", typeof(Guid));
          // Only minor version 1 carries the deleted key. Every other minor value under major 1
          // reads as not deleted instead of failing on a missing key.
          if (schemaVersionMinor == 1)
          {
              this.Deleted = info.GetBoolean("deleted");
          }
          else
          {
              this.Deleted = false;
          }
          break;
        default:
          throw new Exception(String.Format("Invalid Schema Version, {0}.{1}",
                  schemaVersionMajor, schemaVersionMinor));
      }
    }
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
      info.AddValue("completed", Completed);
      info.AddValue("completedDate", CompletedDate);
      info.AddValue("creationDate", CreationDate);
      info.AddValue("dueDate", DueDate);
      info.AddValue("lastUpdate", LastUpdate);
      info.AddValue("reminderText", ReminderText);
      info.AddValue("entityId", EntityId);
      info.AddValue("duration", Duration);
      info.AddValue("increment", Increment);
      info.AddValue("createdByGuid", CreatedByGuid, typeof(Guid));
      // Deleted is always written, which matches SCHEMA_VERSION_MINOR being 1 on this side.
      info.AddValue("deleted", Deleted);
    }

    #endregion
    #region IEquatable<ReminderDT>  Members

    /// <summary>
    /// Determines whether the specified <see cref="ReminderDT"/> is equal to the specified <see cref="ReminderDT"/>.
    /// </summary>
    /// <param name="other">ReminderDT object to compare to this ReminderDT object.</param>
    /// <returns>Returns true if equal; otherwise false.</returns>
    public bool Equals(ReminderDT other)
    {
      Boolean retVal = false;
      // Every field, including the Deleted flag, must match. A reminder marked deleted at one site
      // differs from the same reminder at another.
      if (this.Completed == other.Completed
          && this.CompletedDate == other.CompletedDate
          && this.CreationDate == other.CreationDate
          && this.DueDate == other.DueDate
          && this.LastUpdate == other.LastUpdate
          && this.ReminderText == other.ReminderText
          && this.EntityId == other.EntityId
          && this.Duration == other.Duration
          && this.Increment == other.Increment)
        if (CreatedByGuid.Equals(other.CreatedByGuid) && Deleted == other.Deleted)
          retVal = true;
      
      return retVal;
    }

    #endregion
  }
}
