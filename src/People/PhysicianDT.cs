using System;
using System.Runtime.Serialization;
using Encore.DataContainers;

namespace EncorePro.DAL.Interface.DataContainers.People
{
  /// <summary>
  /// The physician data transfer object
  /// </summary>
  [Serializable]
  public class PhysicianDT : DataContainerBase, ISerializable, IEquatable<PhysicianDT>
  {
    #region Constants

    /// <summary>
    /// Bump the major version when a field is removed or renamed, because any major version other
    /// than 1 is rejected on read. Bump the minor version for additive fields.
    /// </summary>
    private const int SCHEMA_VERSION_MAJOR = 1;
    private const int SCHEMA_VERSION_MINOR = 0;

    #endregion

    #region Constructor(s)

    /// <summary>
    /// Constructor
    /// </summary>
    public PhysicianDT()
    {
    }

    #endregion

    #region Properties

    /// <summary>
    /// Physician first name
    /// </summary>
    public string FirstName { get; set; }
     
    /// <summary>
    /// Last Name
    /// </summary>
    public string LastName { get; set; }

    /// <summary>
    /// Middle Name
    /// </summary>
    public string MiddleName { get; set; }

    /// <summary>
    /// Title
    /// </summary>
    public string Title { get; set; }
    
    /// <summary>
    /// NPI
    /// </summary>
    public string UniquePhysicianId { get; set; }

    /// <summary>
    /// Specialty
    /// </summary>
    public string Specialty { get; set; }

    /// <summary>
    /// Group Practice
    /// </summary>
    public string GroupPractice { get; set; }

    /// <summary>
    /// Hospital Affiliation
    /// </summary>
    public string HospitalAffiliation { get; set; }

    /// <summary>
    /// Address1
    /// </summary>
    public string Address1 { get; set; }

    /// <summary>
    /// Address2
    /// </summary>
    public string Address2 { get; set; }

    /// <summary>
    /// City
    /// </summary>
    public string City { get; set; }

    /// <summary>
    /// State
    /// </summary>
    public string State { get; set; }

    /// <summary>
    /// Postal Code
    /// </summary>
    public string PostalCode { get; set; }

    /// <summary>
    /// Country
    /// </summary>
    public string Country { get; set; }

    /// <summary>
    /// Work phone
    /// </summary>
    public string WorkPhone { get; set; }

    /// <summary>
    /// Fax
    /// </summary>
    public string Fax { get; set; }

    /// <summary>
    /// Email address
    /// </summary>
    public string Email { get; set; }

    /// <summary>
    /// Url of physician's website
    /// </summary>
    public string Url { get; set; }

    /// <summary>
    /// The external ID or key from CSM
    /// </summary>
    public string EntityId { get; set; }

    /// <summary>
    /// Indicator for physican status
    /// </summary>
    public Boolean Active { get; set; }

    /// <summary>
    /// The last update to the physician container
    /// </summary>
    public DateTime LastUpdate { get; set; }

    /// <summary>
    /// The date of creation for the physician container
    /// </summary>
    public DateTime DateCreated { get; set; }

    /// <summary>
    /// Payer Office Guid.
    /// </summary>
    public Guid OfficeGUID { get; set; }
    #endregion

    # region Serialization and Deserialization methods

    /// <summary>
    /// Deserialization constructor
    /// </summary>
    /// <param name="info">Specifies the serialization information object. This parameter is passed by the formatter.</param>
    /// <param name="context">Specifies the stream context. This parameter is passed by the formatter.</param>
    public PhysicianDT(SerializationInfo info, StreamingContext context)
    {
      // Both version numbers are read first, so the switch below can decide which field names to
      // expect.
      int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
      int schemaVersionMinor = info.GetInt32("schemaVersionMinor");

      switch (schemaVersionMajor)
      {
        case 1:
          // The office GUID is read by name, so the order of reads here does not have to match the
          // order of writes.
          this.OfficeGUID = (Guid )info.GetValue("officeGuid",typeof(Guid));

          this.FirstName = info.GetString("firstName");
          this.LastName = info.GetString("lastName");
          this.MiddleName = info.GetString("middleName");
          this.Title = info.GetString("title");
          this.UniquePhysicianId = info.GetString("uniquePhysicianID");
          this.Specialty = info.GetString("specialty");
          this.GroupPractice = info.GetString("groupPractice");
          this.HospitalAffiliation = info.GetString("hospitalAffiliation");
          this.Address1 = info.GetString("address1");
          this.Address2 = info.GetString("address2");
          this.City = info.GetString("city");
          this.State = info.GetString("state");
          this.PostalCode = info.GetString("postalCode");
          this.Country = info.GetString("country");
          this.WorkPhone = info.GetString("workPhone");
          this.Fax = info.GetString("fax");
          this.Email = info.GetString("email");
          this.Url = info.GetString("url");
          this.EntityId = info.GetString("entityID");
          this.Active = info.GetBoolean("active");
          this.LastUpdate = info.GetDateTime("lastUpdate");
          this.DateCreated = info.GetDateTime("dateCreated");
          
          break;
        default:
          // The minor version appears only in this message. Under major 1 every field below is
          // read regardless of the minor value.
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
      // The version pair is written before any data, and every reader depends on these two names.
      info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
      info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);
      // The key names written here must match the ones read in the deserialization constructor
      // exactly. A renamed key makes deserialization throw.
      info.AddValue("officeGuid", OfficeGUID, typeof(Guid));

      info.AddValue("firstName", this.FirstName);
      info.AddValue("lastName", this.LastName);
      info.AddValue("middleName", this.MiddleName);
      info.AddValue("title", this.Title);
      info.AddValue("uniquePhysicianID", this.UniquePhysicianId);
      info.AddValue("specialty", this.Specialty);
      info.AddValue("groupPractice", this.GroupPractice);
      info.AddValue("hospitalAffiliation", this.HospitalAffiliation);
      info.AddValue("address1", this.Address1);
      info.AddValue("address2", this.Address2);
      info.AddValue("city", this.City);
      info.AddValue("state", this.State);
      info.AddValue("postalCode", this.PostalCode);
      info.AddValue("country", this.Country);
      info.AddValue("workPhone", this.WorkPhone);
      info.AddValue("fax", this.Fax);
      info.AddValue("email", this.Email);
      info.AddValue("url", this.Url);
      info.AddValue("entityID", this.EntityId);
      info.AddValue("active", this.Active);
      info.AddValue("lastUpdate", this.LastUpdate);
      info.AddValue("dateCreated", this.DateCreated);
      
    }

    #endregion

    #region IEquatable<PhysicianDT>  Members

    /// <summary>
    /// Determines whether the specified <see cref="PhysicianDT"/> is equal to the specified <see cref="PhysicianDT"/>.
    /// </summary>
    /// <param name="other">PhysicianDT object to compare to this PhysicianDT object.</param>
    /// <returns>Returns true if equal; otherwise false.</returns>
    public bool Equals(PhysicianDT other)
    {
      Boolean retVal = false;

      // Strings are compared with the string == operator, which is case-sensitive and treats null
      // as equal only to null. Two physicians that differ only in LastUpdate are not equal.
      if ((this.FirstName == other.FirstName)
          && (this.LastName == other.LastName)
          && (this.MiddleName == other.MiddleName)
          && (this.Title == other.Title)
          && (this.UniquePhysicianId == other.UniquePhysicianId)
          && (this.Specialty == other.Specialty)
          && (this.GroupPractice == other.GroupPractice)
          && (this.HospitalAffiliation == other.HospitalAffiliation)
          && (this.Address1 == other.Address1)
          && (this.Address2 == other.Address2)
          && (this.City == other.City)
          && (this.State == other.State)
          && (this.PostalCode == other.PostalCode)
          && (this.Country == other.Country)
          && (this.WorkPhone == other.WorkPhone)
          && (this.Fax == other.Fax)
          && (this.Email == other.Email)
          && (this.Url == other.Url)
          && (this.EntityId == other.EntityId)
          && (this.Active == other.Active)
          && (this.LastUpdate == other.LastUpdate)
          && (this.DateCreated == other.DateCreated)
          && (this.OfficeGUID == other.OfficeGUID))
      {
        retVal = true;
      }

      return retVal;
    }

    #endregion
  }
}
