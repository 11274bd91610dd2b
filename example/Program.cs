/*
 * Builds a patient with one setting and a download whose channels are grouped by session number.
 * It writes both objects to one file with BinaryFormatter, reads them back in the same order and
 * prints what came back. The two objects share only the file stream, one after the other.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using EncorePro.DAL.Interface.DataContainers.Interaction;
using EncorePro.DAL.Interface.DataContainers.People;
using Philips.Respironics.TherapyDataContainers.PTD;

namespace Example
{
  /// <summary>
  /// Writes a patient and a download to one file and reads them back, as a caller of the library
  /// does.
  /// </summary>
  public static class Program
  {
    public static void Main(string[] args)
    {
      string path = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "example-records.bin");

      PatientDT patient = new PatientDT();
      patient.FirstName = "Ada";
      patient.LastName = "Cole";
      patient.BirthDate = new DateTime(1960, 3, 4);
      patient.PatientSettings = new List<PatientDTSetting>();
      patient.PatientSettings.Add(new PatientDTSetting { SettingDefinitionId = 50, SettingValue = 85 });

      DownloadDT download = new DownloadDT();
      download.Channels = new Dictionary<uint, List<Channel>>();
      download.Channels.Add(1, new List<Channel> { new Channel(), new Channel(), new Channel() });
      download.Channels.Add(2, new List<Channel> { new Channel(), new Channel() });

      BinaryFormatter formatter = new BinaryFormatter();
      // File.Create empties any file already at the path, so each run holds only these two
      // objects.
      using (FileStream stream = File.Create(path))
      {
        formatter.Serialize(stream, patient);
        formatter.Serialize(stream, download);
      }

      PatientDT readPatient;
      DownloadDT readDownload;
      using (FileStream stream = File.OpenRead(path))
      {
        // Each Deserialize starts where the last one stopped, so the casts must follow the write
        // order: patient first, then download.
        readPatient = (PatientDT)formatter.Deserialize(stream);
        readDownload = (DownloadDT)formatter.Deserialize(stream);
      }

      Console.WriteLine("Patient: " + readPatient.FirstName + " " + readPatient.LastName);
      Console.WriteLine("Settings: " + readPatient.PatientSettings.Count);
      Console.WriteLine("Equal: " + readPatient.Equals(patient));
      // Prints one line per session, here 3 channels for session 1 and 2 for session 2.
      foreach (KeyValuePair<uint, List<Channel>> session in readDownload.Channels)
      {
        Console.WriteLine("Session " + session.Key + ": " + session.Value.Count + " channels");
      }
    }
  }
}
