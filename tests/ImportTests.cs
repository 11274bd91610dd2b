/*
 * Fills one of each import record (a mapping, an entity, a user entity, equipment and a note) with
 * its own id and passes each to Stored.ComesBack; the test asserts nothing itself.
 */
using System;
using Encore.DataContainers;
using EncorePro.DAL.Interface.DataContainers.Import;
using Xunit;

namespace DataContainers.Tests
{
  public class ImportTests
  {
    [Fact]
    public void ImportRecordsComeBackWhole()
    {
      EntityMapping mapping = new EntityMapping { EntityId = "E-1", EntityType = EntityType.Physician, EPGuid = Guid.NewGuid() };
      ImportedEntity entity = new ImportedEntity { EntityId = "E-2", EPGuid = Guid.NewGuid() };
      ImportedUserEntity user = new ImportedUserEntity { EntityId = "E-3", EPGuid = Guid.NewGuid(), Username = "ivy" };
      // The enums are set from plain numbers, cast without named members.
      ImportedEquipment equipment = new ImportedEquipment { Id = 4, Description = "Humidifier", Type = (EquipmentType)2 };
      ImportedNote note = new ImportedNote { Id = 5, NoteText = "Imported", Type = (NoteType)1 };

      Stored.ComesBack(mapping);
      Stored.ComesBack(entity);
      Stored.ComesBack(user);
      Stored.ComesBack(equipment);
      Stored.ComesBack(note);
    }
  }
}
