using System;
using System.Runtime.Serialization;
using Encore.DataContainers;

namespace EncorePro.DAL.Interface.DataContainers.Prescription
{
  /// <summary>
  /// Device prescription setting data transfer object
  /// </summary>
  [Serializable]
  public class DeviceRxSettingsDT : DataContainerBase, ISerializable, IEquatable<DeviceRxSettingsDT>
  {
    #region Constants

    /// <summary>
    /// Only version 1.x is accepted on read, so a writer with a higher major version cannot be read
    /// by this class.
    /// </summary>
    private const int SCHEMA_VERSION_MAJOR = 1;
    private const int SCHEMA_VERSION_MINOR = 0;

    #endregion

    #region Constructor(s)

    /// <summary>
    /// Constructor
    /// </summary>
    public DeviceRxSettingsDT()
    {
    }

    #endregion

    #region Properties

    /// <summary>
    /// Prescription id
    /// </summary>
    public int PrescriptionId { get; set; }

    /// <summary>
    /// Specific setting container value based on ValueType
    /// </summary>
    public object SettingValue { get; set; }

    /// <summary>
    /// Setting Code
    /// </summary>
    public string SettingCode { get; set; }

    /// <summary>
    /// DB key for translating a setting code
    /// to a value type
    /// </summary>
    public int PrescriptionSettingID { get; set; }

    /// <summary>
    /// Setting container value type
    /// </summary>
    public Type ValueType { get; set; }
    
    #endregion

    # region Serialization and Deserialization methods

    /// <summary>
    /// Deserialization constructor
    /// </summary>
    /// <param name="info">Specifies the serialization information object. This parameter is passed by the formatter.</param>
    /// <param name="context">Specifies the stream context. This parameter is passed by the formatter.</param>
    protected DeviceRxSettingsDT(SerializationInfo info, StreamingContext context)
    {
      int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
      int schemaVersionMinor = info.GetInt32("schemaVersionMinor");

      switch (schemaVersionMajor)
      {
        case 1:
          // The value type is restored before the value, so that the pair travels together. Only
          // ValueType, SettingValue and SettingCode are carried across serialization.
          this.ValueType = (Type)info.GetValue("type", typeof(Type));
          this.SettingValue = info.GetValue("settingValue", typeof(object));
          this.SettingCode = info.GetString("settingCode");
          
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
      info.AddValue("type", ValueType, typeof(Type));
      // Writing the value as object lets the formatter keep its runtime type. That type must
      // itself be serializable.
      info.AddValue("settingValue", SettingValue, typeof(object));
      info.AddValue("settingCode", SettingCode);
    }

    #endregion
    #region IEquatable<DeviceRxSettingsDT>  Members

    /// <summary>
    /// Determines whether the specified <see cref="DeviceRxSettingsDT"/> is equal to the specified <see cref="DeviceRxSettingsDT"/>.
    /// </summary>
    /// <param name="other">DeviceRxSettingsDT object to compare to this DeviceRxSettingsDT object.</param>
    /// <returns>Returns true if equal; otherwise false.</returns>
    public bool Equals(DeviceRxSettingsDT other)
    {
      Boolean retVal = false;

      // Values are compared by their ToString text, not by their runtime type. For example, int 5
      // and string "5" match on the value test, but ValueType must also match for the objects to
      // be equal.
      if (this.SettingValue?.ToString() == other.SettingValue?.ToString()
        && this.ValueType == other.ValueType
        && this.SettingCode == other.SettingCode)
      {
        retVal = true;
      }

      return retVal;
    }

    #endregion
  }
}
