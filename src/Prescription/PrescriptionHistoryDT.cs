using System;
using System.Runtime.Serialization;
using Encore.DataContainers;

namespace EncorePro.DAL.Interface.DataContainers.Prescription
{
  /// <summary>
  /// PrescriptionHistoryDT
  /// The PrescriptionHistoryDT class represents the data transfer object
  /// encompassing historical prescription information
  /// </summary>
  [Serializable]
  public class PrescriptionHistoryDT : DataContainerBase, ISerializable, IEquatable<PrescriptionHistoryDT>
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
    public PrescriptionHistoryDT()
    {
    }

    #endregion

    #region Properties

    /// <summary>
    /// PrescriptionType
    /// </summary>
    public PrescriptionTypes PrescriptionType { get; set; }

    /// <summary>
    /// PrescriptionId
    /// </summary>
    public int PrescriptionId { get; set; }

    /// <summary>
    /// ActionDate
    /// </summary>
    public DateTime ActionDate { get; set; }

    #endregion

    #region Serialization and Deserialization methods

    /// <summary>
    /// Deserialization constructor
    /// </summary>
    /// <param name="info">Specifies the serialization information object. This parameter is passed by the formatter.</param>
    /// <param name="context">Specifies the stream context. This parameter is passed by the formatter.</param>
    protected PrescriptionHistoryDT(SerializationInfo info, StreamingContext context)
    {
      int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
      int schemaVersionMinor = info.GetInt32("schemaVersionMinor");

      switch (schemaVersionMajor)
      {
        case 1:

          // The prescription type is stored as its int value. Renumbering PrescriptionTypes
          // members would change how existing streams are read.
          int _PrescriptionType = info.GetInt32("prescriptionType");
          this.PrescriptionType = (PrescriptionTypes)_PrescriptionType;
          this.PrescriptionId = info.GetInt32("prescriptionId");
          // ActionDate is restored through GetDateTime, which also carries its Kind. Equality
          // compares Ticks only.
          this.ActionDate = info.GetDateTime("actionDate");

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
      int _PrescriptionType = (int)this.PrescriptionType;
      info.AddValue("prescriptionType", _PrescriptionType);
      info.AddValue("prescriptionId", this.PrescriptionId);
      info.AddValue("actionDate", this.ActionDate);
    }

    #endregion

    #region IEquatable<PrescriptionHistoryDT>  Members

    /// <summary>
    /// Determines whether the specified <see cref="PrescriptionHistoryDT"/> is equal to the specified <see cref="PrescriptionHistoryDT"/>.
    /// </summary>
    /// <param name="other">PrescriptionHistoryDT object to compare to this PrescriptionHistoryDT object.</param>
    /// <returns>Returns true if equal; otherwise false.</returns>
    public bool Equals(PrescriptionHistoryDT other)
    {
      Boolean retVal = false;
      // All three fields must match. A history entry is identified by type, prescription and
      // action time together.
      if ((this.PrescriptionType == other.PrescriptionType)
         && (this.PrescriptionId == other.PrescriptionId)
         && (this.ActionDate == other.ActionDate))
      {
        retVal = true;
      }
      
      return retVal;
    }

    #endregion
  }
}
