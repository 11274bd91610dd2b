using System;

namespace EncorePro.DAL.Interface.DataContainers.Import
{
  /// <summary>
  /// Enumerates the entity types that can be found in a patient import.
  /// </summary>
  [Serializable]
  public enum EntityType
  {
    /// <summary>
    /// Patient entity type.
    /// </summary>
    Patient = 1,
    /// <summary>
    /// Office entity type.
    /// </summary>
    Office = 2,
    /// <summary>
    /// Physician entity type.
    /// </summary>
    Physician = 3,
    /// <summary>
    /// Clinician entity type.
    /// </summary>
    Clinician = 4,
    /// <summary>
    /// Sleep lab entity type.
    /// </summary>
    SleepLab = 5,
    /// <summary>
    /// InsuranceProvider entity type.
    /// </summary>
    InsuranceProvider = 6,
    /// <summary>
    /// Interaction entity type.
    /// </summary>
    Interaction = 7,
    /// <summary>
    /// Reminder entity type.
    /// </summary>
    Reminder = 8,
    /// <summary>
    /// Clinical assistant entity type.
    /// </summary>
    ClinicalAssistant = 9,
    /// <summary>
    /// Note entity type.
    /// </summary>
    Note = 10,
    /// <summary>
    /// Equipment entity type. The numeric values are fixed because entity types are stored and
    /// passed as numbers, so existing members must not be renumbered.
    /// </summary>
    Equipment = 11,
    /// <summary>
    /// PrivateLabelDevice entity type.
    /// </summary>
    PrivateLabelDevice = 12
  }
}
