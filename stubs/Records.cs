// Stand-in for an absent outside library: the records that only the import interface names,
// with no members, and the exception that DownloadDT throws.
namespace Encore.DataContainers.People
{
  public class ClinicianListItem
  {
  }
}

namespace Encore.EDI.DataContainers.Types.People
{
  public class Person
  {
  }
}

namespace Encore.DataContainers.Communications
{
  public class Note
  {
  }

  public class Reminder
  {
  }
}

namespace Encore.DataContainers.Prescription
{
  public class DeviceRxData
  {
  }
}

namespace Encore.Exception
{
  /// <summary>
  /// Raised when stored data cannot be read back.
  /// </summary>
  public class EncoreNetException : System.Exception
  {
    public EncoreNetException(string message)
      : base(message)
    {
    }
  }
}
