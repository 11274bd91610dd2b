// Stand-in for an absent outside library: the therapy data types that DownloadDT and the event
// containers use, and the serializer that stores a channel, a session's channel list or a device
// data container as BinaryFormatter bytes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Philips.Respironics.TherapyDataContainers.Base;
using Philips.Respironics.TherapyDataContainers.PTD;
using Philips.Respironics.TherapyDataContainers.Serialization;

namespace Philips.Respironics.TherapyDataContainers.PTD
{
  public enum DeviceEventCategory { }

  public enum TransportTypes { }

  /// <summary>
  /// One waveform channel of a therapy session.
  /// </summary>
  [Serializable]
  public class Channel
  {
  }

  /// <summary>
  /// The data read from a therapy device: its details and the channels of each session.
  /// </summary>
  [Serializable]
  public class PatientTherapyDeviceData
  {
    public IDictionary<uint, List<Channel>> ChannelSets { get; set; }

    public string DeviceFirmwareVersion { get; set; }

    public string ModelNumber { get; set; }

    public string SerialNumber { get; set; }

    public TransportTypes TransportSource { get; set; }
  }
}

namespace Philips.Respironics.TherapyDataContainers.Base
{
  /// <summary>
  /// The kind of data that a serialized block holds.
  /// </summary>
  public enum StoredTherapyDataTypes
  {
    Channel = 1,
    ChannelList = 2,
    PatientTherapyDeviceData = 3
  }
}

namespace Philips.Respironics.TherapyDataContainers.Serialization
{
  /// <summary>
  /// A serialized block with the version and kind of the data it holds.
  /// </summary>
  public class ImEncoreVersioned
  {
    public int Version { get; set; }

    public StoredTherapyDataTypes VersionedType { get; set; }

    public byte[] SerializedData { get; set; }
  }
}

namespace Encore.DAL.Serialization
{
  public enum EncoreSerializationStatus
  {
    SERIALIZE_SUCCESS,
    SERIALIZE_FAILURE
  }

  /// <summary>
  /// Writes therapy data into a versioned block and reads it back.
  /// </summary>
  public static class EncoreTypeSerializer
  {
    private const int SERIALIZED_VERSION = 1;

    public static EncoreSerializationStatus Serialize(uint appSessionId, Channel channel, ref ImEncoreVersioned imEV)
    {
      if (channel == null)
      {
        return EncoreSerializationStatus.SERIALIZE_FAILURE;
      }

      using (MemoryStream stream = new MemoryStream())
      {
        new BinaryFormatter().Serialize(stream, channel);
        imEV.SerializedData = stream.ToArray();
      }
      imEV.Version = SERIALIZED_VERSION;
      imEV.VersionedType = StoredTherapyDataTypes.Channel;
      return EncoreSerializationStatus.SERIALIZE_SUCCESS;
    }

    public static EncoreSerializationStatus DeSerializeChannel(ImEncoreVersioned imEV, ref Channel channel)
    {
      return Read(imEV, StoredTherapyDataTypes.Channel, ref channel);
    }

    public static EncoreSerializationStatus DeSerializeChannels(ImEncoreVersioned imEV, ref List<Channel> channels)
    {
      return Read(imEV, StoredTherapyDataTypes.ChannelList, ref channels);
    }

    public static EncoreSerializationStatus DeSerializePTD(ImEncoreVersioned imEV, out PatientTherapyDeviceData ptdContainer)
    {
      ptdContainer = null;
      return Read(imEV, StoredTherapyDataTypes.PatientTherapyDeviceData, ref ptdContainer);
    }

    /// <summary>
    /// Reads the block's bytes as a T. Missing or unreadable data, or a block of another kind,
    /// leaves value as it was and gives the failure status.
    /// </summary>
    private static EncoreSerializationStatus Read<T>(ImEncoreVersioned imEV, StoredTherapyDataTypes kind, ref T value) where T : class
    {
      if (imEV.VersionedType != kind || imEV.SerializedData == null)
      {
        return EncoreSerializationStatus.SERIALIZE_FAILURE;
      }

      T read;
      try
      {
        using (MemoryStream stream = new MemoryStream(imEV.SerializedData))
        {
          read = new BinaryFormatter().Deserialize(stream) as T;
        }
      }
      catch (SerializationException)
      {
        return EncoreSerializationStatus.SERIALIZE_FAILURE;
      }

      if (read == null)
      {
        return EncoreSerializationStatus.SERIALIZE_FAILURE;
      }
      value = read;
      return EncoreSerializationStatus.SERIALIZE_SUCCESS;
    }
  }
}
