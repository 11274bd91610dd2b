using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Encore.DataContainers;

namespace EncorePro.DAL.Interface.DataContainers.Prescription
{
  /// <summary>
  /// This container encapsulates the prescription setting groupings for a device prescription
  /// </summary>
  [Serializable]
  public class RxSettingsWrapperDT : DataContainerBase, ISerializable, IEquatable<RxSettingsWrapperDT>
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
    public RxSettingsWrapperDT()
    {
    }

    #endregion

    #region Properties

    /// <summary>
    /// Prescription id
    /// </summary>
    public int PrescriptionId { get; set; }

    /// <summary>
    /// Container storage rank
    /// </summary>
    public int Rank { get; set; }

    /// <summary>
    /// Unit mode setting value
    /// </summary>
    public string UnitMode { get; set; }

    /// <summary>
    /// Container's unit mode attribute value
    /// </summary>
    public string UnitModeAttribute { get; set; }

    /// <summary>
    /// Unique Identifier
    /// </summary>
    public int PrescriptionSettingsID { get; set; }

    /// <summary>
    /// A collection of device settings
    /// </summary>
    public IList<DeviceRxSettingsDT> DeviceSettings { get; set; }     
    
    #endregion

    #region Serialization and Deserialization methods

    /// <summary>
    /// Populates a System.Runtime.Serialization.SerializationInfo with the data needed
    /// to serialize the target object.
    /// </summary>
    /// <param name="info">The System.Runtime.Serialization.SerializationInfo to populate with data.</param>
    /// <param name="context">The destination (see System.Runtime.Serialization.StreamingContext) for this serialization.</param>
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
      info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);
      info.AddValue("rank",Rank);
      info.AddValue("unitMode",UnitMode);
      info.AddValue("unitModeAttribute",UnitModeAttribute);
      // The settings list is written as IList, so the concrete list type must be serializable.
      // Each item serializes through DeviceRxSettingsDT.GetObjectData.
      info.AddValue("deviceSettings", DeviceSettings, typeof(IList<DeviceRxSettingsDT>));
    }
    /// <summary>
    /// Deserialization constructor
    /// </summary>
    /// <param name="info">Specifies the serialization information object. This parameter is passed by the formatter.</param>
    /// <param name="context">Specifies the stream context. This parameter is passed by the formatter.</param>
    protected RxSettingsWrapperDT(SerializationInfo info, StreamingContext context)
    {
      int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
      int schemaVersionMinor = info.GetInt32("schemaVersionMinor");

      switch (schemaVersionMajor)
      {
        case 1:
          this.Rank = info.GetInt32("rank");
          this.UnitMode = info.GetString("unitMode");
          this.UnitModeAttribute = info.GetString("unitModeAttribute");
          // The list comes back as whatever concrete type was written, cast to IList.
          this.DeviceSettings = (IList<DeviceRxSettingsDT>)info.GetValue("deviceSettings", typeof(IList<DeviceRxSettingsDT>));

          break;
        default:
          throw new Exception(String.Format("Invalid Schema Version, {0}.{1}",
                  schemaVersionMajor, schemaVersionMinor));
      }
    }

    #endregion

    #region IEquatable<RxSettingsWrapperDT>  Members

    /// <summary>
    /// Determines whether the specified <see cref="RxSettingsWrapperDT"/> is equal to the specified <see cref="RxSettingsWrapperDT"/>.
    /// </summary>
    /// <param name="other">RxSettingsWrapperDT object to compare to this RxSettingsWrapperDT object.</param>
    /// <returns>Returns true if equal; otherwise false.</returns>
    public bool Equals(RxSettingsWrapperDT other)
    {
      Boolean retVal = false;

      // Equality looks only at Rank, UnitMode and UnitModeAttribute. DeviceSettings and the ids do
      // not take part.
      if (this.Rank == other.Rank
         && this.UnitMode == other.UnitMode
         && this.UnitModeAttribute == other.UnitModeAttribute)
      {
        retVal = true;
      }
      
      return retVal;
    }

    #endregion
  }
}
