/*
 * Holds a patient's demographics, contacts, linked provider and insurer Guids, photo, time zone
 * and a list of setting values, with PatientDTSetting as the element type of that list. PatientDT
 * writes schema 1.2. Its serialization constructor reads any major-1 stream with minor 0, 1 or 2
 * and treats the settings differently for each: minor 0 leaves them unset, minor 1 turns a stored
 * low saturation threshold into a one-item settings list, and minor 2 reads the list itself. Enums
 * are written as ints and cast back on read. Both classes compare by value through Equals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Encore.DataContainers;

namespace EncorePro.DAL.Interface.DataContainers.People
{
  [Serializable]
  public class PatientDT : DataContainerBase, ISerializable, IEquatable<PatientDT>
  {
    /// <summary>
    /// Leaves PatientSettings null. Only deserialization of minor 1 or 2 data, or a caller, assigns
    /// a list.
    /// </summary>
    public PatientDT(): base()
    {
    }

    #region Constants
    /// <summary>
    /// The writer always stamps 1.2, so newly written data always takes the minor 2 branch of the
    /// reader.
    /// </summary>
    private const int SCHEMA_VERSION_MAJOR = 1;
    private const int SCHEMA_VERSION_MINOR = 2;
    #endregion

    #region Properties
    /// <summary>
    /// Patient birthday
    /// </summary>
    public DateTime BirthDate { get; set; }

    /// <summary>
    /// Owning provider UID
    /// </summary>
    public Guid ClinicianGUID { get; set; }

    /// <summary>
    /// Free form text field pertaining to the profile of the patient
    /// </summary>
    public string Comments { get; set; }

    public DateTime CreatedDate { get; set; }

    /// <summary>
    /// Owning office UID
    /// </summary>
    public Guid OfficeGUID { get; set; }

    /// <summary>
    /// The patient's ID at the facility.
    /// </summary>
    public string FaclityPatientID { get; set; }

    public string FirstName { get; set; }

    public string MiddleName { get; set; }

    /// <summary>
    /// Last (Surname) of the patient
    /// </summary>
    public string LastName { get; set; }

    /// <summary>
    /// The patient's gender.  Current enumerated type only includes male or female.
    /// </summary>
    public GenderType PatientGender { get; set; }

    /// <summary>
    /// The date that any field within the patient was last updated.
    /// </summary>
    public DateTime LastUpdate { get; set; }

    /// <summary>
    /// The patient's marital status. Current enumerated type only includes single, married and divorced.
    /// </summary>
    public MaritalStatusType PatientMaritalStatus { get; set; }
    
    public bool PatientActive { get; set; }

    /// <summary>
    /// Used to indicate whether or not the Patient has an activated DataEntryObject
    /// </summary>
    public string EntityId { get; set; }

    /// <summary>
    /// Unique identifier for the patient.
    /// </summary>
    public Guid PatientGUID { get; set; }

    /// <summary>
    /// The GUID of the External Provider (EP) Primary Care Physician (PCP)
    /// </summary>
    public Guid PCPEPGUID { get; set; }

    /// <summary>
    /// The GUID of the referring physician EP
    /// </summary>
    public Guid ReferringPhysicianEPGUID { get; set; }

    /// <summary>
    /// The GUID of the sleep lab EP
    /// </summary>
    public Guid SleepLabEPGUID { get; set; }

        /// <summary>
    /// Patient Government issued ID
    /// </summary>
    public string PatientGovIssuedID { get; set; }
    
    /// <summary>
    /// Hour of the day for whitch an therapy day ends/starts. If the therapy day starsa midnight this is 0. If a therapy day starts at noon this value is 12
    /// </summary>
    public int StartOfDayHour { get; set; }

    #region Address
    public string AddressLine1 { get; set; }

    public string AddressLine2 { get; set; }

    public string City { get; set; }

    public string State { get; set; }

    /// <summary>
    /// The patients zip code.
    /// </summary>
    public string PostalCode { get; set; }

    public string Country { get; set; }
    #endregion


    #region Contact Info
    /// <summary>
    /// Cell, Pager, Home phone
    /// </summary>
    public string HomePhone { get; set; }

    public string WorkPhone { get; set; }

    /// <summary>
    /// May have more than one handler or assitant that calls a patient
    /// </summary>
    public string AlternatePhone { get; set; }

    /// <summary>
    /// Patient's Email
    /// </summary>
    public string EMail { get; set; }
    #endregion

    #region Insurance
    /// <summary>
    /// Policy holders ID number under the patient's primary insurance.
    /// </summary>
    public string PrimaryInsurancePolicyHolderIDNumber { get; set; }

    /// <summary>
    /// Group Number for primary insurance of the patient.
    /// </summary>
    public string PrimaryInsuranceGroupNumber { get; set; }

    /// <summary>
    /// This is who is responsible for payment for the patient.
    /// </summary>
    public string PrimaryInsurancePolicyHolderName { get; set; }

    /// <summary>
    /// Relationship to policy holder if the policy holder is other than the patient.  
    /// </summary>
    public string PrimaryInsuranceRelationshipToPolicyHolder { get; set; }

    /// <summary>
    /// Zero if the patient has no primary insurance.  Other wise, this identifies the insurance company.
    /// </summary>
    public Guid PrimaryInsuranceInsuranceProviderEPGUID { get; set; }

    /// <summary>
    /// Policy holders ID number under the patient's secondary insurance.
    /// </summary>
    public string SecondaryInsurancePolicyHolderIDNumber { get; set; }

    /// <summary>
    /// Group Number for secondary insurance of the patient.
    /// </summary>
    public string SecondaryInsuranceGroupNumber { get; set; }

    /// <summary>
    /// This is who is responsible for payment for the patient.
    /// </summary>
    public string SecondaryInsurancePolicyHolderName { get; set; }

    /// <summary>
    /// Relationship to policy holder if the policy holder is other than the patient.  
    /// </summary>
    public string SecondaryInsuranceRelationshipToPolicyHolder { get; set; }

    /// <summary>
    /// Zero if the patient has no secondary insurance.  Other wise, this identifies the insurance company.
    /// </summary>
    public Guid SecondaryInsuranceInsuranceProviderEPGUID { get; set; }
    #endregion

    /// <summary>
    /// The patient's photo.
    /// </summary>
    public byte[] Photo { get; set; }

    /// <summary>
    /// This enum is stored as an int under timeZoneID and is read back by a cast that has no range
    /// check.
    /// </summary>
    public Encore.DataContainers.TimeZone TimeZoneID { get; set; }

    public string Fax { get; set; }

    public string Title { get; set; }

    public string Suffix { get; set; }

    public string BestTimeToContact { get; set; }
        
    public string FirstNamePronounciation { get; set; }

    public string LastNamePronounciation { get; set; }

    /// <summary>
    /// Preferred contact method. None and Mail are the only supported values.
    /// </summary>
    public PreferredContactMethods PreferredContactMethod { get; set; }
    
    /// <summary>
    /// Percentage - 0 to 100
    /// </summary>
    public int LowSaturationThreshold { get; set; }

    /// <summary>
    /// Patient related Setting values
    /// </summary>
    public IList<PatientDTSetting> PatientSettings { get; set; }
    #endregion

    #region Serialization
    /// <summary>
    /// Protected, so only the formatter and subclasses can call it. It reads the 1.x fields shared
    /// by all minors first and then switches on the minor number for the settings. Keys are looked
    /// up by name, so the read order need not match the write order.
    /// </summary>
    protected PatientDT(SerializationInfo info, StreamingContext context)
    {
      int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
      int schemaVersionMinor = info.GetInt32("schemaVersionMinor");

      switch (schemaVersionMajor)
      {
        case PatientDT.SCHEMA_VERSION_MAJOR:
          {
            this.BirthDate = info.GetDateTime("birthDate");
            this.ClinicianGUID = (Guid)info.GetValue("clinicianGUID", typeof(Guid));
            this.Comments = info.GetString("comments");
            this.CreatedDate = info.GetDateTime("createdDate");
            this.OfficeGUID = (Guid)info.GetValue("officeGUID", typeof(Guid));
            this.FaclityPatientID = info.GetString("facilityPatientID");
            this.FirstName = info.GetString("firstName");
            // Enums arrive as ints, and the cast accepts any int. An undefined value therefore
            // produces a GenderType with no named member rather than an error, and the same holds
            // for marital status, time zone and contact method.
            int gender = info.GetInt32("gender");
            this.PatientGender = (GenderType)gender;            
            this.LastName = info.GetString("lastName");
            this.LastUpdate = info.GetDateTime("lastUpdate");
            int maritalStatus = info.GetInt32("maritalStatus");
            this.PatientMaritalStatus = (MaritalStatusType)maritalStatus;
            this.MiddleName = info.GetString("middleName");
            this.PatientActive = info.GetBoolean("patientActive");
            this.EntityId = info.GetString("entityId");
            this.PatientGUID = (Guid)info.GetValue("patientGUID", typeof(Guid));
            this.PCPEPGUID = (Guid)info.GetValue("pcpEPGUID", typeof(Guid));
            // A photo written as null comes back null. Equals treats two null photos as matching.
            this.Photo = (byte[])info.GetValue("photo", typeof(byte[]));
            this.SleepLabEPGUID = (Guid)info.GetValue("sleepLabEPGUID", typeof(Guid));
            this.PatientGovIssuedID = info.GetString("patientGovIssuedID");
            this.StartOfDayHour = info.GetInt32("startOfDayHour");
            this.AddressLine1 = info.GetString("addressLine1");
            this.AddressLine2 = info.GetString("addressLine2");
            this.City = info.GetString("city");
            this.State = info.GetString("state");
            this.PostalCode = info.GetString("postalCode");
            this.Country = info.GetString("country");
            this.HomePhone = info.GetString("homePhone");
            this.WorkPhone = info.GetString("workPhone");
            this.AlternatePhone = info.GetString("alternatePhone");
            this.EMail = info.GetString("eMail");
            int timeZoneID = info.GetInt32("timeZoneID");
            this.TimeZoneID = (Encore.DataContainers.TimeZone)timeZoneID;

            // This key is read for every minor, including 0. A stream lacking it fails with
            // SerializationException, and the same applies to every key read before the minor
            // switch.
            this.ReferringPhysicianEPGUID = (Guid)info.GetValue("referringPhysicianEPGUID", typeof(Guid));

            // Primary Insurance
            this.PrimaryInsurancePolicyHolderIDNumber = info.GetString("primaryInsurancePolicyHolderIDNumber");
            this.PrimaryInsuranceGroupNumber = info.GetString("primaryInsuranceGroupNumber");
            this.PrimaryInsurancePolicyHolderName = info.GetString("primaryInsurancePolicyHolderName");
            this.PrimaryInsuranceRelationshipToPolicyHolder = info.GetString("primaryInsuranceRelationshipToPolicyHolder");
            // The stored key is primaryInsuranceProviderEPGUID, which is shorter than the property
            // name. The writer uses the same key, and the secondary insurer follows the same
            // pattern.
            this.PrimaryInsuranceInsuranceProviderEPGUID = (Guid)info.GetValue("primaryInsuranceProviderEPGUID", typeof(Guid));

            // Secondary Insurance
            this.SecondaryInsurancePolicyHolderIDNumber = info.GetString("secondaryInsurancePolicyHolderIDNumber");
            this.SecondaryInsuranceGroupNumber = info.GetString("secondaryInsuranceGroupNumber");
            this.SecondaryInsurancePolicyHolderName = info.GetString("secondaryInsurancePolicyHolderName");
            this.SecondaryInsuranceRelationshipToPolicyHolder = info.GetString("secondaryInsuranceRelationshipToPolicyHolder");
            this.SecondaryInsuranceInsuranceProviderEPGUID = (Guid)info.GetValue("secondaryInsuranceProviderEPGUID", typeof(Guid));

            this.Fax = info.GetString("fax");
            this.Title = info.GetString("title");
            this.Suffix = info.GetString("suffix");

            // These three keys are all lowercase in both the reader and the writer and must stay
            // that way to round-trip.
            this.BestTimeToContact = info.GetString("besttimetocontact");
            this.FirstNamePronounciation = info.GetString("firstnamepronounciation");
            this.LastNamePronounciation = info.GetString("lastnamepronounciation");
            int preferredContactMethod = info.GetInt32("preferredContactMethod");
            this.PreferredContactMethod = (PreferredContactMethods)preferredContactMethod;

            // The minor number is checked only after all common fields are read. A stream with an
            // unknown minor that also lacks a common key therefore reports the missing key, not
            // the bad version.
            switch (schemaVersionMinor)
            {
              // Minor 0 data carries no settings, so PatientSettings stays null and
              // LowSaturationThreshold stays 0.
              case 0:
                break;

              case 1:
                {
                  // Older data kept the low saturation threshold as a field; move it into the settings list
                  int lowSaturationThreshold = info.GetInt32("lowSaturationThreshold");
                  // A zero threshold adds nothing and leaves PatientSettings null. A threshold of
                  // 85, for example, yields a list with one setting whose definition id is 50 and
                  // whose value is a boxed int 85. LowSaturationThreshold itself is never set from
                  // the stored value.
                  if (lowSaturationThreshold != 0)
                  {
                    this.PatientSettings = new List<PatientDTSetting>();
                    PatientDTSetting setting = new PatientDTSetting();
                    setting.SettingValue = lowSaturationThreshold;
                    setting.SettingDefinitionId = 50;
                    this.PatientSettings.Add(setting);
                  }
                  break;
                }

              case 2:
                // The list is requested and cast as List<PatientDTSetting>, and each element is
                // rebuilt through PatientDTSetting's own serialization constructor. A list written
                // as null comes back null.
                this.PatientSettings = (List<PatientDTSetting>)info.GetValue("patientSettings", typeof(List<PatientDTSetting>));
                break;

              // For example, a 1.3 stream throws "Invalid Schema Version, 1.3" here, after all
              // common fields have already been assigned.
              default:
                throw new Exception("Invalid Schema Version, " + schemaVersionMajor.ToString() + "." + schemaVersionMinor.ToString());
            }
            break;
          }       
        // Any major other than 1 is rejected before any property is read.
        default:
          {
            throw new Exception("Invalid Schema Version, " + schemaVersionMajor.ToString() + "." + schemaVersionMinor.ToString());
          }
      }
    }

    /// <summary>
    /// Always writes 1.2 with every field, including both lowSaturationThreshold and
    /// patientSettings. On reading, the lowSaturationThreshold key is consulted only for minor 1
    /// data, so in a 1.2 round trip only the settings list carries values back.
    /// </summary>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue("schemaVersionMajor", PatientDT.SCHEMA_VERSION_MAJOR);
      info.AddValue("schemaVersionMinor", PatientDT.SCHEMA_VERSION_MINOR);

      info.AddValue("birthDate", this.BirthDate);
      info.AddValue("clinicianGUID", this.ClinicianGUID, typeof(Guid));
      info.AddValue("comments", this.Comments);
      info.AddValue("createdDate", this.CreatedDate);
      info.AddValue("officeGUID", this.OfficeGUID, typeof(Guid));
      info.AddValue("facilityPatientID", this.FaclityPatientID);
      info.AddValue("firstName", this.FirstName);
      // Enums are converted to int before storing so that the reader's GetInt32 calls match.
      // Gender, marital status, time zone and contact method all follow this pattern.
      int gender = (int)this.PatientGender;
      info.AddValue("gender", gender);      
      info.AddValue("lastName", this.LastName);
      info.AddValue("lastUpdate", this.LastUpdate);
      int maritalStatus = (int)this.PatientMaritalStatus;
      info.AddValue("maritalStatus", maritalStatus);      
      info.AddValue("middleName", this.MiddleName);
      info.AddValue("patientActive", this.PatientActive);
      info.AddValue("entityId", this.EntityId);
      info.AddValue("patientGUID", this.PatientGUID, typeof(Guid));
      info.AddValue("pcpEPGUID", this.PCPEPGUID, typeof(Guid));
      // The byte[] type is given explicitly so that a null photo is still recorded under that
      // type, which is the type the reader requests.
      info.AddValue("photo", this.Photo, typeof(byte[]));
      info.AddValue("referringPhysicianEPGUID", this.ReferringPhysicianEPGUID, typeof(Guid));
      info.AddValue("sleepLabEPGUID", this.SleepLabEPGUID, typeof(Guid));
      info.AddValue("patientGovIssuedID", this.PatientGovIssuedID);
      info.AddValue("startOfDayHour", this.StartOfDayHour);
      info.AddValue("addressLine1", this.AddressLine1);
      info.AddValue("addressLine2", this.AddressLine2);
      info.AddValue("city", this.City);
      info.AddValue("state", this.State);
      info.AddValue("postalCode", this.PostalCode);
      info.AddValue("country", this.Country);
      info.AddValue("homePhone", this.HomePhone);
      info.AddValue("workPhone", this.WorkPhone);
      info.AddValue("alternatePhone", this.AlternatePhone);
      info.AddValue("eMail", this.EMail);

      // The insurance keys are written in a different order from the reader's, which works because
      // only the names matter.
      info.AddValue("primaryInsurancePolicyHolderName", this.PrimaryInsurancePolicyHolderName);
      info.AddValue("primaryInsuranceGroupNumber", this.PrimaryInsuranceGroupNumber);
      info.AddValue("primaryInsurancePolicyHolderIDNumber", this.PrimaryInsurancePolicyHolderIDNumber);
      info.AddValue("primaryInsuranceRelationshipToPolicyHolder", this.PrimaryInsuranceRelationshipToPolicyHolder);
      info.AddValue("primaryInsuranceProviderEPGUID", this.PrimaryInsuranceInsuranceProviderEPGUID, typeof(Guid));

      info.AddValue("secondaryInsurancePolicyHolderName", this.SecondaryInsurancePolicyHolderName);
      info.AddValue("secondaryInsuranceGroupNumber", this.SecondaryInsuranceGroupNumber);
      info.AddValue("secondaryInsurancePolicyHolderIDNumber", this.SecondaryInsurancePolicyHolderIDNumber);
      info.AddValue("secondaryInsuranceRelationshipToPolicyHolder", this.SecondaryInsuranceRelationshipToPolicyHolder);
      info.AddValue("secondaryInsuranceProviderEPGUID", this.SecondaryInsuranceInsuranceProviderEPGUID, typeof(Guid));
      int timeZoneID = (int)this.TimeZoneID;
      info.AddValue("timeZoneID", timeZoneID);
      info.AddValue("fax", this.Fax);
      info.AddValue("title", this.Title);
      info.AddValue("suffix", this.Suffix);

      info.AddValue("besttimetocontact", this.BestTimeToContact);
      info.AddValue("firstnamepronounciation", this.FirstNamePronounciation);
      info.AddValue("lastnamepronounciation", this.LastNamePronounciation);
      int preferredContactMethod = (int)this.PreferredContactMethod;
      info.AddValue("preferredContactMethod", preferredContactMethod);
      info.AddValue("lowSaturationThreshold", this.LowSaturationThreshold);
      // Declared as List<PatientDTSetting>, the same type the minor-2 reader requests and casts
      // to.
      info.AddValue("patientSettings", this.PatientSettings, typeof(List<PatientDTSetting>));
    }
    #endregion

    #region IEquatable<PatientDT> Members

    /// <summary>
    /// Expects a non-null other. Compares the scalar, string, Guid and enum fields.
    /// LowSaturationThreshold and PatientSettings take no part, so two patients that differ only in
    /// settings are equal. Photo matches when both references are the same, including both null, or
    /// when both are non-null with identical bytes under SequenceEqual. A null photo does not match
    /// an empty array.
    /// </summary>
    public bool Equals(PatientDT other)
    {
      bool ret = false;

      if (this.AddressLine1 == other.AddressLine1
        && this.AddressLine2 == other.AddressLine2
        && this.AlternatePhone == other.AlternatePhone
        && this.BestTimeToContact == other.BestTimeToContact
        && this.BirthDate == other.BirthDate
        && this.City == other.City
        && this.ClinicianGUID == other.ClinicianGUID
        && this.Comments == other.Comments
        && this.Country == other.Country
        && this.CreatedDate == other.CreatedDate
        && this.EMail == other.EMail
        && this.EntityId == other.EntityId
        && this.FaclityPatientID == other.FaclityPatientID
        && this.Fax == other.Fax
        && this.FirstName == other.FirstName
        && this.FirstNamePronounciation == other.FirstNamePronounciation
        && this.HomePhone == other.HomePhone
        && this.LastName == other.LastName
        && this.LastNamePronounciation == other.LastNamePronounciation
        && this.LastUpdate == other.LastUpdate
        && this.MiddleName == other.MiddleName
        && this.OfficeGUID == other.OfficeGUID
        && this.PatientActive == other.PatientActive
        && this.PatientGender == other.PatientGender
        && this.PatientGovIssuedID == other.PatientGovIssuedID
        && this.PatientGUID == other.PatientGUID
        && this.PatientMaritalStatus == other.PatientMaritalStatus
        && this.PCPEPGUID == other.PCPEPGUID
        && (this.Photo == other.Photo || (this.Photo != null && other.Photo != null && this.Photo.SequenceEqual(other.Photo)))
        && this.PostalCode == other.PostalCode
        && this.PrimaryInsuranceGroupNumber == other.PrimaryInsuranceGroupNumber
        && this.PrimaryInsuranceInsuranceProviderEPGUID == other.PrimaryInsuranceInsuranceProviderEPGUID
        && this.PrimaryInsurancePolicyHolderIDNumber == other.PrimaryInsurancePolicyHolderIDNumber
        && this.PrimaryInsurancePolicyHolderName == other.PrimaryInsurancePolicyHolderName
        && this.PrimaryInsuranceRelationshipToPolicyHolder == other.PrimaryInsuranceRelationshipToPolicyHolder
        && this.ReferringPhysicianEPGUID == other.ReferringPhysicianEPGUID
        && this.SecondaryInsuranceGroupNumber == other.SecondaryInsuranceGroupNumber
        && this.SecondaryInsuranceInsuranceProviderEPGUID == other.SecondaryInsuranceInsuranceProviderEPGUID
        && this.SecondaryInsurancePolicyHolderIDNumber == other.SecondaryInsurancePolicyHolderIDNumber
        && this.SecondaryInsurancePolicyHolderName == other.SecondaryInsurancePolicyHolderName
        && this.SecondaryInsuranceRelationshipToPolicyHolder == other.SecondaryInsuranceRelationshipToPolicyHolder
        && this.SleepLabEPGUID == other.SleepLabEPGUID
        && this.StartOfDayHour == other.StartOfDayHour
        && this.State == other.State
        && this.Suffix == other.Suffix
        && this.TimeZoneID == other.TimeZoneID
        && this.Title == other.Title
        && this.WorkPhone == other.WorkPhone
        && this.PreferredContactMethod == other.PreferredContactMethod
        )
      {
        ret = true;
      }

      return ret;
    }
    #endregion
  }

  /// <summary>
  /// One setting entry, consisting of an integer definition id and a value of any type, used as the
  /// element type of PatientDT.PatientSettings. It carries its own major 1, minor 0 header, which
  /// is checked independently of the patient's version.
  /// </summary>
  [Serializable]
  public class PatientDTSetting : DataContainerBase, ISerializable, IEquatable<PatientDTSetting>
  {
    #region Constants
    private const int SCHEMA_VERSION_MAJOR = 1;
    private const int SCHEMA_VERSION_MINOR = 0;
    #endregion

    #region Properties
    public int SettingDefinitionId { get; set; }
    /// <summary>
    /// Typed as object, so whatever is stored here must itself be serializable by the formatter in
    /// use. The minor-1 migration in PatientDT stores a boxed int here.
    /// </summary>
    public object SettingValue { get; set; }
    #endregion
    
    #region Serialization
    public PatientDTSetting()
      : base()
    {
    }

    /// <summary>
    /// Reads the settingDefintionID key spelled exactly as GetObjectData writes it. The two
    /// spellings must stay identical, or settings written by one side cannot be read by the other.
    /// </summary>
    protected PatientDTSetting(SerializationInfo info, StreamingContext context)
    {
      int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
      int schemaVersionMinor = info.GetInt32("schemaVersionMinor");

      switch (schemaVersionMajor)
      {
        case PatientDTSetting.SCHEMA_VERSION_MAJOR:
          {
            this.SettingDefinitionId = info.GetInt32("settingDefintionID");
            // The value comes back as whatever type was stored, so a boxed int written out returns
            // as a boxed int.
            this.SettingValue = info.GetValue("settingValue", typeof(object));
            break;
          }
        default:
          {
            // Any major other than 1 throws here. Because elements are rebuilt while PatientDT
            // reads its list, that read fails as well.
            throw new Exception("Invalid Schema Version, " + schemaVersionMajor.ToString() + "." + schemaVersionMinor.ToString());
          }
      }
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue("schemaVersionMajor", PatientDTSetting.SCHEMA_VERSION_MAJOR);
      info.AddValue("schemaVersionMinor", PatientDTSetting.SCHEMA_VERSION_MINOR);
      info.AddValue("settingDefintionID", this.SettingDefinitionId);
      info.AddValue("settingValue", this.SettingValue);
    }
    #endregion

    #region IEquatable<PatientDTSetting> Members

    /// <summary>
    /// Expects a non-null other. object.Equals is true for two nulls and otherwise defers to the
    /// value's own Equals. A boxed int 85 therefore equals another boxed int 85 but not a boxed
    /// long 85, and two distinct arrays with the same contents are unequal.
    /// </summary>
    public bool Equals(PatientDTSetting other)
    {
      bool ret = false;

      if (this.SettingDefinitionId == other.SettingDefinitionId
        && object.Equals(this.SettingValue, other.SettingValue))
      {
        ret = true;
      }

      return ret;
    }

    #endregion
  }
}
