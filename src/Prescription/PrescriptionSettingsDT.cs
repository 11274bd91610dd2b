using System;
using System.Runtime.Serialization;
using Encore.DataContainers;
using Zentevik.Obtedex.TherapyDataContainers;

namespace EncorePro.DAL.Interface.DataContainers.Prescription
{
  /// <summary>
  /// PrescriptionSettingsDT
  /// The PrescriptionSettingsDT class represents the data transfer object encompassing
  /// the list of prescription settings for a prescription
  /// </summary>
  [Serializable]
  public class PrescriptionSettingsDT : DataContainerBase, ISerializable, IEquatable<PrescriptionSettingsDT>
  {
    #region Constants

    /// <summary>
    /// Version 1.x is the only layout accepted on read.
    /// </summary>
    private const int SCHEMA_VERSION_MAJOR = 1;
    private const int SCHEMA_VERSION_MINOR = 0;
    #endregion

    #region Constructor(s)

    /// <summary>
    /// Constructor
    /// </summary>
    public PrescriptionSettingsDT()
    {
    }

    #endregion

    #region Properties

    /// <summary>
    /// PrescriptionSettingsDefinitionId
    /// </summary>
    public DeviceSettingType PrescriptionSettingsDefinitionId { get; set; }

    /// <summary>
    /// PrescriptionId
    /// </summary>
    public int PrescriptionId { get; set; }

    /// <summary>
    /// SettingValue - generic type based on SettingType
    /// </summary>
    public object SettingValue { get; set; }

    /// <summary>
    /// SettingType
    /// </summary>
    public ValueFormatTypes SettingType { get; set; }

    #endregion

    #region Serialization and Deserialization methods

    /// <summary>
    /// Deserialization constructor
    /// </summary>
    /// <param name="info">Specifies the serialization information object. This parameter is passed by the formatter.</param>
    /// <param name="context">Specifies the stream context. This parameter is passed by the formatter.</param>
    protected PrescriptionSettingsDT(SerializationInfo info, StreamingContext context)
    {
      int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
      int schemaVersionMinor = info.GetInt32("schemaVersionMinor");

      switch (schemaVersionMajor)
      {
        case 1:

          // The definition id travels as its int value and is cast back to DeviceSettingType
          // without a range check.
          int _PrescriptionSettingsDefinitionId = info.GetInt32("prescriptionSettingsDefinitionId");
          this.PrescriptionSettingsDefinitionId = (DeviceSettingType)_PrescriptionSettingsDefinitionId;
          this.PrescriptionId = info.GetInt32("prescriptionId");
          // The setting value is restored with its serialized runtime type. SettingType describes
          // its format but is not used to convert it.
          this.SettingValue = info.GetValue("settingValue", typeof(object));
          int _SettingType = info.GetInt32("settingType");
          this.SettingType = (ValueFormatTypes)_SettingType;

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

      int _PrescriptionSettingsDefinitionId = (int)this.PrescriptionSettingsDefinitionId;
      info.AddValue("prescriptionSettingsDefinitionId", _PrescriptionSettingsDefinitionId);

      info.AddValue("prescriptionId", this.PrescriptionId);
      info.AddValue("settingValue", this.SettingValue, typeof(object));
      // The setting type is written as an int, in the same way the reader casts it back.
      int _SettingType = (int)this.SettingType;
      info.AddValue("settingType", _SettingType);
    }

    #endregion

    #region IEquatable<PrescriptionSettingsDT>  Members

    /// <summary>
    /// Determines whether the specified <see cref="PrescriptionSettingsDT"/> is equal to the specified <see cref="PrescriptionSettingsDT"/>.
    /// </summary>
    /// <param name="other">PrescriptionSettingsDT object to compare to this PrescriptionSettingsDT object.</param>
    /// <returns>Returns true if equal; otherwise false.</returns>
    public bool Equals(PrescriptionSettingsDT other)
    {
      Boolean retVal = false;
      // Setting values are compared by their ToString text. For example, a boxed 1.0 and a boxed 1
      // match only if their text forms are the same.
      if ((this.PrescriptionSettingsDefinitionId == other.PrescriptionSettingsDefinitionId)
         && (this.PrescriptionId == other.PrescriptionId)
         && (this.SettingValue?.ToString() == other.SettingValue?.ToString())
         && (this.SettingType == other.SettingType))
      {
        retVal = true;
      }

      return retVal;
    }

    #endregion
  }
}
