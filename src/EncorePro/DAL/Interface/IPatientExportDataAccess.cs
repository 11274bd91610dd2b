using System;
using System.Collections.Generic;
using EncorePro.DAL.Interface.DataContainers.InsuranceProvider;
using EncorePro.DAL.Interface.DataContainers.Interaction;
using EncorePro.DAL.Interface.DataContainers.Office;
using EncorePro.DAL.Interface.DataContainers.People;
using EncorePro.DAL.Interface.DataContainers.Prescription;
using EncorePro.DAL.Interface.DataContainers.Reminder;

namespace EncorePro.DAL.Interface
{
  /// <summary>
  /// Interface describing the methods and processes required for the exporting of a patient
  /// </summary>
  public interface IPatientExportDataAccess
  {
    /// <summary>
    /// Collects a list of sleep labs base on the patient id
    /// </summary>
    /// <param name="patientID">the patient id</param>
    /// <returns>list of sleep labs</returns>
    IList<OfficeDT> GetSleepLabs(Int32 patientID);

    /// <summary>
    /// Collects a list of physicians base on the patient id
    /// </summary>
    /// <param name="patientID"> patient id</param>
    /// <returns>list of patient's physicians</returns>
    IList<PhysicianDT> GetPhysicians(Int32 patientID);

    /// <summary>
    /// Collects a list of clinicians based on the patient id
    /// </summary>
    /// <param name="patientID">patient id</param>
    /// <returns>list of patient's clinicians</returns>
    IList<ClinicianDT> GetClinicians(Int32 patientID);

    /// <summary>
    /// Collects a list of insurance providers based on patient id
    /// </summary>
    /// <param name="patientID">patient id</param>
    /// <returns>list of insurance providers</returns>
    IList<InsuranceProviderDT> GetInsuranceProviders(Int32 patientID);

    /// <summary>
    /// Collects a list of equipments based on patient id
    /// </summary>
    /// <param name="patientID">the patient id</param>
    /// <returns>list of equipments</returns>
    IList<EquipmentDT> GetEquipments(Int32 patientID);

    /// <summary>
    /// Gets patient information based on patient id
    /// </summary>
    /// <param name="patientID">the patient id</param>
    /// <returns>patient's data</returns>
    PatientDT GetPatientInformation(Int32 patientID);

    /// <summary>
    /// Gets patient preferences
    /// </summary>
    /// <param name="patientID"></param>
    /// <returns>Patient preferences for the given patient id</returns>
    IList<PatientDTSetting> GetPatientSettingInformation(Int32 patientID);

    /// <summary>
    /// Collects a list of reminders based on patient id
    /// </summary>
    /// <param name="patientID">patient it</param>
    /// <returns>list of reminders</returns>
    IList<ReminderDT> GetReminders(Int32 patientID);

    /// <summary>
    /// Collects a list of inactive days based on the patient id
    /// </summary>
    /// <param name="patientID">patient id</param>
    /// <returns>list of inactive days</returns>
    IList<DateTime> GetInActiveDayDate(Int32 patientID);

    /// <summary>
    /// Returns the accessory prescriptions for the given patient.
    /// </summary>
    IList<AccessoryPrescriptionDT> GetEquipmentPrescriptions(Int32 patientID);

    /// <summary>
    /// Get all prescription Histories for a provided patient id
    /// </summary>
    /// <param name="patientID"></param>
    /// <returns>prescription histories for the patient</returns>
    IDictionary<Int32, List<PrescriptionHistoryDT>> GetPrescriptionHistory(Int32 patientID);

    /// <summary>
    /// Get the pending device prescriptions for the provided patient id
    /// </summary>
    /// <param name="patientID"></param>
    /// <returns>Patient's pending prescriptins</returns>
    IDictionary<Int32, DeviceRxDT> GetDevicePrescription(Int32 patientID);

    /// <summary>
    /// Get the device prescription rx settings for a given patient
    /// </summary>
    /// <param name="patientID"></param>
    /// <returns>Patient's prescription settings</returns>
    IDictionary<Int32, List<RxSettingsWrapperDT>> GetPrescriptionSettings(Int32 patientID);

    /// <summary>
    /// Returns a list of DeviceRxSettingsDT in a dictionary of prescriptionID for a provided patientID
    /// </summary>
    /// <param name="patientID"></param>
    /// <returns>a dictionary hashed by the prescription id for rx settings associated to a given patients</returns>
    IDictionary<Int32, List<DeviceRxSettingsDT>> GetPrescriptionSettingsData(Int32 patientID);

    /// <summary>
    /// Collects a list of reminder interactions for the patient id
    /// </summary>
    /// <param name="patientID">the patient id</param>
    /// <returns>list of reminder interactions</returns>
    IList<ReminderInteractionDT> GetReminderInteractions(Int32 patientID);

    /// <summary>
    /// Collects a list of FOSQ interactions for the patient id
    /// </summary>
    /// <param name="patientID">the patient id</param>
    /// <returns>returns a list of FOSQ interactions</returns>
    IList<FOSQDT> GetFOSQInteractions(Int32 patientID);

    /// <summary>
    /// Collects a list of Short FOSQ interactions for the patient id
    /// </summary>
    /// <param name="patientID">the patient id</param>
    /// <returns>returns a list of short FOSQ interactions</returns>
    IList<ShortFOSQDT> GetShortFOSQInteractions(Int32 patientID);

    /// <summary>
    /// Collects a list of Epworth Sleep (ESS) interactions for the patient id
    /// </summary>
    /// <param name="patientID">the patient id</param>
    /// <returns>returns a list of ESS interactions</returns>
    IList<ESSDT> GetESSInteractions(Int32 patientID);

    /// <summary>
    /// Collects a list of Unit Tracking Contact interactions for the patient id
    /// </summary>
    /// <param name="patientID">the patient id</param>
    /// <returns>returns a list of UnitTrackingContact interactions</returns>
    IList<PatientContactDT> GetPatientContacts(Int32 patientID);

    /// <summary>
    /// Collects a list of Download interactions for the patient id
    /// </summary>
    /// <param name="patientID">the patient id</param>
    /// <returns>returns a list of Download interactions</returns>
    IList<DownloadDT> GetDownloads(Int32 patientID);

    /// <summary>
    /// Collects a list of PhoneInCompliance interactions for the patient id
    /// </summary>
    /// <param name="patientID">the patient id</param>
    /// <returns>returns a list of PhoneInCompliance interactions</returns>
    IList<PhoneInComplianceDT> GetPhoneInCompliance(Int32 patientID);

    /// <summary>
    /// Collects a list of Note interactions for the patient id
    /// </summary>
    /// <param name="patientID">the patient id</param>
    /// <returns>returns a list of Note interactions</returns>
    IList<NoteDT> GetNotes(Int32 patientID);

    /// <summary>
    /// Collects a list of CompliaceVIC interactions for the patient id
    /// </summary>
    /// <param name="patientID">the patient id</param>
    /// <returns>returns a list of ComplianceVIC interactions</returns>
    IList<ComplianceVICDT> GetComplianceVIC(Int32 patientID);
  }
}
