using System;
using System.Runtime.Serialization;
using Encore.DataContainers;

namespace EncorePro.DAL.Interface.DataContainers.Prescription
{
  /// <summary>
  /// Equipment data transfer object for a single equipment item
  /// in the system.
  /// </summary>
  [Serializable]
  public class EquipmentDT : DataContainerBase, ISerializable, IEquatable<EquipmentDT>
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
    public EquipmentDT()
    {
    }

    #endregion

    #region Properties

    /// <summary>
    /// The description provided for the equipment.
    /// </summary>
    public string Description { get; set; }

    /// <summary>
    /// The equipment type provided for the equipment.
    /// </summary>
    public EquipmentType EquipmentType { get; set; }

    /// <summary>
    /// The active flag for the equipment.
    /// </summary>
    public bool Active { get; set; }

    #endregion

    #region Serialization and Deserialization methods

    /// <summary>
    /// Deserialization constructor
    /// </summary>
    /// <param name="info">Specifies the serialization information object. This parameter is passed by the formatter.</param>
    /// <param name="context">Specifies the stream context. This parameter is passed by the formatter.</param>
    public EquipmentDT(SerializationInfo info, StreamingContext context)
    {
      int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
      int schemaVersionMinor = info.GetInt32("schemaVersionMinor");

      switch (schemaVersionMajor)
      {
        case 1:
          // The enum travels as its int value. Casting back accepts any int, even one with no
          // named EquipmentType member.
          int _EquipmentType = info.GetInt32("equipmentType");
          this.EquipmentType = (EquipmentType)_EquipmentType;
          this.Description = info.GetString("description");
          this.Active = info.GetBoolean("active");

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
      // Writing the underlying int keeps the stream free of the enum's type identity. Renumbering
      // EquipmentType members would change what old streams mean.
      int _EquipmentType = (int)this.EquipmentType;
      info.AddValue("equipmentType", _EquipmentType);
      info.AddValue("description", Description);
      info.AddValue("active", Active);
    }

    #endregion

    #region IEquatable<EquipmentDT>  Members

    /// <summary>
    /// Determines whether the specified <see cref="EquipmentDT"/> is equal to the specified <see cref="EquipmentDT"/>.
    /// </summary>
    /// <param name="other">EquipmentDT object to compare to this EquipmentDT object.</param>
    /// <returns>Returns true if equal; otherwise false.</returns>
    public bool Equals(EquipmentDT other)
    {
      Boolean retVal = false;

      // Equality covers only description, type and active flag. Two items with the same values are
      // treated as the same equipment.
      if (this.Description == other.Description
        && this.EquipmentType == other.EquipmentType
        && this.Active == other.Active)
      {
        retVal = true;
      }

      return retVal;
    }

    #endregion
  }
}
