/*
 * Builds one filled record of each interaction kind, each stamped with the same base fields, and
 * passes them through the helpers of Stored. Those helpers cover whole round trips, reads of a
 * layout altered field by field to stand for an older schema, and reads expected to be refused
 * with a set message. The tests fix which schema majors each record still reads and how nested
 * version numbers are checked. They also fix what a phone-in record zeroes when its averages are
 * absent, and how a download rebuilds its sessions' channels from each older layout. No test
 * shares state; each builds fresh records from the factories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Encore.DataContainers;
using Encore.Exception;
using EncorePro.DAL.Interface.DataContainers.Interaction;
using EncorePro.DAL.Interface.DataContainers.Prescription;
using Philips.Respironics.TherapyDataContainers.Base;
using Philips.Respironics.TherapyDataContainers.PTD;
using Zentevik.Obtedex.TherapyDataContainers;
using Xunit;

namespace DataContainers.Tests
{
  public class InteractionTests
  {
    /// <summary>
    /// The four phone-in fields that the older layouts here lack. Stored.Same is given them so the
    /// original values (5.5, 6.25, 6, 21) need not match, and the tests then check them on their
    /// own.
    /// </summary>
    private static readonly string[] Averages =
    {
      "TherapyHours7DayAverage", "TherapyHours30DayAverage", "SessionsMoreThan4HoursIn7Days", "SessionsMoreThan4HoursIn30Days"
    };

    #region Records

    /// <summary>
    /// Sets the base fields every interaction shares, with a fresh Guid for the interaction and for
    /// its creator. It returns the same object so each factory can start with Shared(new ...).
    /// </summary>
    private static T Shared<T>(T interaction) where T : InteractionBaseDT
    {
      interaction.InteractionGUID = Guid.NewGuid();
      interaction.InteractionType = (InteractionTypes)3;
      interaction.InteractionTime = new DateTime(2024, 5, 1, 8, 0, 0);
      interaction.LastUpdate = new DateTime(2024, 5, 2, 9, 0, 0);
      interaction.CreatedBy = Guid.NewGuid();
      interaction.EntityId = "I-1";
      return interaction;
    }

    /// <summary>
    /// Two history rows with different types, ids and dates, so neither row can be taken for the
    /// other.
    /// </summary>
    private static List<PrescriptionHistoryDT> Histories()
    {
      return new List<PrescriptionHistoryDT>
      {
        new PrescriptionHistoryDT { PrescriptionType = (PrescriptionTypes)1, PrescriptionId = 21, ActionDate = new DateTime(2024, 4, 1) },
        new PrescriptionHistoryDT { PrescriptionType = (PrescriptionTypes)2, PrescriptionId = 22, ActionDate = new DateTime(2024, 4, 2) }
      };
    }

    /// <summary>
    /// A device Rx with both nested lists filled: one settings wrapper holding one device setting,
    /// and the two history rows.
    /// </summary>
    private static DeviceRxDT DeviceRx()
    {
      DeviceRxDT rx = Shared(new DeviceRxDT());
      rx.DeviceCode = "1027";
      rx.Comments = "titrated";
      rx.PrescribedBy = Guid.NewGuid();
      rx.PrescriptionID = 9;
      rx.SerialNumber_LotNumber = "SN-1";
      rx.UnitModelNumber = "M-500";
      rx.CheckSum = 77;
      rx.Deleted = true;
      rx.CircuitType = "single";
      rx.PrescriptionState = 2;
      rx.PrescriptionHistories = Histories();
      // The single device setting's ValueType holds a System.Type, so the record carries a type
      // reference as well as plain values.
      rx.PrescriptionSettings = new List<RxSettingsWrapperDT>
      {
        new RxSettingsWrapperDT
        {
          Rank = 1, UnitMode = "CPAP", UnitModeAttribute = "fixed",
          DeviceSettings = new List<DeviceRxSettingsDT> { new DeviceRxSettingsDT { SettingCode = "PRESSURE", SettingValue = 9, ValueType = typeof(int) } }
        }
      };
      return rx;
    }

    private static AccessoryPrescriptionDT Accessory()
    {
      AccessoryPrescriptionDT accessory = Shared(new AccessoryPrescriptionDT());
      accessory.Description = "Nasal pillows";
      accessory.EquipmentType = (EquipmentType)4;
      accessory.Comments = "size M";
      accessory.PrescribedBy = Guid.NewGuid();
      accessory.SerialNumber_LotNumber = "LOT-3";
      accessory.PrescriptionHistories = Histories();
      accessory.PrescriptionID = 31;
      return accessory;
    }

    /// <summary>
    /// A device prescription whose single setting repeats the prescription id 42, matching the
    /// record's own PrescriptionID.
    /// </summary>
    private static DevicePrescriptionDT DevicePrescription()
    {
      DevicePrescriptionDT prescription = Shared(new DevicePrescriptionDT());
      prescription.DeviceID = 41;
      prescription.UnitMode = (UnitModes)2;
      prescription.Comments = "auto";
      prescription.PrescribedBy = Guid.NewGuid();
      prescription.PrescriptionID = 42;
      prescription.SerialNumber_LotNumber = "SN-4";
      prescription.UnitModelNumber = "M-400";
      prescription.CheckSum = 43;
      prescription.Deleted = false;
      prescription.PrescriptionHistories = Histories();
      prescription.PrescriptionSettings = new List<PrescriptionSettingsDT>
      {
        new PrescriptionSettingsDT { PrescriptionSettingsDefinitionId = (DeviceSettingType)1, PrescriptionId = 42, SettingValue = 4, SettingType = (ValueFormatTypes)1 }
      };
      return prescription;
    }

    /// <summary>
    /// The three questionnaires differ only in their question type; each holds two answered
    /// questions.
    /// </summary>
    private static FOSQDT Fosq()
    {
      FOSQDT fosq = Shared(new FOSQDT());
      fosq.Questions = new List<FOSQQuestionDT> { new FOSQQuestionDT { QuestionNumber = 1, Answer = 3 }, new FOSQQuestionDT { QuestionNumber = 2, Answer = 1 } };
      return fosq;
    }

    private static ShortFOSQDT ShortFosq()
    {
      ShortFOSQDT shortFosq = Shared(new ShortFOSQDT());
      shortFosq.Questions = new List<ShortFOSQQuestionDT> { new ShortFOSQQuestionDT { QuestionNumber = 1, Answer = 4 }, new ShortFOSQQuestionDT { QuestionNumber = 2, Answer = 2 } };
      return shortFosq;
    }

    private static ESSDT Ess()
    {
      ESSDT ess = Shared(new ESSDT());
      ess.Questions = new List<ESSQuestionDT> { new ESSQuestionDT { QuestionNumber = 1, Answer = 2 }, new ESSQuestionDT { QuestionNumber = 2, Answer = 0 } };
      return ess;
    }

    /// <summary>
    /// Fills all ten phone-in fields; the last four are the averages that the older layouts below
    /// do not hold.
    /// </summary>
    private static PhoneInComplianceDT PhoneIn()
    {
      PhoneInComplianceDT phoneIn = Shared(new PhoneInComplianceDT());
      phoneIn.TotalTherapyHours = 120.5;
      phoneIn.TotalSessions4Hours = 20;
      phoneIn.TotalBlowerHours = 130.25;
      phoneIn.Checksum = 51;
      phoneIn.HumidifierSettings = 3;
      phoneIn.TherapyStartDate = new DateTime(2024, 3, 1);
      phoneIn.TherapyHours7DayAverage = 5.5;
      phoneIn.TherapyHours30DayAverage = 6.25;
      phoneIn.SessionsMoreThan4HoursIn7Days = 6;
      phoneIn.SessionsMoreThan4HoursIn30Days = 21;
      return phoneIn;
    }

    private static ComplianceVICDT Vic()
    {
      ComplianceVICDT vic = Shared(new ComplianceVICDT());
      vic.DaysMoreThan4Hours = 25;
      vic.ProvidedBy = "patient";
      vic.RecordedBy = "clinician";
      vic.Checkcode = "C0DE";
      vic.StartDateFromDevice = new DateTime(2024, 2, 1);
      return vic;
    }

    private static PatientContactDT Contact()
    {
      PatientContactDT contact = Shared(new PatientContactDT());
      contact.ContactReason = "mask leak";
      contact.Notes = "refit";
      contact.ContactType = "Inbound";
      contact.ContactDate = new DateTime(2024, 5, 3, 14, 0, 0);
      return contact;
    }

    private static ReminderInteractionDT ReminderInteraction()
    {
      ReminderInteractionDT reminder = Shared(new ReminderInteractionDT());
      reminder.ReminderGuid = Guid.NewGuid();
      return reminder;
    }

    /// <summary>
    /// A download with its fields set and channels for two sessions: 3 under session 1 and 2 under
    /// session 2. TherapyData is three bytes, and SerializedType names the device data container
    /// kind.
    /// </summary>
    private static DownloadDT Download()
    {
      DownloadDT download = Shared(new DownloadDT());
      download.DateCreated = new DateTime(2024, 6, 1, 7, 0, 0);
      download.Version = 2;
      download.SerializedType = StoredTherapyDataTypes.PatientTherapyDeviceData;
      download.TherapyData = new byte[] { 4, 5, 6 };
      download.DeviceFirmwareVersion = "1.2.3";
      download.DeviceModel = "M-500";
      download.DeviceSerial = "SN-9";
      download.TransportSource = (TransportTypes)2;
      download.Channels = new Dictionary<uint, List<Channel>>
      {
        { 1, new List<Channel> { new Channel(), new Channel(), new Channel() } },
        { 2, new List<Channel> { new Channel(), new Channel() } }
      };
      return download;
    }

    #endregion

    [Fact]
    public void DevicePrescriptionsComeBack()
    {
      // DeviceRxDT does not write PrescriptionID.
      Assert.Equal(0, Stored.ComesBackEqual(DeviceRx(), "PrescriptionID").PrescriptionID);
      AccessoryPrescriptionDT accessory = Accessory();
      Stored.ComesBackEqual(accessory);
      // Read from the very info written, the declared type of each list must fit what it holds.
      Stored.Same(accessory, Stored.ReadAsWritten(accessory));
      DevicePrescriptionDT prescription = DevicePrescription();
      Stored.ComesBackEqual(prescription);
      Stored.Same(prescription, Stored.ReadAsWritten(prescription));
      // With the base major set to 3 in the layout, the device prescription still reads and comes
      // back both Same and Equals. DeviceRx at base major 3 is refused in a later test.
      DevicePrescriptionDT fromMajor3 = Stored.Read(prescription, "schemaVersionMajor", 3);
      Stored.Same(prescription, fromMajor3);
      Assert.True(prescription.Equals(fromMajor3));
    }

    [Fact]
    public void QuestionnairesComeBack()
    {
      Stored.ComesBack(Fosq());
      Stored.ComesBack(ShortFosq());
      Stored.ComesBack(Ess());
    }

    [Fact]
    public void ComplianceAndContactsComeBack()
    {
      Stored.ComesBackEqual(PhoneIn());
      Stored.ComesBackEqual(Vic());
      Stored.ComesBackEqual(Contact());
      Stored.ComesBackEqual(ReminderInteraction());
    }

    [Fact]
    public void DownloadComesBackWithItsSessions()
    {
      DownloadDT restored = Stored.ComesBackEqual(Download());

      // Keys come back as 1 then 2, the order they were added, and each session keeps its count: 3
      // and 2.
      Assert.Equal(new uint[] { 1, 2 }, restored.Channels.Keys.ToArray());
      Assert.Equal(3, restored.Channels[1].Count);
      Assert.Equal(2, restored.Channels[2].Count);
    }

    [Fact]
    public void DownloadInteractionComesBackWithItsSession()
    {
      // One session filled down to its leaves: a histogram with two counter values, one non-valued
      // event, one valued event and one calculated value. Every child repeats session id 61, and
      // the counters repeat histogram id 63.
      DeviceSessionDT session = new DeviceSessionDT
      {
        DeviceSessionId = 61, InteractionId = 62, SessionStartTime = new DateTime(2024, 6, 1, 22, 0, 0),
        SessionEndTime = new DateTime(2024, 6, 2, 6, 0, 0), UnitMode = (UnitModes)1,
        Histograms = new List<HistogramDT>
        {
          new HistogramDT
          {
            HistogramId = 63, DeviceSessionId = 61, Pressure = 10, HistogramPressureType = 1,
            CounterValues = new List<HistogramCounterValuesDT>
            {
              new HistogramCounterValuesDT { HistogramID = 63, CounterValue = 120, CounterType = (DALHistogramCounterTypes)1 },
              new HistogramCounterValuesDT { HistogramID = 63, CounterValue = 45, CounterType = (DALHistogramCounterTypes)2 }
            }
          }
        },
        NonValuedEvents = new List<NonValuedEventsDT>
        {
          new NonValuedEventsDT { DeviceSessionId = 61, EventSubType = 3, DeltaTime = 600, Duration = 12, EventCategory = (DeviceEventCategory)1 }
        },
        ValuedEvents = new List<ValuedEventsDT>
        {
          new ValuedEventsDT { DeviceSessionId = 61, EventSubType = 4, DeltaTime = 30, Duration = 5, Value = 8.75, EventCategory = (DeviceEventCategory)2 }
        },
        DeviceCalcValues = new List<DeviceCalcValuesDT>
        {
          new DeviceCalcValuesDT { DeviceSessionId = 61, CalcValue = 4.25m, CalcType = (DALCalcTypes)3 }
        }
      };
      // The interaction's first and last session times are copied from the session, and its
      // InteractionId 62 matches the session's.
      DownloadInteractionDT interaction = new DownloadInteractionDT
      {
        DownloadID = 64, DateCreated = new DateTime(2024, 6, 2, 7, 0, 0), UnitModel = "M-500", InteractionId = 62,
        UnitSerial = "SN-9", FirstSessionTime = session.SessionStartTime, LastSessionTime = session.SessionEndTime,
        Format = 2, Suspect = true, Sessions = new List<DeviceSessionDT> { session }
      };

      DownloadInteractionDT restored = Stored.ComesBackEqual(interaction);

      // The session read back inside the interaction must be Equals to the session built above.
      Assert.True(session.Equals(restored.Sessions[0]));
    }

    [Fact]
    public void OlderBaseLayoutsReadEachInteraction()
    {
      FOSQDT fosq = Fosq();
      ShortFOSQDT shortFosq = ShortFosq();
      ESSDT ess = Ess();
      PatientContactDT contact = Contact();
      ReminderInteractionDT reminder = ReminderInteraction();
      PhoneInComplianceDT phoneIn = PhoneIn();
      AccessoryPrescriptionDT accessory = Accessory();

      // Each record is read from a layout with a base major of 1, 2 or 3 and its own nested major
      // and minor marked Stored.Omit. Each must come back Same as written.
      Stored.Same(fosq, Stored.Read(fosq, "schemaVersionMajor", 1, "fosqSchemaVersionMajor", Stored.Omit, "fosqSchemaVersionMinor", Stored.Omit));
      Stored.Same(shortFosq, Stored.Read(shortFosq, "schemaVersionMajor", 2, "sFosqSchemaVersionMajor", Stored.Omit, "sFosqSchemaVersionMinor", Stored.Omit));
      Stored.Same(ess, Stored.Read(ess, "schemaVersionMajor", 3, "essSchemaVersionMajor", Stored.Omit, "essSchemaVersionMinor", Stored.Omit));
      Stored.Same(contact, Stored.Read(contact, "schemaVersionMajor", 1, "contactSchemaVersionMajor", Stored.Omit, "contactSchemaVersionMinor", Stored.Omit));
      Stored.Same(reminder, Stored.Read(reminder, "schemaVersionMajor", 2, "remIntSchemaVersionMajor", Stored.Omit, "remIntSchemaVersionMinor", Stored.Omit));
      Stored.Same(accessory, Stored.Read(accessory, "schemaVersionMajor", 1, "accessorySchemaVersionMajor", Stored.Omit, "accessorySchemaVersionMinor", Stored.Omit));
      // The accessory reads both base major 1 and base major 2 this way.
      Stored.Same(accessory, Stored.Read(accessory, "schemaVersionMajor", 2, "accessorySchemaVersionMajor", Stored.Omit, "accessorySchemaVersionMinor", Stored.Omit));

      // Base major 3, with the nested version and all four averages marked Omit: the six older
      // fields must come back, and the four averages read as 0.
      PhoneInComplianceDT olderPhoneIn = Stored.Read(phoneIn, "schemaVersionMajor", 3, "phInCompSchemaVersionMajor", Stored.Omit,
        "phInCompSchemaVersionMinor", Stored.Omit, "therapyHours7DayAverage", Stored.Omit, "therapyHours30DayAverage", Stored.Omit,
        "sessionsMoreThan4HoursIn7Days", Stored.Omit, "sessionsMoreThan4HoursIn30Days", Stored.Omit);
      Stored.Same(phoneIn, olderPhoneIn, Averages);
      // All four averages must read as 0 when their fields are marked Omit.
      Assert.Equal(new double[] { 0, 0, 0, 0 }, new double[]
      {
        olderPhoneIn.TherapyHours7DayAverage, olderPhoneIn.TherapyHours30DayAverage,
        olderPhoneIn.SessionsMoreThan4HoursIn7Days, olderPhoneIn.SessionsMoreThan4HoursIn30Days
      });
    }

    [Fact]
    public void InteractionsRefuseBaseLayoutsTheyDoNotRead()
    {
      // The message gives the base major and minor read, here 1.0. The VIC record refuses base
      // major 1, which the FOSQ and contact records read.
      Assert.Equal("Invalid Schema Version, 1.0", Stored.Refusal(Vic(), "schemaVersionMajor", 1));
      // DeviceRx refuses base major 3, which the device prescription in
      // DevicePrescriptionsComeBack reads.
      Assert.Equal("Invalid Schema Version, 3.0", Stored.Refusal(DeviceRx(), "schemaVersionMajor", 3));
    }

    [Fact]
    public void NestedVersionsUnderBase4()
    {
      // Each record is refused when its own nested major is set to 9, with the base layout left as
      // written. Each message is matched word for word, since each record writes its own text.
      Assert.Equal("Invalid Prescription Major Encountered. Version Major : 9  Version Minor : 0",
        Stored.Refusal(DeviceRx(), "presSchemaVersionMajor", 9));
      Assert.Equal("Invalid Accessory Version Major Encountered. Version Major is : 9. Version Minor is : 0",
        Stored.Refusal(Accessory(), "accessorySchemaVersionMajor", 9));
      Assert.Equal("Invalid Phone In Compliance Version Major Encountered. The version major is : 9 Version Minor is : 0",
        Stored.Refusal(PhoneIn(), "phInCompSchemaVersionMajor", 9));
      Assert.Equal("Invalid FOSQ Version Major Encountered. Version Major is : 9 Version Minor is : 0",
        Stored.Refusal(Fosq(), "fosqSchemaVersionMajor", 9));
      Assert.Equal("Invalid Short Fosq version Major encountered. Version Major is : 9 Version Minor is : 0",
        Stored.Refusal(ShortFosq(), "sFosqSchemaVersionMajor", 9));
      Assert.Equal("Invalid ESS Version Major Encountered. Version Major is : 9. Version Minor is : 0",
        Stored.Refusal(Ess(), "essSchemaVersionMajor", 9));
      Assert.Equal("Invalid Contact Version Major Encountered. Version Major is : 9 Version Minor is : 0",
        Stored.Refusal(Contact(), "contactSchemaVersionMajor", 9));
      Assert.Equal("Invalid Reminder Interaction Version Encountered. Major Version is : 9Version Minor is : 0",
        Stored.Refusal(ReminderInteraction(), "remIntSchemaVersionMajor", 9));
      Assert.Equal("Invalid Compliance Vic Version Majot Encountered. Version Major is : 9. Version Minor is : 0",
        Stored.Refusal(Vic(), "vicSchemaVersionMajor", 9));

      // Nested phone-in major 1 reads the six figures it held and zeroes the other four.
      PhoneInComplianceDT phoneIn = PhoneIn();
      // Only the nested major changes here; the base layout stays as written, unlike the base
      // major 3 read in OlderBaseLayoutsReadEachInteraction.
      PhoneInComplianceDT nested1 = Stored.Read(phoneIn, "phInCompSchemaVersionMajor", 1, "therapyHours7DayAverage", Stored.Omit,
        "therapyHours30DayAverage", Stored.Omit, "sessionsMoreThan4HoursIn7Days", Stored.Omit, "sessionsMoreThan4HoursIn30Days", Stored.Omit);
      Stored.Same(phoneIn, nested1, Averages);
      // The 30-day count, set to 21, reads as 0.
      Assert.Equal(0, nested1.SessionsMoreThan4HoursIn30Days);
    }

    [Fact]
    public void DownloadWithoutChannelsReadsBackEmpty()
    {
      DownloadDT download = Download();
      download.Channels = null;

      // With Channels null, the layout still records a WaveFormCount, and it is 0.
      Assert.Equal(0, Stored.Layout(download).GetInt32("WaveFormCount"));
      // Reading back gives an empty dictionary rather than null, so a null Channels does not
      // survive the trip.
      Assert.Empty(Stored.RoundTrip(download).Channels);
    }

    [Fact]
    public void DownloadReadsOlderLayouts()
    {
      DownloadDT download = Download();
      download.Channels = null;
      // The stored kind goes into the layout as its int value, 2 for a channel list.
      int list = (int)StoredTherapyDataTypes.ChannelList;

      // Base major 3, download minor 0: one entry per session holding its channel list.
      DownloadDT minor0 = Stored.Read(download, "schemaVersionMajor", 3, "downloadVersionMinor", 0, "WaveFormCount", 2,
        "WFVersion0", 1, "WFSerializedType0", list, "WFAppSessionID0", 7u, "WaveFormData0", Stored.Bytes(new List<Channel> { new Channel(), new Channel(), new Channel() }),
        "WFVersion1", 1, "WFSerializedType1", list, "WFAppSessionID1", 8u, "WaveFormData1", Stored.Bytes(new List<Channel> { new Channel() }));
      // Session ids come from each entry's WFAppSessionID (7 and 8), not from the entry index (0
      // and 1). Each list keeps its length: 3 channels, then 1.
      Assert.Equal(new uint[] { 7, 8 }, minor0.Channels.Keys.ToArray());
      Assert.Equal(3, minor0.Channels[7].Count);
      Assert.Single(minor0.Channels[8]);
      // DeviceSerial is still read from its own field, as Download() set it.
      Assert.Equal("SN-9", minor0.DeviceSerial);

      // Base major 2: the therapy data holds a device data container, which gives the device
      // fields and the channel sets.
      PatientTherapyDeviceData container = new PatientTherapyDeviceData
      {
        ChannelSets = new Dictionary<uint, List<Channel>> { { 5, new List<Channel> { new Channel(), new Channel() } } },
        DeviceFirmwareVersion = "4.5", ModelNumber = "M-700", SerialNumber = "SN-5", TransportSource = (TransportTypes)3
      };
      // Stored.Bytes gives the container's bytes, which the layout then carries as TherapyData.
      byte[] therapyData = Stored.Bytes(container);
      DownloadDT major2 = Stored.Read(download, "schemaVersionMajor", 2, "TherapyData", therapyData,
        "downloadVersionMajor", Stored.Omit, "downloadVersionMinor", Stored.Omit, "DeviceFirmwareVersion", Stored.Omit,
        "DeviceModel", Stored.Omit, "DeviceSerial", Stored.Omit, "TransportSource", Stored.Omit, "WaveFormCount", Stored.Omit);
      // The one channel set, session 5 with 2 channels, comes from the container rather than from
      // the download's own fields.
      Assert.Equal(5u, Assert.Single(major2.Channels).Key);
      Assert.Equal(2, major2.Channels[5].Count);
      // With their own fields marked Omit, firmware, model, serial and transport all come from the
      // container.
      Assert.Equal(new[] { "4.5", "M-700", "SN-5" }, new[] { major2.DeviceFirmwareVersion, major2.DeviceModel, major2.DeviceSerial });
      Assert.Equal((TransportTypes)3, major2.TransportSource);
      // TherapyData keeps the container's bytes after the read, and DateCreated is left as written
      // on the base major 2 path.
      Assert.Equal(therapyData, major2.TherapyData);
      Assert.Equal(download.DateCreated, major2.DateCreated);

      // Base major 1 holds only the summary fields and the download interactions.
      List<DownloadInteractionDT> interactions = new List<DownloadInteractionDT> { new DownloadInteractionDT { DownloadID = 12 } };
      // Base major 1 adds downloadSource, downloadID and downLoadInteractions to the layout and
      // marks the newer download fields Omit.
      DownloadDT major1 = Stored.Read(download, "schemaVersionMajor", 1, "downloadSource", 2, "downloadID", 12,
        "downLoadInteractions", interactions, "downloadVersionMajor", Stored.Omit, "downloadVersionMinor", Stored.Omit,
        "Version", Stored.Omit, "SerializedType", Stored.Omit, "TherapyData", Stored.Omit, "DeviceFirmwareVersion", Stored.Omit,
        "DeviceModel", Stored.Omit, "DeviceSerial", Stored.Omit, "TransportSource", Stored.Omit, "WaveFormCount", Stored.Omit);
      // A download with only DownloadID, DownloadSource and DateCreated set must equal the read,
      // so the fields absent from the layout come back at their defaults.
      Assert.Equal(new DownloadDT { DownloadID = 12, DownloadSource = (DalTransportTypes)2, DateCreated = download.DateCreated }, major1);
      // The interaction list is the very object placed in the layout, not a copy.
      Assert.Same(interactions, major1.DownLoadInteractions);
      // No channels are built from a base major 1 layout.
      Assert.Null(major1.Channels);
    }

    [Fact]
    public void DownloadRefusesUnknownOrBrokenData()
    {
      // An unknown download major makes the read itself throw EncoreNetException.
      EncoreNetException unknown = Assert.Throws<EncoreNetException>(() => Stored.Read(Download(), "downloadVersionMajor", 2));
      Assert.Equal("Invalid download version encountered. Version Major : 4 Version Minor : 0", unknown.Message);

      // Unreadable bytes in the first wave form entry give a refusal naming that entry's session,
      // 1.
      Assert.Equal("Unable to De-serialize wave form. App Session ID : 1",
        Stored.Refusal(Download(), "WaveFormData0", new byte[] { 1, 2, 3 }));
    }
  }
}
