/*
 * Carries an insurance provider's contact details, plan name and mask replacement values as a flat
 * record that is serialized through ISerializable and compared field by field. GetObjectData
 * writes a version header (major 1, minor 0) and then one named entry per property. The
 * serialization constructor reads that header first and rebuilds the properties from the same
 * keys, so the two key lists must stay in step. Equals compares every property by value.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

namespace EncorePro.DAL.Interface.DataContainers.InsuranceProvider
{
  [Serializable]
  public class InsuranceProviderDT : DataContainerBase, ISerializable, IEquatable<InsuranceProviderDT>
  {
    public InsuranceProviderDT()
    {
    }

    #region Constants
    /// <summary>
    /// The serialization constructor accepts only data whose major version equals this. The minor
    /// number is written, but on reading it appears only in the error message.
    /// </summary>
    private const int SCHEMA_VERSION_MAJOR = 1;
    private const int SCHEMA_VERSION_MINOR = 0;
    #endregion

    #region Properties
    /// <summary>
    /// Name
    /// </summary>
    public string Name { get; set; }
    public string Address1 { get; set; }
    public string Address2 { get; set; }
    public string City { get; set; }
    public string State { get; set; }
    public string PostalCode { get; set; }
    public string Country { get; set; }
    public string WorkPhone { get; set; }
    public string Fax { get; set; }
    public string Email { get; set; }
    public string Url { get; set; }
    public string ContactName { get; set; }
    public Guid EntityId { get; set; }
    public bool Active { get; set; }
    public DateTime LastUpdate { get; set; }
    public string PlanName { get; set; }
    public int MaskReplacementMonths { get; set; }
    public string MaskReplacementRate { get; set; }

    #endregion

    #region Serialization
    /// <summary>
    /// The formatter calls this constructor during deserialization. It reads the version header
    /// before any field. If an entry is absent under its exact key, the Get call throws
    /// SerializationException, so every key written by GetObjectData must be present.
    /// </summary>
    public InsuranceProviderDT(SerializationInfo info, StreamingContext context)
    {
      int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
      int schemaVersionMinor = info.GetInt32("schemaVersionMinor");

      switch (schemaVersionMajor)
      {
        case InsuranceProviderDT.SCHEMA_VERSION_MAJOR:
          {
            this.Name = info.GetString("name");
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
            this.ContactName = info.GetString("contactName");
            // SerializationInfo has no typed Guid getter, so the Guid is fetched as object and
            // unboxed. The key is entityID with a capital ID, which matches the writer.
            this.EntityId = (Guid)info.GetValue("entityID", typeof(Guid));
            this.Active = info.GetBoolean("active");
            this.LastUpdate = info.GetDateTime("lastUpdate");
            this.PlanName = info.GetString("planName");
            this.MaskReplacementMonths = info.GetInt32("maskReplacementMonths");
            this.MaskReplacementRate = info.GetString("maskReplacementRate");            
            break;
          }

        // For example, a stream stamped major 2, minor 0 lands here and throws a plain Exception
        // with the message "Invalid Schema Version, 2.0".
        default:
          {
            throw new Exception("Invalid Schema Version, " + schemaVersionMajor.ToString() + "." + schemaVersionMinor.ToString());
          }
      }
    }

    /// <summary>
    /// These key names are the contract with the constructor above, and renaming one side alone
    /// stops data written by the other from being read. Null strings are stored as null and come
    /// back as null.
    /// </summary>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // Version Information
      info.AddValue("schemaVersionMajor", InsuranceProviderDT.SCHEMA_VERSION_MAJOR);
      info.AddValue("schemaVersionMinor", InsuranceProviderDT.SCHEMA_VERSION_MINOR);


      info.AddValue("name", this.Name);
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
      info.AddValue("contactName", this.ContactName);
      info.AddValue("entityID", this.EntityId, typeof(Guid));
      info.AddValue("active", this.Active);
      info.AddValue("lastUpdate", this.LastUpdate);
      info.AddValue("planName", this.PlanName);
      info.AddValue("maskReplacementMonths", this.MaskReplacementMonths);
      info.AddValue("maskReplacementRate", this.MaskReplacementRate);           
    }
    #endregion

    #region IEquatable<InsuranceProviderDT> Members

    /// <summary>
    /// Expects a non-null other, which is dereferenced without a check. Strings compare by ordinal
    /// value, so two null fields count as equal. LastUpdate uses DateTime equality, which compares
    /// ticks and ignores Kind.
    /// </summary>
    public bool Equals(InsuranceProviderDT other)
    {
      bool ret = false;

      if (this.Name == other.Name
        && this.Address1 == other.Address1
        && this.Address2 == other.Address2
        && this.City == other.City
        && this.State == other.State
        && this.PostalCode == other.PostalCode
        && this.Country == other.Country
        && this.WorkPhone == other.WorkPhone
        && this.Fax == other.Fax
        && this.Email == other.Email
        && this.Url == other.Url
        && this.ContactName == other.ContactName
        && this.EntityId == other.EntityId
        && this.LastUpdate == other.LastUpdate
        && this.PlanName == other.PlanName
        && this.MaskReplacementMonths == other.MaskReplacementMonths
        && this.MaskReplacementRate == other.MaskReplacementRate
        && this.Active == other.Active)
      {
        ret = true;
      }

      return ret;
    }

    #endregion
  }
}
