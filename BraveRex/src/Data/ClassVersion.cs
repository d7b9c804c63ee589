using System;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace BraveRex.Data
{
  [Serializable]
  public class ClassVersion<T>: IXmlSerializable
  {
    uint versionReaded;
    uint versionCurrent;

    static readonly string classVersionRoot;
    static readonly string classVersionFormat;

    /// <summary>
    /// The current version is the static CurrentVersion of T; the XML serializer makes a record
    /// this way before reading the stored version into it.
    /// </summary>
    public ClassVersion()
      : this(Convert.ToUInt32(typeof(T).GetProperty("CurrentVersion", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy).GetValue(null, null)), false)
    {
    }

    /// <summary>
    /// A record that is not marked as read keeps read version 0 until a file gives one, so data
    /// from a file without the record counts as the oldest version.
    /// </summary>
    public ClassVersion(uint currentVersion, bool isReaded)
    {
      versionCurrent = currentVersion;
      versionReaded = isReaded ? currentVersion : 0;
    }

    public uint _ReadedVersion
    {
      get { return versionReaded; }
    }

    public uint _CurrentVersion
    {
      get { return versionCurrent; }
    }

    #region IXmlSerializable Members

    public XmlSchema GetSchema()
    {
      return null;
    }

    public void ReadXml(XmlReader reader)
    {
      // The stored value is read as a signed int and cast, so a negative number wraps to a large
      // unsigned value and is rejected as too new.
      versionReaded = (uint)reader.ReadElementContentAsInt();
      // A file whose version equals the current one or is lower is accepted; only a higher stored
      // version is rejected.
      if (versionReaded <= versionCurrent)
        return;
      throw new Exception("Loaded file format is newer than current version of application.\nPlease obtain actual version of program.");
    }

    public void WriteXml(XmlWriter writer)
    {
      // Written as int, so values above int.MaxValue would be stored negative.
      writer.WriteValue((int)versionCurrent);
    }

    #endregion

    public void Serialize(XmlWriter writer)
    {
      new XmlSerializer(typeof(ClassVersion<T>)).Serialize(writer, this);
    }

    public static ClassVersion<T> Deserialize(XmlReader reader)
    {
      return (ClassVersion<T>)new XmlSerializer(typeof(ClassVersion<T>)).Deserialize(reader);
    }

    public override string ToString()
    {
      return String.Format(ClassVersion<T>.classVersionFormat, versionReaded, versionCurrent);
    }

    /// <summary>
    /// Root and format strings are fixed once per closed generic type.
    /// </summary>
    static ClassVersion()
    {
      classVersionRoot = "Version";
      classVersionFormat = "Readed version - {0}, current version - {1}.";
    }
  }
}
