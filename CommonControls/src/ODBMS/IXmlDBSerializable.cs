using System;
using System.Xml;
using System.Xml.Serialization;


namespace CommonControls.ODBMS
{
	/// <summary>
	/// An interface for serializable XML objects designed for integration to any xml webservice
	/// implements: loading a default object by its identity and saving an object while maintaining its identity
	/// No support for remote item persistance yet (i.e. ftp etc)
	/// </summary>
	public interface IXmlDBSerializable
	{
		/// <summary>
		/// The unique identity of the object
		/// </summary>
		Guid Identity { get; set; }
		/// <summary>
		/// The current XmlNode reference
		/// </summary>
		XmlNode Node { get; set; }
		/// <summary>
		/// Saves the object (if persistData is true, each object is responsible for persisting its own data)
		/// </summary>
		/// <param name="persistData"></param>
		void Save(bool persistData);
	}
}
