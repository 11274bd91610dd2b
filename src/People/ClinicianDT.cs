/*
 * Holds a clinician's name parts, title, entity and office Guids, active flag, two timestamps and
 * an integer role as a record that is serialized through ISerializable and compared by value.
 * GetObjectData writes a major 1, minor 0 header and one keyed entry per property. The
 * serialization constructor rejects any other major version and reads the same keys back. Equals
 * compares all ten properties.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

namespace EncorePro.DAL.Interface.DataContainers.People
{
  [Serializable]
  public class ClinicianDT: DataContainerBase, ISerializable, IEquatable<ClinicianDT>
  {
        public ClinicianDT()
    {
    }

    #region Constants
    /// <summary>
    /// The reader accepts only this major number. The minor number is written but used on reading
    /// only in the error message.
    /// </summary>
    private const int SCHEMA_VERSION_MAJOR = 1;
    private const int SCHEMA_VERSION_MINOR = 0;
    #endregion ///< Constants


    #region Properties
    public String FirstName
    {
      get;
      set;
    }

    public String LastName
    {
      get;
      set;
    }

    public String MiddleName
    {
      get;
      set;
    }

    public String Title
    {
      get;
      set;
    }

    public Guid EntityId
    {
      get;
      set;
    }

    public Guid OfficeGuid
    {
      get;
      set;
    }

    public Boolean Active
    {
      get;
      set;
    }

    public DateTime LastUpdate
    {
      get;
      set;
    }

    public DateTime DateCreated
    {
      get;
      set;
    }

    public int ClinicianRole
    {
        get;
        set;
    }

    #endregion ///< Properties


    #region ISerializable Members
    /// <summary>
    /// Each Get call throws SerializationException if its key is absent. For example, data without
    /// a clinicianRole entry cannot be read here even though every other field is present.
    /// </summary>
    public ClinicianDT(SerializationInfo info, StreamingContext context)
    {
        int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
        int schemaVersionMinor = info.GetInt32("schemaVersionMinor");

        switch (schemaVersionMajor)
        {
            case ClinicianDT.SCHEMA_VERSION_MAJOR:
                {
                    this.FirstName = info.GetString("firstName");
                    this.LastName = info.GetString("lastName");
                    this.MiddleName = info.GetString("middleName");
                    this.Title = info.GetString("title");
                    // Guids are fetched as object and unboxed, because SerializationInfo has no
                    // Guid-specific getter. The two keys match the writer's spelling.
                    this.EntityId = (Guid)info.GetValue("entityID", typeof(Guid));
                    this.OfficeGuid = (Guid)info.GetValue("officeGuid", typeof(Guid));
                    this.Active = info.GetBoolean("active");
                    this.LastUpdate = info.GetDateTime("lastUpdate");
                    this.DateCreated = info.GetDateTime("dateCreated");
                    this.ClinicianRole = info.GetInt32("clinicianRole");
                    break;
                }

            default:
                {
                    // For example, major 0 data throws "Invalid Schema Version, 0.x", where x is
                    // the stored minor number.
                    throw new Exception("Invalid Schema Version, " + schemaVersionMajor.ToString() + "." + schemaVersionMinor.ToString());
                }
        }
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        // Version Information
        info.AddValue("schemaVersionMajor", ClinicianDT.SCHEMA_VERSION_MAJOR);
        info.AddValue("schemaVersionMinor", ClinicianDT.SCHEMA_VERSION_MINOR);

        info.AddValue("firstName", this.FirstName);
        info.AddValue("lastName", this.LastName);
        info.AddValue("middleName", this.MiddleName);
        info.AddValue("title", this.Title);
        info.AddValue("entityID", this.EntityId, typeof(Guid));
        info.AddValue("officeGuid", this.OfficeGuid, typeof(Guid));
        info.AddValue("active", this.Active);
        info.AddValue("lastUpdate", this.LastUpdate);
        info.AddValue("dateCreated", this.DateCreated);
        // ClinicianRole goes out as a plain int under clinicianRole and is read back with
        // GetInt32.
        info.AddValue("clinicianRole", ClinicianRole);
    }
    #endregion ///< ISerializable Members

    #region IEquatable<ClinicianDT> Members

    /// <summary>
    /// Expects a non-null other. Strings compare by ordinal value, and DateTime fields compare by
    /// ticks, ignoring Kind.
    /// </summary>
    public bool Equals(ClinicianDT other)
    {
        bool ret = false;

        if (this.FirstName == other.FirstName
          && this.LastName == other.LastName
          && this.MiddleName == other.MiddleName
          && this.Title == other.Title
          && this.EntityId == other.EntityId
          && this.OfficeGuid == other.OfficeGuid
          && this.Active == other.Active
          && this.LastUpdate == other.LastUpdate
          && this.DateCreated == other.DateCreated
          && this.ClinicianRole == other.ClinicianRole)
        {
            ret = true;
        }

        return ret;
    }

    #endregion ///< IEquatable<ClinicianDT> Members
  }
}
