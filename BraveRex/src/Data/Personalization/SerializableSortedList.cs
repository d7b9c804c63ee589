/*
 * Lets the XML serializer write and read a sorted list as a run of Item elements, each holding a
 * Key element and then a Value element. WriteXml emits only the items, since the serializer writes
 * the wrapping element itself. ReadXml consumes the wrapper as well as the items.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace BraveRex.Data.Personalization
{
	/// <summary>
	/// A sorted list that the XML serializer can write and read: one Item element per entry,
	/// holding its Key and its Value.
	/// </summary>
	[Serializable]
	public class SerializableSortedList<TKey, TValue> : SortedList<TKey, TValue>, IXmlSerializable
	{
		private const string ItemName = "Item";

		public XmlSchema GetSchema()
		{
			return null;
		}

		public void ReadXml(XmlReader reader)
		{
			XmlSerializer keySerializer = new XmlSerializer(typeof(TKey), new XmlRootAttribute("Key"));
			XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue), new XmlRootAttribute("Value"));
			// The empty flag has to be read before ReadStartElement moves past the wrapper,
			// because a self-closing wrapper has no end element to read later.
			bool isEmpty = reader.IsEmptyElement;
			reader.ReadStartElement();
			if (isEmpty)
				return;
			reader.MoveToContent();
			while (reader.NodeType == XmlNodeType.Element)
			{
				reader.ReadStartElement(ItemName);
				TKey key = (TKey)keySerializer.Deserialize(reader);
				TValue value = (TValue)valueSerializer.Deserialize(reader);
				reader.ReadEndElement();
				// Unlike Add, the indexer lets a repeated key overwrite the earlier value instead
				// of throwing.
				this[key] = value;
				reader.MoveToContent();
			}
			reader.ReadEndElement();
		}

		public void WriteXml(XmlWriter writer)
		{
			XmlSerializer keySerializer = new XmlSerializer(typeof(TKey), new XmlRootAttribute("Key"));
			XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue), new XmlRootAttribute("Value"));
			foreach (KeyValuePair<TKey, TValue> pair in this)
			{
				writer.WriteStartElement(ItemName);
				keySerializer.Serialize(writer, pair.Key);
				valueSerializer.Serialize(writer, pair.Value);
				writer.WriteEndElement();
			}
		}
	}
}
