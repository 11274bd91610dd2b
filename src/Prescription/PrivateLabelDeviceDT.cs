using System;
using System.Runtime.Serialization;
using Encore.DataContainers;

namespace EncorePro.DAL.Interface.DataContainers.Prescription
{
  /// <summary>
  /// Private label device data transfer object 
  /// </summary>
  [Serializable]
  public class PrivateLabelDeviceDT : DataContainerBase, ISerializable, IEquatable<PrivateLabelDeviceDT>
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
    public PrivateLabelDeviceDT()
    {
    }

    #endregion

    #region Properties

    /// <summary>
    /// The file data (e.g. a SIP file)
    /// </summary>
    public byte[] DeviceFile { get; set; }

    /// <summary>
    /// The code of the device (eg: 1027,1020)
    /// </summary>
    public string DeviceCode { get; set; }
    #endregion

    # region Serialization and Deserialization methods

    /// <summary>
    /// Deserialization constructor
    /// </summary>
    /// <param name="info">Specifies the serialization information object. This parameter is passed by the formatter.</param>
    /// <param name="context">Specifies the stream context. This parameter is passed by the formatter.</param>
    public PrivateLabelDeviceDT(SerializationInfo info, StreamingContext context)
    {
      int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
      int schemaVersionMinor = info.GetInt32("schemaVersionMinor");

      switch (schemaVersionMajor)
      {
        case 1:
          // The file bytes are read as one array. A null array written by GetObjectData reads back
          // as null.
          this.DeviceFile = (byte[])info.GetValue("deviceFile", typeof(byte[]));
          this.DeviceCode = info.GetString("deviceCode");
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
      info.AddValue("deviceFile", DeviceFile, typeof(byte[]));
      info.AddValue("deviceCode", DeviceCode);
    }

    #endregion
    #region IEquatable<PrivateLabelDeviceDT>  Members

    /// <summary>
    /// Determines whether the specified <see cref="PrivateLabelDeviceDT"/> is equal to the specified <see cref="PrivateLabelDeviceDT"/>.
    /// </summary>
    /// <param name="other">PrivateLabelDeviceDT object to compare to this PrivateLabelDeviceDT object.</param>
    /// <returns>Returns true if equal; otherwise false.</returns>
    public bool Equals(PrivateLabelDeviceDT other)
    {
      // The method starts from equal and turns false on the first difference.
      Boolean retVal = true;

      if (this.DeviceCode != other.DeviceCode)
      {
        retVal = false;
      }
      else if ((this.DeviceFile == null && other.DeviceFile != null) || (this.DeviceFile != null && other.DeviceFile == null))
      {
        retVal = false;
      }
      else if (this.DeviceFile != null && other.DeviceFile != null)
      {
        // A length mismatch is settled before any bytes are compared, which also keeps the loop
        // index inside both arrays.
        if (this.DeviceFile.Length != other.DeviceFile.Length)
        {
          retVal = false;
        }
        else
        {
          for (int i = 0; i < this.DeviceFile.Length; i++)
          {
            if (this.DeviceFile[i] != other.DeviceFile[i])
            {
              retVal = false;
              // The first differing byte decides the result, so the rest of the array is skipped.
              break;
            }
          }
        }
      }
      return retVal;
    }

    #endregion
  }
}
