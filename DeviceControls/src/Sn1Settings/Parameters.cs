/*
 * Stores per-user settings in two places: int and string values in a fixed subkey of the current
 * user's 64-bit registry view, and XML-serialized objects as files in a fixed folder under local
 * application data. Every registry call goes through OpenKey, which creates the subkey when
 * absent, so even reads can create keys. Registry reads fall back to a caller-supplied default and
 * delete a value that cannot be read as the expected type. File operations swallow all exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Microsoft.Win32;

namespace Sn1Settings
{
  public static class Parameters
  {
    private static string ParametersKeyName = @"Software\Fabrikam\QuickAgent\";

    public static void GetValue(string keyName, string valName, out int value, int defaultValue)
    {
      using (RegistryKey destKey = OpenKey(keyName))
      {
        if (destKey == null)
        {
          value = defaultValue;
          return;
        }

        // A missing value yields defaultValue. A DWORD or a string such as "12" parses; a string
        // such as "abc" fails, is deleted and replaced by the default.
        var obgValue = destKey.GetValue(valName, defaultValue);
        if (!int.TryParse(obgValue.ToString(), out value))
        {
          destKey.DeleteValue(valName, false);
          value = defaultValue;
        }
      }
    }

    public static void GetValue(string keyName, string valName, out string value, string defaultValue)
    {
      using (RegistryKey destKey = OpenKey(keyName))
      {
        if (destKey == null)
        {
          value = defaultValue;
          return;          
        }
        try
        {
          // If the value is missing and defaultValue is null, ToString throws; the catch then
          // returns null and deletes the absent value without error.
          value = destKey.GetValue(valName, defaultValue).ToString();
        }
        catch
        {
          value = defaultValue;
          destKey.DeleteValue(valName, false);
        }
      }
    }    

    public static void SetValue(string keyName, string valName, int value)
    {
      using (RegistryKey destKey = Parameters.OpenKey(keyName))
      {
        if (destKey != null)
        {
          destKey.SetValue(valName, value, RegistryValueKind.DWord);
          destKey.Close();
        }
      }
    }

    public static void SetValue(string keyName, string valName, string value)
    {
      using (RegistryKey destKey = Parameters.OpenKey(keyName))
      {
        if (destKey != null)
        {
          destKey.SetValue(valName, value, RegistryValueKind.String);
          destKey.Close();
        }
      }
    }

    public static void DeleteValue(string keyName, string valName)
    {
      using (RegistryKey destKey = OpenKey(keyName))
      {
        destKey?.DeleteValue(valName, false);
      }
    }

    private static string ParametersFoldername =
      Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Fabrikam\QuickAgent";

    public static bool ExistFolder(string keyName)
    {
      string Foldername = ParametersFoldername + "\\" + keyName;

      return Directory.Exists(Foldername);
    }

    /// <summary>
    /// Returns only bare file names. The list is empty when the folder is missing or cannot be
    /// enumerated.
    /// </summary>
    public static IEnumerable<string> GetValueNames(string keyName)
    {
      var result = new List<string>();

      try
      {
        var Foldername = ParametersFoldername + "\\" + keyName;

        var files = Directory.EnumerateFiles(Foldername);

        foreach (var file in files)
        {
          var fileshortname = Path.GetFileName(file);

          if (fileshortname != null)
            result.Add(fileshortname);
        }
      }
      catch
      {}

      return result;
    }

    /// <summary>
    /// A null value writes nothing. FileMode.Create overwrites any earlier file of the same name.
    /// </summary>
    public static void SaveObject<T>(string keyName, string valName, T value)
    {
      if (value == null)
      {
        return;
      }

      string Foldername = ParametersFoldername + "\\" + keyName;
      string filename = Foldername + "\\" + valName;
      try
      {
        Directory.CreateDirectory(Foldername);

        using (var file = new FileStream(filename, FileMode.Create))
        {
          XmlSerializer xs = new XmlSerializer(typeof(T));
          xs.Serialize(file, value);
        }
      }
      catch { }
    }

    /// <summary>
    /// default(T) is null for reference types, so a failed load returns null.
    /// </summary>
    public static void LoadObject<T>(string keyName, string valName, out T value)
    {
      LoadObject(keyName, valName, out value, default(T));
    }

    public static void LoadObject<T>(string keyName, string valName, out T value, T defaultValue)
    {

      string Foldername = ParametersFoldername + "\\" + keyName;
      string filename = Foldername + "\\" + valName;
      try
      {

        // The folder is created even on load, so a missing file surfaces as a file-open failure.
        // That failure, like a malformed XML failure, is caught and returns defaultValue.
        Directory.CreateDirectory(Foldername);

        using (var file = new FileStream(filename, FileMode.Open, FileAccess.Read))
        {
          XmlSerializer xs = new XmlSerializer(typeof(T));
          value = (T) xs.Deserialize(file);
        }
      }
      catch
      {
        value = defaultValue;
      }
    }

    public static void DeleteObject(string keyName, string valName)
    {
      string Foldername = ParametersFoldername + "\\" + keyName;
      string filename = Foldername + "\\" + valName;

      try
      {
        File.Delete(filename);
      }
      catch
      { }
    }

    /// <summary>
    /// CreateSubKey opens or creates the subkey writable with its own handle. Disposing the base
    /// key therefore leaves the returned subkey usable, and callers dispose it.
    /// </summary>
    private static RegistryKey OpenKey(string keyName)
    {
      using (RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry64))
      {
        if (key == null)
        {
          return null;
        }

        return key.CreateSubKey(ParametersKeyName + keyName);
      }
    }
  }
}
