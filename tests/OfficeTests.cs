/*
 * Round-trips an office record that carries a logo, then shows that Equals compares the logo's
 * bytes. A longer array or a null logo makes the restored copy unequal to the original.
 */
using System;
using EncorePro.DAL.Interface.DataContainers.Office;
using Xunit;

namespace DataContainers.Tests
{
  public class OfficeTests
  {
    [Fact]
    public void OfficeRecordWithLogoComesBackEqual()
    {
      OfficeDT office = new OfficeDT
      {
        OfficeGuid = Guid.NewGuid(), OfficeName = "North Lab", Address1 = "3 Oak", Address2 = "Floor 2",
        ContactName = "Lee", LastUpdate = new DateTime(2024, 4, 4), City = "Salem", State = "OR",
        PostalCode = "97301", Country = "US", WorkPhone = "555-0300", Fax = "555-0301",
        AlternatePhone = "555-0302", Email = "lab@example.org", URL = "example.org/lab",
        OfficeLogo = new byte[] { 9, 8, 7 }, TimeZone = 3, OfficeType = (Encore.DataContainers.OfficeTypes)2,
        EntityID = "O-1", Active = true, IsRegistered = true
      };

      // The logo comes back in another array with the same bytes.
      OfficeDT restored = Stored.ComesBackEqual(office);
      // One extra zero byte is enough to break equality, so the length counts, not only the shared
      // leading bytes.
      restored.OfficeLogo = new byte[] { 9, 8, 7, 0 };
      Assert.False(office.Equals(restored));
      restored.OfficeLogo = null;
      Assert.False(office.Equals(restored));
    }
  }
}
