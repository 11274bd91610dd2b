/*
 * Checks that prescription and device records written with BinaryFormatter and read back keep
 * every public property and still satisfy their own Equals. Each record is filled with sample
 * values and passed to Stored.ComesBackEqual. Equals is then probed directly on a nested setting,
 * on empty records and on a changed device file.
 */
using System;
using System.Collections.Generic;
using Encore.DataContainers;
using EncorePro.DAL.Interface.DataContainers.Prescription;
using Zentevik.Obtedex.TherapyDataContainers;
using Xunit;

namespace DataContainers.Tests
{
  public class PrescriptionTests
  {
    [Fact]
    public void EquipmentAndPrescriptionRecordsComeBack()
    {
      EquipmentDT equipment = new EquipmentDT { Description = "Full face mask", EquipmentType = (EquipmentType)3, Active = true };
      PrescriptionHistoryDT history = new PrescriptionHistoryDT
      {
        PrescriptionType = (PrescriptionTypes)2, PrescriptionId = 11, ActionDate = new DateTime(2024, 1, 1, 9, 30, 0)
      };
      PrescriptionSettingsDT setting = new PrescriptionSettingsDT
      {
        PrescriptionSettingsDefinitionId = (DeviceSettingType)4, PrescriptionId = 11, SettingValue = 10.5m,
        SettingType = (ValueFormatTypes)1
      };
      RxSettingsWrapperDT wrapper = new RxSettingsWrapperDT
      {
        Rank = 1, UnitMode = "CPAP", UnitModeAttribute = "fixed",
        DeviceSettings = new List<DeviceRxSettingsDT>
        {
          new DeviceRxSettingsDT { SettingCode = "PRESSURE", SettingValue = 8.5, ValueType = typeof(double) },
          new DeviceRxSettingsDT { SettingCode = "RAMP", SettingValue = "on", ValueType = typeof(string) }
        }
      };
      PrivateLabelDeviceDT device = new PrivateLabelDeviceDT { DeviceCode = "1027", DeviceFile = new byte[] { 5, 6, 7 } };

      // Each call writes the record, reads it back, compares public properties one by one, then
      // asserts the record's own Equals against the copy.
      Stored.ComesBackEqual(equipment);
      Stored.ComesBackEqual(history);
      // Boxed values compare by type too, so a decimal value must come back a decimal.
      Stored.ComesBackEqual(setting);
      // The restored copy is kept so its nested settings can be compared item by item below.
      RxSettingsWrapperDT restoredWrapper = Stored.ComesBackEqual(wrapper);
      Assert.True(wrapper.DeviceSettings[0].Equals(restoredWrapper.DeviceSettings[0]));
      // A setting with no value yet compares like any other.
      Assert.True(new DeviceRxSettingsDT().Equals(new DeviceRxSettingsDT()));
      // A default record must not equal a filled one, so Equals cannot be always true.
      Assert.False(new PrescriptionSettingsDT().Equals(setting));
      PrivateLabelDeviceDT restoredDevice = Stored.ComesBackEqual(device);
      // The restored array is a separate instance, so this changes only the copy's file.
      restoredDevice.DeviceFile[2] = 8;
      // Both records were equal before the change, so Equals must compare file contents byte by
      // byte.
      Assert.False(device.Equals(restoredDevice));
    }
  }
}
