/*
 * Models one parsed HTML tag as a name, a start-or-end flag and a name-to-value attribute map. The
 * element enumerates its attributes as Pair values built on the fly from that map. The indexer and
 * the Attributes property read and write that same map.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace BraveRex.Reporting
{
	public struct Pair<T, K>
	{
		public T							First { get; set; }
		public K							Second{ get; set; }
		public 								Pair(T first, K second)
		{
			First							= first;
			Second							= second;
		}
	}

	public class HTMLElement: IEnumerable<Pair<string, string>>
	{
		#region Enumerators

		public enum eElementType
		{
			etStart,
			etEnd
		}
		#endregion

		#region Members and properties

		Dictionary<string, string>			mAttributes;
		eElementType						mType;
		string								mName;

		public eElementType					Type
		{
			get
			{
				return mType;
			}
			set
			{
				mType						= value;
			}
		}

		public string						Name
		{
			get
			{
				return mName;
			}
			set
			{
				mName						= value;
			}
		}

		/// <summary>
		/// Dictionary.Add throws ArgumentException when the name already exists, while the indexer
		/// setter replaces the value instead.
		/// </summary>
		public void 						AddAttribute(string name, string value)
		{
			mAttributes.Add(name, value);
		}
		#endregion

		#region Private members

		#endregion

		#region Constructors and destructors

		/// <summary>
		/// Passes isStartElement as true, so new HTMLElement("p") is a start element.
		/// </summary>
		public								HTMLElement(string name) : this(name, true)
		{
		}
		#endregion

		#region Implementation of IEnumerable<Pair<string, string>>

		public IEnumerator<Pair<string,string>> GetEnumerator()
		{
			// Each Pair is built from the live dictionary, so changing attributes while
			// enumerating makes the next step throw InvalidOperationException.
			foreach (var key in mAttributes.Keys)
				yield return new Pair<string, string>(key, mAttributes[key]);
		}

		#endregion

		#region Implementation of IEnumerable

		IEnumerator 						IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion

		#region Public methods

		public																HTMLElement(string name, bool isStartElement)
		{
			mAttributes														= new Dictionary<string, string>();
			Type															= isStartElement ? eElementType.etStart : eElementType.etEnd;
			Name															= name;
		}

		/// <summary>
		/// Reading a missing name returns null instead of throwing, so a missing attribute looks
		/// the same as one stored with a null value.
		/// </summary>
		public string														this[string name]
		{
			get
			{
				if (!mAttributes.ContainsKey(name))
					return null;

				var														ret = mAttributes[name];

				if (ret == null)
					return null;

				return													ret;
			}
			set
			{
				if (mAttributes.ContainsKey(name))
					mAttributes[name]									= value;
				else
					mAttributes.Add(name, value);
			}
		}

		public bool															IsStartElement														=> Type == eElementType.etStart;

		public bool															IsEndElement														=> Type == eElementType.etEnd;

		public bool															HasAttributes														=> mAttributes.Count > 0;

		/// <summary>
		/// Returns the internal dictionary itself, so edits made through it change this element.
		/// </summary>
		public Dictionary<string, string>									Attributes															=> mAttributes;
		#endregion
	}
}
