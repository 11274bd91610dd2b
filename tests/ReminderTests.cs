/*
 * Checks that reminder and note records survive a BinaryFormatter round trip with equal values,
 * even when most note fields are left at their defaults. It also feeds a reminder's written
 * layout, with the minor version set to 0 and the deleted key removed, straight to the reading
 * constructor.
 */
using System;
using EncorePro.DAL.Interface.DataContainers.Reminder;
using Xunit;

namespace DataContainers.Tests
{
  public class ReminderTests
  {
    /// <summary>
    /// Sets Deleted to true so that reading it back as false can only come from the older layout.
    /// </summary>
    private static ReminderDT Reminder()
    {
      return new ReminderDT
      {
        Completed = true, CompletedDate = new DateTime(2024, 2, 3), CreationDate = new DateTime(2024, 1, 3),
        DueDate = new DateTime(2024, 2, 1), LastUpdate = new DateTime(2024, 2, 4), ReminderText = "Call patient",
        EntityId = "R-1", Duration = 40000, Increment = 7, CreatedByGuid = Guid.NewGuid(), Deleted = true
      };
    }

    [Fact]
    public void ReminderAndNoteComeBackEqual()
    {
      ReminderDT reminder = Reminder();
      NoteDT note = new NoteDT
      {
        NoteType = 2, ToUserGuid = Guid.NewGuid(), FromUserGuid = Guid.NewGuid(), NoteText = "Mask fits",
        DateCreated = new DateTime(2024, 3, 3, 10, 0, 0), NoteGuid = Guid.NewGuid()
      };

      Stored.ComesBackEqual(reminder);
      Stored.ComesBackEqual(note);
      // Null text, default dates and empty guids must also come back and compare equal.
      Stored.ComesBackEqual(new NoteDT { NoteType = 2, NoteGuid = note.NoteGuid });
    }

    [Fact]
    public void ReminderMinor0ReadsAsNotDeleted()
    {
      // The layout keeps every other written key, so only the deleted flag is missing.
      ReminderDT restored = Stored.Read(Reminder(), "schemaVersionMinor", 0, "deleted", Stored.Omit);

      Assert.False(restored.Deleted);
      // Shows that the rest of the older layout is still read.
      Assert.Equal("Call patient", restored.ReminderText);
    }
  }
}
