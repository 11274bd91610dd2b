/*
 * Sets each field of one insurance provider record to a non-default value and passes it to
 * Stored.ComesBackEqual, the test's only check.
 */
using System;
using EncorePro.DAL.Interface.DataContainers.InsuranceProvider;
using Xunit;

namespace DataContainers.Tests
{
  public class InsuranceProviderTests
  {
    [Fact]
    public void InsuranceProviderComesBackEqual()
    {
      // No field is left at its default, so a field that came back at its default could not still
      // match.
      InsuranceProviderDT provider = new InsuranceProviderDT
      {
        Name = "Care Mutual", Address1 = "4 Pine", Address2 = "Box 5", City = "Akron", State = "OH",
        PostalCode = "44301", Country = "US", WorkPhone = "555-0400", Fax = "555-0401",
        Email = "care@example.org", Url = "example.org/care", ContactName = "Sam", EntityId = Guid.NewGuid(),
        Active = true, LastUpdate = new DateTime(2025, 5, 5), PlanName = "Gold", MaskReplacementMonths = 6,
        MaskReplacementRate = "1 per 6 months"
      };

      Stored.ComesBackEqual(provider);
    }
  }
}
