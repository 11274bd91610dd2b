/*
 * Builds one patient with many fields set, including a photo and two settings, and checks that it
 * round trips with Equals sensitive to the photo's bytes. The second test reads altered layouts to
 * fix how schema minor 1 turns a saturation threshold into a settings list, and which versions are
 * refused. The third checks physician and clinician records, and shows that a one-tick date change
 * or a new role breaks equality.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Encore.DataContainers;
using EncorePro.DAL.Interface.DataContainers.People;
using Xunit;

namespace DataContainers.Tests
{
  public class PeopleTests
  {
    /// <summary>
    /// Each field gets its own distinct value, so no two fields could be swapped and still match.
    /// </summary>
    private static PatientDT Patient()
    {
      PatientDT patient = new PatientDT();
      patient.FirstName = "Ada";
      patient.MiddleName = "B";
      patient.LastName = "Cole";
      patient.Title = "Ms";
      patient.Suffix = "Jr";
      patient.BirthDate = new DateTime(1960, 3, 4);
      patient.CreatedDate = new DateTime(2020, 1, 2, 3, 4, 5);
      patient.LastUpdate = new DateTime(2021, 6, 7, 8, 9, 10);
      patient.PatientGUID = Guid.NewGuid();
      patient.ClinicianGUID = Guid.NewGuid();
      patient.OfficeGUID = Guid.NewGuid();
      patient.PCPEPGUID = Guid.NewGuid();
      patient.ReferringPhysicianEPGUID = Guid.NewGuid();
      patient.SleepLabEPGUID = Guid.NewGuid();
      patient.PrimaryInsuranceInsuranceProviderEPGUID = Guid.NewGuid();
      patient.SecondaryInsuranceInsuranceProviderEPGUID = Guid.NewGuid();
      patient.PatientGender = (GenderType)2;
      patient.PatientMaritalStatus = (MaritalStatusType)1;
      patient.TimeZoneID = (Encore.DataContainers.TimeZone)5;
      patient.PreferredContactMethod = (PreferredContactMethods)1;
      patient.PatientActive = true;
      patient.StartOfDayHour = 12;
      patient.Comments = "comments";
      patient.EntityId = "P-1";
      patient.FaclityPatientID = "F-1";
      patient.PatientGovIssuedID = "G-1";
      patient.AddressLine1 = "1 Main St";
      patient.AddressLine2 = "Apt 2";
      patient.City = "Springfield";
      patient.State = "IL";
      patient.PostalCode = "62701";
      patient.Country = "US";
      patient.HomePhone = "555-0100";
      patient.WorkPhone = "555-0101";
      patient.AlternatePhone = "555-0102";
      patient.Fax = "555-0103";
      patient.EMail = "ada@example.org";
      patient.BestTimeToContact = "mornings";
      patient.FirstNamePronounciation = "ay-da";
      patient.LastNamePronounciation = "kole";
      patient.PrimaryInsurancePolicyHolderIDNumber = "PH-1";
      patient.PrimaryInsuranceGroupNumber = "GR-1";
      patient.PrimaryInsurancePolicyHolderName = "Ada Cole";
      patient.PrimaryInsuranceRelationshipToPolicyHolder = "self";
      patient.SecondaryInsurancePolicyHolderIDNumber = "PH-2";
      patient.SecondaryInsuranceGroupNumber = "GR-2";
      patient.SecondaryInsurancePolicyHolderName = "Bo Cole";
      patient.SecondaryInsuranceRelationshipToPolicyHolder = "spouse";
      patient.Photo = new byte[] { 1, 2, 3, 4 };
      // The two settings hold an int and a string, so a setting's value is not tied to one type.
      patient.PatientSettings = new List<PatientDTSetting>
      {
        new PatientDTSetting { SettingDefinitionId = 50, SettingValue = 85 },
        new PatientDTSetting { SettingDefinitionId = 7, SettingValue = "text" }
      };
      return patient;
    }

    [Fact]
    public void PatientRecordComesBackWhole()
    {
      PatientDT patient = Patient();

      // ComesBack is used here; the equality checks follow below.
      PatientDT restored = Stored.ComesBack(patient);

      // Checks the string-valued setting on its own before comparing the whole patient.
      Assert.True(patient.PatientSettings[1].Equals(restored.PatientSettings[1]));
      Assert.True(patient.Equals(restored));
      // Changing one photo byte in the copy makes it unequal, so the copy has its own array and
      // Equals compares bytes.
      restored.Photo[3] = 5;
      Assert.False(patient.Equals(restored));
    }

    [Fact]
    public void PatientSettingsFollowTheMinorVersion()
    {
      PatientDT patient = Patient();

      // At schema minor 1 the layout carries lowSaturationThreshold in place of patientSettings. A
      // threshold of 85 becomes the single setting with definition id 50 and value 85.
      PatientDT minor1 = Stored.Read(patient,
        "schemaVersionMinor", 1, "lowSaturationThreshold", 85, "patientSettings", Stored.Omit);
      PatientDTSetting setting = Assert.Single(minor1.PatientSettings);
      Assert.Equal(50, setting.SettingDefinitionId);
      Assert.Equal(85, setting.SettingValue);
      Assert.Equal("Ada", minor1.FirstName);

      // A threshold of 0 gives no settings list at all, and so does minor 0, which holds neither
      // field.
      Assert.Null(Stored.Read(patient,
        "schemaVersionMinor", 1, "lowSaturationThreshold", 0, "patientSettings", Stored.Omit).PatientSettings);
      Assert.Null(Stored.Read(patient,
        "schemaVersionMinor", 0, "lowSaturationThreshold", Stored.Omit, "patientSettings", Stored.Omit).PatientSettings);

      // The patient writes base major 1, so raising only the minor to 3 is refused as 1.3.
      Assert.Equal("Invalid Schema Version, 1.3", Stored.Refusal(patient, "schemaVersionMinor", 3));
      // Setting only the major to 2 is refused as 2.2, which shows the patient writes minor 2.
      Assert.Equal("Invalid Schema Version, 2.2", Stored.Refusal(patient, "schemaVersionMajor", 2));
    }

    [Fact]
    public void PhysicianAndClinicianRecordsComeBackEqual()
    {
      PhysicianDT physician = new PhysicianDT
      {
        FirstName = "Gil", LastName = "Ray", MiddleName = "T", Title = "Dr", UniquePhysicianId = "NPI-9",
        Specialty = "Sleep", GroupPractice = "North", HospitalAffiliation = "General", Address1 = "2 Elm",
        Address2 = "Suite 4", City = "Dover", State = "DE", PostalCode = "19901", Country = "US",
        WorkPhone = "555-0200", Fax = "555-0201", Email = "gil@example.org", Url = "example.org/gil",
        EntityId = "PH-7", Active = true, LastUpdate = new DateTime(2022, 2, 2), DateCreated = new DateTime(2019, 9, 9),
        OfficeGUID = Guid.NewGuid()
      };
      ClinicianDT clinician = new ClinicianDT
      {
        FirstName = "Ivy", LastName = "Moss", MiddleName = "K", Title = "RT", EntityId = Guid.NewGuid(),
        OfficeGuid = Guid.NewGuid(), Active = true, LastUpdate = new DateTime(2023, 3, 3),
        DateCreated = new DateTime(2018, 8, 8), ClinicianRole = 4
      };

      PhysicianDT restoredPhysician = Stored.ComesBackEqual(physician);
      ClinicianDT restoredClinician = Stored.ComesBackEqual(clinician);

      // A single tick on LastUpdate is enough to break physician equality, so dates compare to the
      // tick; the clinician differs by role alone.
      restoredPhysician.LastUpdate = restoredPhysician.LastUpdate.AddTicks(1);
      restoredClinician.ClinicianRole = 5;
      Assert.False(physician.Equals(restoredPhysician));
      Assert.False(clinician.Equals(restoredClinician));
    }
  }
}
