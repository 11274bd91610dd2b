using System;

namespace EncorePro.DAL.Interface.DataContainers
{
  /// <summary>
  /// Export patients result enumeration
  /// </summary>
  [Serializable]
  public enum ExportResults
  {
    /// <summary>
    /// Patient export operation has failed.
    /// </summary>
    FailToExport = 1,
    /// <summary>
    /// Patient export operation has successfully executed with some errors.
    /// </summary>
    ExportWithErrors = 2,
    /// <summary>
    /// Patient export operation has executed successfully.
    /// </summary>
    Successfull = 3
  }
}
