using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace DataContainers.Tests
{
  /// <summary>
  /// Writes records with BinaryFormatter and reads them back, builds stored layouts by hand and
  /// compares what comes back field by field.
  /// </summary>
  internal static class Stored
  {
    /// <summary>
    /// Marks a key that a layout leaves out.
    /// </summary>
    public static readonly object Omit = new object();

    private static readonly StreamingContext Context = new StreamingContext(StreamingContextStates.All);

    public static byte[] Bytes(object value)
    {
      using (MemoryStream stream = new MemoryStream())
      {
        new BinaryFormatter().Serialize(stream, value);
        return stream.ToArray();
      }
    }

    public static T RoundTrip<T>(T value)
    {
      using (MemoryStream stream = new MemoryStream(Bytes(value)))
      {
        return (T)new BinaryFormatter().Deserialize(stream);
      }
    }

    /// <summary>
    /// Writes record, reads it back and asserts that it holds the same values, less the skipped
    /// properties.
    /// </summary>
    public static T ComesBack<T>(T record, params string[] skipped)
    {
      T restored = RoundTrip(record);
      Same(record, restored, skipped);
      return restored;
    }

    /// <summary>
    /// ComesBack, and the record's own Equals holds for what came back.
    /// </summary>
    public static T ComesBackEqual<T>(T record, params string[] skipped) where T : IEquatable<T>
    {
      T restored = ComesBack(record, skipped);
      Assert.True(record.Equals(restored));
      return restored;
    }

    /// <summary>
    /// The layout that value writes, as a reader gets it back from a stream, with each named key
    /// given a new value or, given Omit, left out; a name that value does not write is added.
    /// </summary>
    public static SerializationInfo Layout(ISerializable value, params object[] changes)
    {
      Dictionary<string, object> changed = new Dictionary<string, object>();
      for (int i = 0; i < changes.Length; i += 2)
      {
        changed.Add((string)changes[i], changes[i + 1]);
      }

      SerializationInfo written = new SerializationInfo(value.GetType(), new FormatterConverter());
      value.GetObjectData(written, Context);
      SerializationInfo info = new SerializationInfo(value.GetType(), new FormatterConverter());
      foreach (SerializationEntry entry in written)
      {
        if (!changed.ContainsKey(entry.Name))
        {
          info.AddValue(entry.Name, entry.Value);
        }
      }
      foreach (KeyValuePair<string, object> pair in changed)
      {
        if (pair.Value != Omit)
        {
          info.AddValue(pair.Key, pair.Value);
        }
      }
      return info;
    }

    /// <summary>
    /// Hands the layout of record, with the given changes, to the reading constructor of its
    /// class, public or not, and rethrows what that throws.
    /// </summary>
    public static T Read<T>(T record, params object[] changes) where T : ISerializable
    {
      return Construct(record, Layout(record, changes));
    }

    /// <summary>
    /// Hands the very SerializationInfo that record writes, with the types that it declares, to the
    /// reading constructor of its class.
    /// </summary>
    public static T ReadAsWritten<T>(T record) where T : ISerializable
    {
      SerializationInfo info = new SerializationInfo(record.GetType(), new FormatterConverter());
      record.GetObjectData(info, Context);
      return Construct(record, info);
    }

    private static T Construct<T>(T record, SerializationInfo info) where T : ISerializable
    {
      try
      {
        return (T)Activator.CreateInstance(record.GetType(), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
          null, new object[] { info, Context }, null);
      }
      catch (TargetInvocationException e)
      {
        ExceptionDispatchInfo.Capture(e.InnerException).Throw();
        throw;
      }
    }

    /// <summary>
    /// The message of the exception that reading the changed layout of record throws.
    /// </summary>
    public static string Refusal(ISerializable record, params object[] changes)
    {
      return Assert.ThrowsAny<Exception>(() => Read(record, changes)).Message;
    }

    /// <summary>
    /// Asserts that actual holds the same values as expected: plain values and enums by Equals, lists and
    /// dictionaries entry by entry, and records property by property, less the skipped names.
    /// </summary>
    public static void Same(object expected, object actual, params string[] skipped)
    {
      if (expected == null || actual == null || expected.GetType().IsEnum || expected.GetType().Namespace == "System")
      {
        Assert.Equal(expected, actual);
        return;
      }

      IEnumerable list = expected as IEnumerable;
      if (list != null)
      {
        List<object> expectedItems = new List<object>();
        List<object> actualItems = new List<object>();
        foreach (object item in list)
        {
          expectedItems.Add(item);
        }
        foreach (object item in (IEnumerable)actual)
        {
          actualItems.Add(item);
        }
        Assert.Equal(expectedItems.Count, actualItems.Count);
        for (int i = 0; i < expectedItems.Count; i++)
        {
          Same(expectedItems[i], actualItems[i]);
        }
        return;
      }

      Assert.Equal(expected.GetType(), actual.GetType());
      foreach (PropertyInfo property in expected.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
      {
        if (Array.IndexOf(skipped, property.Name) < 0)
        {
          Same(property.GetValue(expected), property.GetValue(actual));
        }
      }
    }
  }
}
