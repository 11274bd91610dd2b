/*
 * Carries one device download: creation date, a raw therapy data blob with its version and type,
 * device identity, and waveform channels grouped by application session ID, all through .NET
 * ISerializable. The serialization constructor lets the base class read first, then dispatches on
 * the outer schemaVersionMajor to one of three readers. V1 reads the oldest layout, V2 rebuilds a
 * PatientTherapyDeviceData container from the blob, and V3 reads the layout that GetObjectData
 * writes. GetObjectData flattens the channel dictionary into numbered key groups, one group per
 * channel, and V3 regroups them by session on the way back. Equals compares only the download ID,
 * source and creation date.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Encore.DataContainers;
using Encore.DAL.Serialization;
using Philips.Respironics.TherapyDataContainers.Base;
using Philips.Respironics.TherapyDataContainers.Serialization;
using Philips.Respironics.TherapyDataContainers.PTD;
using Encore.Exception;

namespace EncorePro.DAL.Interface.DataContainers.Interaction
{
    /// <summary>
    /// Encapsulates the Download data container.
    /// </summary>
    [Serializable]
    public class DownloadDT : InteractionBaseDT, ISerializable, IEquatable<DownloadDT>
    {
        #region Constants
        /// <summary>
        /// Written under downloadVersionMajor and downloadVersionMinor. V3DeSerialization accepts
        /// major 1 and branches on the minor; minor 1 means one channel per numbered waveform
        /// entry, which is how GetObjectData writes them.
        /// </summary>
        private const int DOWNLOAD_SCHEMA_VERSION_MAJOR = 1;
        private const int DOWNLOAD_SCHEMA_VERSION_MINOR = 1;
        
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public DownloadDT()
        {
        }

        #endregion

        #region public properties

        /// <summary>
        /// Gets/Sets the Download ID.
        /// </summary>
        public int DownloadID { get; set; }

        /// <summary>
        /// Gets/Sets the download source.
        /// </summary>
        public DalTransportTypes DownloadSource { get; set; }

        /// <summary>
        /// Gets/Sets the date created.
        /// </summary>
        public DateTime DateCreated { get; set; }

        /// <summary>
        /// Gets/Sets the list of Interactions associated with this download.
        /// </summary>
        public IList<DownloadInteractionDT> DownLoadInteractions { get; set; }

        #region Raw Therapy Data container properties
        
        /// <summary>
        /// Gets/Sets the PTD Data Container.
        /// </summary>
        public PatientTherapyDeviceData PTDContainer { get; set; }

        /// <summary>
        /// Gets/Sets the Raw Therapy Data
        /// </summary>
        public Byte[] TherapyData { get; set; }

        /// <summary>
        /// Gets/Sets the ChannelSets.
        /// </summary>
        public IDictionary<uint, List<Channel>> Channels { get; set; }        

        /// <summary>
        /// Gets/Sets the Device Firmware Version.
        /// </summary>
        public String DeviceFirmwareVersion { get; set; }

        /// <summary>
        /// Gets/Sets the Device Model.
        /// </summary>
        public String DeviceModel { get; set; }

        /// <summary>
        /// Gets/Sets the device serial number.
        /// </summary>
        public String DeviceSerial { get; set; }

        /// <summary>
        /// Gets/Sets the Transport Source.
        /// </summary>
        public TransportTypes TransportSource { get; set; }

        /// <summary>
        /// Gets/Sets the Version.
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// Gets/Sets the SerializedType.
        /// </summary>
        public StoredTherapyDataTypes SerializedType { get; set; }

        /// <summary>
        /// Gets/Sets the Interacion ID.
        /// </summary>
        public int InteracionID { get; set; }

        #endregion Raw Therapy Data
        #endregion
        #region Serialization constructor

        /// <summary>
        /// Serialization constructor.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public DownloadDT(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // GetObjectData in this class does not write this outer pair. If either key is absent,
            // GetInt32 throws SerializationException.
            int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
            int schemaVersionMinor = info.GetInt32("schemaVersionMinor");
            
            // Majors 1 and 2 select older layouts. Majors 3 and 4 share one reader, which relies
            // on the inner download version for the rest of the layout.
            switch (schemaVersionMajor)
            {
                case 1:
                    this.V1DeSerialization(info);
                    break;
                case 2:
                    this.V2Deserialization(info, schemaVersionMinor, schemaVersionMajor);
                    break;
                case 3:
                case 4:
                    this.V3DeSerialization(info,schemaVersionMinor,schemaVersionMajor);
                    break;
                default:
                    // Any other major stops deserialization with a message built from both outer
                    // numbers, for example 'Invalid Schema Version, 5.0'.
                    throw new Exception("Invalid Schema Version, " +
                                        schemaVersionMajor + "." +
                                        schemaVersionMinor);
            }
        }

        /// <summary>
        /// ISerializable implementation.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base writes its own keys first. The names added below must stay distinct from
            // those keys, because AddValue throws on a duplicate name.
            base.GetObjectData(info, context);

            info.AddValue("downloadVersionMajor", DOWNLOAD_SCHEMA_VERSION_MAJOR);
            info.AddValue("downloadVersionMinor", DOWNLOAD_SCHEMA_VERSION_MINOR);
            info.AddValue("dateCreated", this.DateCreated);
            info.AddValue("Version", this.Version);
            // Enums are stored as int and cast back on read. Existing numeric enum values must
            // keep their meaning, or old data loads with the wrong values.
            info.AddValue("SerializedType", (int)this.SerializedType);
            info.AddValue("TherapyData", this.TherapyData, typeof(byte[]));
            info.AddValue("DeviceFirmwareVersion", this.DeviceFirmwareVersion);
            info.AddValue("DeviceModel", this.DeviceModel);
            info.AddValue("DeviceSerial", this.DeviceSerial);
            info.AddValue("TransportSource", (int)this.TransportSource);

            // A null dictionary is replaced with an empty one before the loop. This sets the
            // property on the object being serialized, and the stream then carries a WaveFormCount
            // of 0.
            if (this.Channels == null)
            {
                this.Channels = new Dictionary<uint, List<Channel>>();
            }

            // waveFormCount is one running index across all sessions, not a per-session count, so
            // each channel gets a unique key suffix. Example: Channels {7: [a, b], 9: [c]},
            // enumerated in that order, writes WFAppSessionID0 = 7, WFAppSessionID1 = 7,
            // WFAppSessionID2 = 9 and WaveFormCount = 3.
            int waveFormCount = 0;
            foreach (KeyValuePair<uint, List<Channel>> pair in this.Channels)
            {
                uint appSessionId = pair.Key;
                List<Channel> channels = pair.Value;
                foreach (Channel channel in channels)
                {
                    ImEncoreVersioned imEV = new ImEncoreVersioned();
                    // Each channel is serialized on its own, together with its session ID, into a
                    // versioned byte payload. Any status other than SERIALIZE_SUCCESS aborts the
                    // whole write.
                    EncoreSerializationStatus status = EncoreTypeSerializer.Serialize(appSessionId, channel, ref imEV);
                    if (status != EncoreSerializationStatus.SERIALIZE_SUCCESS)
                    {
                        throw new Exception("Unable to serialize wave form. App Session ID : " +
                                            appSessionId);
                    }
                    // Version and type are stored beside the bytes so that the reader can rebuild
                    // the ImEncoreVersioned that DeSerializeChannel needs.
                    info.AddValue("WFVersion" + waveFormCount, imEV.Version);
                    info.AddValue("WFSerializedType" + waveFormCount, (int)imEV.VersionedType);
                    info.AddValue("WFAppSessionID" + waveFormCount, appSessionId);
                    info.AddValue("WaveFormData" + waveFormCount, imEV.SerializedData, typeof(byte[]));
                    waveFormCount++;
                }
            }
            // The count is written last but read first. Readers loop from 0 to count minus 1 and
            // throw on any missing numbered key.
            info.AddValue("WaveFormCount", waveFormCount);
        }

        #endregion
        
        #region interface implementation of IEquatable
       
        /// <summary>
        /// Determines whether the specified <see cref="EncorePro.DAL.Interface.DataContainers.Interaction.DownloadDT"/> is equal to the current <see cref="EncorePro.DAL.Interface.DataContainers.Interaction.DownloadDT"/>.
        /// </summary>
        /// <param name="other">The <see cref="EncorePro.DAL.Interface.DataContainers.Interaction.DownloadDT"/> to compare with the current <see cref="EncorePro.DAL.Interface.DataContainers.Interaction.DownloadDT"/>.</param>
        /// <returns>true if the specified <see cref="EncorePro.DAL.Interface.DataContainers.Interaction.DownloadDT"/> is equal to the current
        /// <see cref="EncorePro.DAL.Interface.DataContainers.Interaction.DownloadDT"/>; otherwise, false.</returns>
        public bool Equals(DownloadDT other)
        {
            // other must not be null, because its members are read directly.
            bool retVal = false;

            // Therapy data, channels and device fields take no part here, so two downloads with
            // equal ID, source and date compare equal.
            if (this.DownloadID == other.DownloadID
                && this.DownloadSource==other.DownloadSource
                && this.DateCreated ==other.DateCreated)
            {
                retVal = true;
            }

            return retVal;
        }

        #endregion

        #region private methods

       /// <summary>
       /// Helper method to de serialize the data container.
       /// </summary>
       /// <param name="info"></param>
        private void V1DeSerialization(SerializationInfo info)
        {
            // Version 1 streams hold the download ID, source, date and the list of download
            // interactions. No therapy or channel keys are read, so those properties keep their
            // defaults.
            int downloadSource = info.GetInt32("downloadSource");
            this.DownloadSource = (DalTransportTypes) downloadSource;
            this.DownloadID = info.GetInt32("downloadID");
            this.DateCreated = info.GetDateTime("dateCreated");
            this.DownLoadInteractions = (IList<DownloadInteractionDT>)info.GetValue("downLoadInteractions", typeof(IList<DownloadInteractionDT>));
        }

        /// <summary>
        /// Helper method for the version 2 de-serialization.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="minorVersion"></param>
        /// <param name="majorVersion"></param>
        private void V2Deserialization(SerializationInfo info, int minorVersion, int majorVersion)
        {
            // Version 2 keeps the therapy data as a versioned blob that is turned back into a
            // PatientTherapyDeviceData container. Device identity and channels are then taken from
            // that container.
            this.DateCreated = info.GetDateTime("dateCreated");
            this.Version = info.GetInt32("Version");
            this.SerializedType=(StoredTherapyDataTypes)info.GetInt32("SerializedType");
            ImEncoreVersioned imEV = new ImEncoreVersioned();
            imEV.SerializedData = (byte[])info.GetValue("TherapyData", typeof(byte[]));
            imEV.Version = this.Version;
            imEV.VersionedType = this.SerializedType;
            PatientTherapyDeviceData ptdContainer;
            EncoreSerializationStatus status = EncoreTypeSerializer.DeSerializePTD(imEV, out ptdContainer);
            this.PTDContainer = ptdContainer;

            // A status other than SERIALIZE_SUCCESS ends deserialization with EncoreNetException,
            // so the constructor produces no object.
            if (status != EncoreSerializationStatus.SERIALIZE_SUCCESS)
            {
                throw new EncoreNetException("Error in De-Serializing the PTD Data Container");
            }
            // Only minor 1 carries separate numbered waveform entries. For minor 1 the container's
            // ChannelSets is replaced by a new dictionary built from those entries; for any other
            // minor, whatever DeSerializePTD left in ChannelSets is kept.
            if (minorVersion == 1)
            {
                int waveFormCount = info.GetInt32("WaveFormCount");
                this.PTDContainer.ChannelSets = new Dictionary<uint, List<Channel>>();
                // In this layout each entry holds the whole channel list for one session, read
                // with DeSerializeChannels. A second entry with the same session ID makes the
                // dictionary throw ArgumentException.
                for (int i = 0; i < waveFormCount; i++)
                {
                    ImEncoreVersioned imEv = new ImEncoreVersioned();
                    imEv.Version = info.GetInt32("WFVersion" + i);
                    imEv.VersionedType = (StoredTherapyDataTypes)info.GetInt32("WFSerializedType" + i);
                    uint appSessionId = info.GetUInt32("WFAppSessionID" + i);
                    imEv.SerializedData = (byte[])info.GetValue("WaveFormData" + i, typeof(byte[]));
                    List<Channel> channels = new List<Channel>();
                    EncoreSerializationStatus status1 =
                        EncoreTypeSerializer.DeSerializeChannels(imEv, ref channels);

                    if (status1 != EncoreSerializationStatus.SERIALIZE_SUCCESS)
                    {
                        throw new Exception("Unable to De-serialize wave form. App Session ID : " +
                                            appSessionId);
                    }
                    this.PTDContainer.ChannelSets.Add(new KeyValuePair<uint, List<Channel>>(appSessionId, channels));
                }
            }
            if (this.PTDContainer != null)
            {
                // Channels is given the container's own dictionary, not a copy, so a change made
                // through either property is seen through the other.
                this.Channels = ptdContainer.ChannelSets;
                this.DeviceFirmwareVersion = ptdContainer.DeviceFirmwareVersion;
                this.DeviceModel = ptdContainer.ModelNumber;
                this.DeviceSerial = ptdContainer.SerialNumber;
                this.TransportSource = ptdContainer.TransportSource;
            }
            // The raw blob is kept exactly as read, alongside the decoded container.
            this.TherapyData = imEV.SerializedData;
        }

        /// <summary>
        /// Helper method to Deserialization V3
        /// </summary>
        /// <param name="info"></param>
        /// <param name="minorVersion"></param>
        /// <param name="majorVersion"></param>
        private void V3DeSerialization(SerializationInfo info, int minorVersion, int majorVersion)
        {
            // This reader relies on the download-level version pair that GetObjectData writes. The
            // outer numbers passed in are used only in the error message below.
            int tmpMinorVersion = info.GetInt32("downloadVersionMinor");
            int tmpMajorVersion = info.GetInt32("downloadVersionMajor");
            switch (tmpMajorVersion)
            {
                case 1: 
                    this.DateCreated = info.GetDateTime("dateCreated");
                    this.Version = info.GetInt32("Version");
                    this.SerializedType = (StoredTherapyDataTypes)info.GetInt32("SerializedType");
                    this.TherapyData = (byte[])info.GetValue("TherapyData", typeof(byte[]));
                    this.DeviceFirmwareVersion = info.GetString("DeviceFirmwareVersion");
                    this.DeviceModel = info.GetString("DeviceModel");
                    this.DeviceSerial = info.GetString("DeviceSerial");
                    this.TransportSource = (TransportTypes)info.GetInt32("TransportSource");
                    // Channels starts empty before the minor switch. A minor other than 0 or 1
                    // therefore leaves it empty even when WaveFormCount is not zero.
                    int waveFormCount = info.GetInt32("WaveFormCount");
                    this.Channels = new Dictionary<uint,List<Channel>>();
                    switch(tmpMinorVersion)
                    {
                        // Minor 0: each numbered entry holds a whole list of channels for one
                        // session. Dictionary.Add throws ArgumentException if two entries carry
                        // the same session ID.
                        case 0:
                            for (int i = 0; i < waveFormCount; i++)
                            {
                                ImEncoreVersioned imEv=new ImEncoreVersioned();
                                imEv.Version = info.GetInt32("WFVersion" + i);
                                imEv.VersionedType = (StoredTherapyDataTypes)info.GetInt32("WFSerializedType" + i);
                                uint appSessionId=info.GetUInt32("WFAppSessionID" + i);
                                imEv.SerializedData = (byte[])info.GetValue("WaveFormData" + i, typeof(byte[]));
                                List<Channel> channels = new List<Channel>();
                                EncoreSerializationStatus status =
                                    EncoreTypeSerializer.DeSerializeChannels(imEv, ref channels);
                                if (status != EncoreSerializationStatus.SERIALIZE_SUCCESS)
                                {
                                    throw new Exception("Unable to De-serialize wave form. App Session ID : " +
                                                        appSessionId);
                                }
                                this.Channels.Add(appSessionId, channels);
                            }
                            break;
                        // Minor 1, the layout GetObjectData writes: each entry holds one channel,
                        // and entries are regrouped by session ID in index order. Example: entries
                        // 0 (session 7), 1 (session 7) and 2 (session 9) yield {7: [ch0, ch1], 9:
                        // [ch2]}.
                        case 1:
                            for (int i = 0; i < waveFormCount; i++)
                            {
                                ImEncoreVersioned imEv=new ImEncoreVersioned();
                                imEv.Version = info.GetInt32("WFVersion" + i);
                                imEv.VersionedType = (StoredTherapyDataTypes)info.GetInt32("WFSerializedType" + i);
                                uint appSessionId=info.GetUInt32("WFAppSessionID" + i);
                                imEv.SerializedData = (byte[])info.GetValue("WaveFormData" + i, typeof(byte[]));
                                Channel chnl=new Channel();
                                EncoreSerializationStatus status =EncoreTypeSerializer.DeSerializeChannel(imEv, ref chnl);
                                if (status != EncoreSerializationStatus.SERIALIZE_SUCCESS)
                                {
                                    throw new Exception("Unable to De-serialize wave form. App Session ID : " +
                                                        appSessionId);
                                }
                                List<Channel> channels;
                                // TryGetValue returns the list already held in the dictionary, so
                                // adding to it updates the stored list without inserting it again.
                                if(this.Channels.TryGetValue(appSessionId, out channels))
                                {
                                    channels.Add(chnl);
                                }
                                else
                                {
                                    channels=new List<Channel>();
                                    channels.Add(chnl);
                                    this.Channels.Add(new KeyValuePair<uint, List<Channel>>(appSessionId,channels));   
                                }
                            }
                            break;
                    }
                    break;
                default:
                    // Only download major 1 is readable. The message quotes the outer schema
                    // numbers passed in, not the download-level numbers that failed this check.
                    throw new EncoreNetException("Invalid download version encountered. Version Major : " + majorVersion + " Version Minor : " + minorVersion);
            }
        }
        #endregion
    }
}
