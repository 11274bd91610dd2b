/*
 * Holds an office's identity, address, contact numbers, logo bytes, time zone number, office type
 * and registration flags as a record that is serialized through ISerializable and compared by
 * value. The explicit GetObjectData writes a major 1, minor 0 header and one entry per property,
 * storing the OfficeType enum as its int. The serialization constructor checks the header, reads
 * the same keys back and casts the int to the enum. Equals compares every property and passes the
 * logo arrays to the private Compare helper, which compares their contents rather than their
 * references.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

namespace EncorePro.DAL.Interface.DataContainers.Office
{
  [Serializable]
  public class OfficeDT : DataContainerBase, ISerializable, IEquatable<OfficeDT>
  {
    public OfficeDT()
    {
    }

    #region Constants
    /// <summary>
    /// Only major 1 is read back. The minor value appears only in the error text.
    /// </summary>
    private const int SCHEMA_VERSION_MAJOR = 1;
    private const int SCHEMA_VERSION_MINOR = 0;
    #endregion

    #region Properties
    public Guid OfficeGuid { get; set; }
    public string OfficeName { get; set; }
    
    public string Address1 { get; set; }
    
    public string Address2 { get; set; }
    
    public string ContactName { get; set; }
    
    public DateTime LastUpdate { get; set; }
    
    public string City { get; set; }
    
    public string State { get; set; }
    
    public string PostalCode { get; set; }
    
    public string Country { get; set; }
    
    public string WorkPhone { get; set; }

    public string Fax { get; set; }

    public string AlternatePhone { get; set; }

    public string Email { get; set; }

    public string URL { get; set; }
    
    public byte[] OfficeLogo { get; set; }

    public int TimeZone { get; set; }

    public Encore.DataContainers.OfficeTypes OfficeType { get; set; }

    public string EntityID { get; set; }
    
    public bool Active { get; set; }
    
    public bool IsRegistered { get; set; }
    #endregion

    #region ISerializable Members
    /// <summary>
    /// Keys are read in a different order from the property declarations, which works because
    /// SerializationInfo looks entries up by name. Each spelling must match GetObjectData exactly,
    /// including the all-lowercase workphone.
    /// </summary>
    public OfficeDT(SerializationInfo info, StreamingContext context)
    {
      int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
      int schemaVersionMinor = info.GetInt32("schemaVersionMinor");

      switch (schemaVersionMajor)
      {
        case OfficeDT.SCHEMA_VERSION_MAJOR:
          {
            this.OfficeGuid = (Guid)info.GetValue("officeGuid", typeof(Guid));
            this.OfficeName = info.GetString("officeName");
            this.ContactName = info.GetString("contactName");
            this.LastUpdate = info.GetDateTime("lastUpdate");
            this.Address1 = info.GetString("address1");
            this.Address2 = info.GetString("address2");

            this.City = info.GetString("city");
            this.State = info.GetString("state");
            this.PostalCode = info.GetString("postalCode");

            this.Country = info.GetString("country");
            this.WorkPhone = info.GetString("workphone");
            
            this.Fax = info.GetString("fax");
            this.AlternatePhone = info.GetString("alternatePhone");
            this.Email = info.GetString("email");
            this.URL = info.GetString("url");

            // A logo written as null is read back as null, and Compare treats two null logos as
            // equal.
            this.OfficeLogo = (byte[])info.GetValue("officeLogo", typeof(byte[]));
            
            this.TimeZone = info.GetInt32("timeZone");

            // There is no range check, so any stored int becomes an OfficeTypes value, even one
            // that names no member.
            int officeType = info.GetInt32("officeType");
            this.OfficeType = (Encore.DataContainers.OfficeTypes)officeType;

            this.EntityID = info.GetString("entityID");

            this.Active = info.GetBoolean("active");
            this.IsRegistered = info.GetBoolean("isRegistered");

            break;
          }

        default:
          {
            // For example, data stamped 3.1 throws "Invalid Schema Version, 3.1" before any
            // property is set.
            throw new Exception("Invalid Schema Version, " + schemaVersionMajor.ToString() + "." + schemaVersionMinor.ToString());
          }
      }
    }

    /// <summary>
    /// This is an explicit interface implementation, so it can only be reached through an
    /// ISerializable reference, which is how the formatter calls it.
    /// </summary>
    void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue("schemaVersionMajor", OfficeDT.SCHEMA_VERSION_MAJOR);
      info.AddValue("schemaVersionMinor", OfficeDT.SCHEMA_VERSION_MINOR);

      info.AddValue("officeGuid", this.OfficeGuid, typeof(Guid));
      info.AddValue("officeName", this.OfficeName);
      info.AddValue("contactName", this.ContactName);
      info.AddValue("lastUpdate", this.LastUpdate);
      info.AddValue("address1", this.Address1);
      info.AddValue("address2", this.Address2);

      info.AddValue("city", this.City);
      info.AddValue("state", this.State);
      info.AddValue("postalCode", this.PostalCode);
      info.AddValue("country", this.Country);

      info.AddValue("workphone", this.WorkPhone);

      info.AddValue("fax", this.Fax);
      info.AddValue("alternatePhone", this.AlternatePhone);
      info.AddValue("email", this.Email);
      info.AddValue("url", this.URL);

      info.AddValue("officeLogo", this.OfficeLogo, typeof(byte[]));

      info.AddValue("timeZone", this.TimeZone);

      // The enum is stored as an int so that the constructor's GetInt32 can read it back. Storing
      // the enum itself would require both sides to change together.
      int officeType = (int)this.OfficeType;

      info.AddValue("officeType", officeType);

      info.AddValue("entityID", this.EntityID);

      info.AddValue("active", this.Active);
      info.AddValue("isRegistered", this.IsRegistered);
    }
    #endregion

    #region IEquatable<OfficeDT> Members

    /// <summary>
    /// Expects a non-null other. Strings compare by ordinal value, with two nulls counting as
    /// equal. The logo goes through Compare, so two distinct arrays with the same bytes count as
    /// equal.
    /// </summary>
    public bool Equals(OfficeDT other)
    {
      bool ret = false;

      if (this.OfficeGuid == other.OfficeGuid
        && this.OfficeName == other.OfficeName
        && this.Address1 == other.Address1
        && this.Address2 == other.Address2
        && this.ContactName == other.ContactName
        && this.LastUpdate == other.LastUpdate
        && this.City == other.City
        && this.State == other.State
        && this.PostalCode == other.PostalCode
        && this.Country == other.Country
        && this.WorkPhone == other.WorkPhone
        && this.Fax == other.Fax
        && this.AlternatePhone == other.AlternatePhone
        && this.Email == other.Email
        && this.URL == other.URL
        && this.Compare(this.OfficeLogo, other.OfficeLogo)
        && this.TimeZone == other.TimeZone
        && this.OfficeType == other.OfficeType
        && this.EntityID == other.EntityID
        && this.Active == other.Active
        && this.IsRegistered == other.IsRegistered)
      {
        ret = true;
      }

      return ret;
    }

    #endregion
    
    /// <summary>
    /// Returns true when both arrays are null, or when both are non-null with equal length and
    /// equal bytes at every index. One null and one non-null array gives false. For example, {1,2}
    /// against {1,3} passes the length check and fails at index 1. LongLength and a long index let
    /// the loop walk arrays of any length.
    /// </summary>
    private bool Compare(byte[] Left, byte[] Right)
    {
      if (Left == null && Right == null)
      {
        return true;
      }

      if (Left != null && Right != null)
      {
        if (Left.LongLength != Right.LongLength)
        {
          return false;
        }

        for (long x = 0; x < Left.LongLength; x++)
        {
          if (Left[x] != Right[x])
          {
            return false;
          }
        }

        return true;
      }

      return false;
    }
  }
}
