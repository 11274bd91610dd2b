using System;
using System.Collections.Generic;
using Encore.DataContainers;
using Encore.DataContainers.Communications;
using Encore.DataContainers.People;
using Encore.DataContainers.Prescription;
using Encore.EDI.DataContainers.Types.People;
using EncorePro.DAL.Interface.DataContainers.Import;
using EncorePro.DAL.Interface.DataContainers.InsuranceProvider;
using EncorePro.DAL.Interface.DataContainers.Interaction;
using EncorePro.DAL.Interface.DataContainers.Office;
using EncorePro.DAL.Interface.DataContainers.People;
using EncorePro.DAL.Interface.DataContainers.Prescription;


namespace EncorePro.DAL.Interface
{
  /// <summary>
  /// Interface class for persisting external patient data into the EncorePro database
  /// </summary>
  public interface IPatientImportDataAccess
  {
    /// <summary>
    /// This method determines whether a given entity mapping exists
    /// </summary>
    /// <param name="companyId">Company id, for which the check is executed</param>
    /// <param name="entityMapping">Entity mapping to check</param>
    /// <returns>Gets a value indicating whether given entity mapping exists</returns>
    bool DoesEntityMappingExist(Int32 companyId, DataContainers.Import.EntityMapping entityMapping);

    /// <summary>
    /// This method adds entity mapping to the database
    /// </summary>
    /// <param name="username">Username of the ancor user adding entity mapping</param>
    /// <param name="companyId">Company id for which mapping is added</param>
    /// <param name="entityMapping">Entity mapping to add to the database</param>
    /// <returns>System generated id for entity mapping</returns>
    int AddEntityMapping(string username, Int32 companyId, DataContainers.Import.EntityMapping entityMapping);

    /// <summary>
    /// Inserts diagnosing physician and creates ancor user and corresponding mapping
    /// </summary>
    /// <param name="clinician">Clinician information</param>
    /// <param name="role">Role of the clinician to be inserted</param>
    /// <param name="personGUID">Returned ancor guid for the clinician</param>
    /// <param name="personID">Returned id for the clinician</param>
    void InsertHistoricalClinician(Person clinician, EncoreRoleType role, out Guid personGUID, out int personID);

    /// <summary>
    /// This method collects real pro id based on the external system ancor id
    /// </summary>
    /// <param name="companyID">ancor company id</param>
    /// <param name="entityType">entity type of the entity being retrieved, eg. patient, physician etc</param>
    /// <param name="entityID">ancor system id for the given entity</param>
    /// <returns>System wide unique key</returns>
    int GetImportEntityEncoreProID(int companyID, EntityType entityType, string entityID);

    /// <summary>
    /// This method collects real pro GUID based on the external system ancor id
    /// </summary>
    /// <param name="companyID">ancor company id</param>
    /// <param name="entityType">entity type of hte entity being retrieved, eg. patient, physician etc</param>
    /// <param name="entityID">ancor system id for the given entity</param>
    /// <returns>System wide unique key</returns>
    Guid GetImportEntityEncoreProGUID(int companyID, EntityType entityType, string entityID);

    /// <summary>
    /// Saves patient's device prescription
    /// </summary>
    /// <param name="dataContainer">prescription data container</param>
    /// <param name="username">user who initiated saving the prescription</param>
    /// <param name="prescriptionHistories">Prescription histories to save related to the following historic prescription</param>
    void SaveDevicePrescription(DeviceRxData dataContainer, string username, IList<PrescriptionHistoryDT> prescriptionHistories);

    /// <summary>
    /// Gets conflicting patients for the given patient dt
    /// </summary>
    /// <param name="patient">patient to check conflicts for</param>
    /// <returns>patient with conflicting entities</returns>
    ConflictingEntityDT<PatientDT> GetConflictingPatients(PatientDT patient);

    /// <summary>
    /// Gets the list of conflicting physicians for a physician passed as a parameter
    /// </summary>
    /// <param name="physician">physician to check conflicts for</param>
    /// <returns>Physician conflict container containing the original physician object from with the conflicts list</returns>
    ConflictingEntityDT<PhysicianDT> GetConflictingPhysicians(PhysicianDT physician);

    /// <summary>
    /// Gets the list of conflicting insurance providers for the insurance provider passed as a parameter
    /// </summary>
    /// <param name="inusranceProvider">insurance provider for which the conflicts will be identified</param>
    /// <returns>Insurance provider with list of conflicting insurance providers</returns>
    ConflictingEntityDT<InsuranceProviderDT> GetConflictingInsuranceProviders(InsuranceProviderDT inusranceProvider);

    /// <summary>
    /// Gets the list of conflicting sleeplabs for the insurance provider passed as a parameter
    /// </summary>
    /// <param name="sleepLab">sleeplab for which the conflicts will be identified</param>
    /// <returns>sleeplab with lis tof conflicting sleeplabs</returns>
    ConflictingEntityDT<OfficeDT> GetConflictingSleepLabs(OfficeDT sleepLab);

    /// <summary>
    /// Gets the list of conflicting clinicians for the clinician passed as a parameter
    /// </summary>
    /// <param name="clinician">clinician for which the conflicting clinicians will be identified</param>
    /// <returns>Clinician container with a conflicing clinicians list</returns>
    ConflictingEntityDT<ClinicianDT> GetConflictingClinicians(ClinicianDT clinician);

    /// <summary>
    /// Gets the list of conflicting equipment
    /// </summary>
    /// <param name="equipment">Equipment for which the conflicts will be identified</param>
    /// <returns>a list of conflicting equipment items</returns>
    IList<EquipmentDT> GetConflictingEquipments(EquipmentDT equipment);    
    
    /// <summary>
    /// Retrieves a list of SleepLab objects (including account details) for a given company
    /// </summary>
    /// <param name="companyId">The company id.</param>
    /// <returns>An IList of SleepLab objects.</returns>
    IList<OfficeDT> GetSleepLabList(int companyId);

    /// <summary>
    /// Retrieves a list of UserSearchResult objects for a given search type. If no
    /// office id is passed with the search container, all users in the company will
    /// be retrieved
    /// </summary>
    /// <param name="companyId">The company id.</param>
    /// <returns></returns>
    IList<PhysicianDT> GetPhysicianList(int companyId);


    /// <summary>
    /// Insert Interaction and assigns a new interaction ID to the container
    /// </summary>
    /// <param name="interactionBase">Interaction DataContainer</param>
    /// <returns>interactionId</returns>
    void AddInteraction(InteractionBaseDT interactionBase, int createdById, int patientId, out int interactionId);

    /// <summary>
    /// Adds a specific reminder interaction type to an existing reminder.
    /// </summary>
    /// <param name="interactionId"></param>
    /// <param name="reminderId"></param>
    void AddReminderInteraction(int interactionId, int reminderId);

    /// <summary>
    /// InsertNote
    /// Validates the incoming note GUID before inserting into the database.
    /// </summary>
    /// <param name="note"></param>
    void InsertNote(Note note);

    /// <summary>
    /// Validates the incoming reminder GUID before inserting into the database.
    /// </summary>
    /// <param name="reminderGuid">reminderGuid an incoming reminder guid from an external system.</param>
    /// <returns>EncorePro reminderId</returns>
    int GetReminderIdByGuid(Guid reminderGuid);

    /// <summary>
    /// Gets users for given company.
    /// </summary>
    /// <returns>Sequence of users</returns>
    IList<ClinicianListItem> GetAllClincalUsers(int companyId);

    /// <summary>
    /// Inserts a reminder into the database.
    /// </summary>
    /// <param name="reminder"></param>
    void InsertReminder(Reminder reminder, Int32 createdBy);

    /// <summary>
    /// Validates the incoming reminder GUID before inserting into the database.
    /// </summary>
    /// <param name="reminderGuid">reminderGuid an incoming reminder guid from an external system.</param>
    /// <returns>EncorePro reminderId</returns>
    int GetReminderIdByGuidByCompany(Guid reminderGuid);

    /// <summary>
    /// GetNoteIdByGuidByCompany
    /// Validates the incoming note GUID before inserting into the database.
    /// </summary>
    /// <param name="noteGuid"></param>
    int GetNoteIdByGuidByCompany(Guid noteGuid);

    /// <summary>
    /// Validates the incoming interaction GUID before inserting into the database.
    /// </summary>
    /// <param name="interactionGuid"></param>
    int GetInteractionIdByGuidByCompany(Guid interactionGuid);
  }
}
