/*
 * Checks that each listed container refuses to read a layout whose major schema version is 9. The
 * message must read "Invalid Schema Version, 9.<minor>", where minor is the value that same class
 * writes.
 */
using System.Runtime.Serialization;
using EncorePro.DAL.Interface.DataContainers.Import;
using EncorePro.DAL.Interface.DataContainers.InsuranceProvider;
using EncorePro.DAL.Interface.DataContainers.Interaction;
using EncorePro.DAL.Interface.DataContainers.Office;
using EncorePro.DAL.Interface.DataContainers.People;
using EncorePro.DAL.Interface.DataContainers.Prescription;
using EncorePro.DAL.Interface.DataContainers.Reminder;
using Xunit;

namespace DataContainers.Tests
{
  public class VersionTests
  {
    [Fact]
    public void EveryContainerRefusesAMajorItDoesNotKnow()
    {
      // Default instances are enough, because only the version keys of their written layout
      // matter.
      ISerializable[] records =
      {
        new PhysicianDT(), new ClinicianDT(), new PatientDTSetting(), new OfficeDT(), new InsuranceProviderDT(),
        new EquipmentDT(), new PrescriptionHistoryDT(), new PrescriptionSettingsDT(), new DeviceRxSettingsDT(),
        new RxSettingsWrapperDT(), new PrivateLabelDeviceDT(), new ReminderDT(), new NoteDT(), new InteractionBaseDT(),
        new DeviceCalcValuesDT(), new DeviceSessionDT(), new DownloadInteractionDT(), new HistogramDT(),
        new HistogramCounterValuesDT(), new NonValuedEventsDT(), new ValuedEventsDT(), new ESSQuestionDT(),
        new FOSQQuestionDT(), new ShortFOSQQuestionDT(), new EntityMapping(), new ImportedEntity(),
        new ImportedEquipment(), new ImportedNote()
      };

      foreach (ISerializable record in records)
      {
        // With no changes, Layout copies what the class writes. For example, a written minor of 2
        // gives "9.2".
        string minor = Stored.Layout(record).GetInt32("schemaVersionMinor").ToString();
        // Both sides carry the type name, so a failing assertion names the container.
        Assert.Equal(record.GetType().Name + ": Invalid Schema Version, 9." + minor,
          record.GetType().Name + ": " + Stored.Refusal(record, "schemaVersionMajor", 9));
      }
    }
  }
}
