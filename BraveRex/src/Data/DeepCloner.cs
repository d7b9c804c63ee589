using System;
using System.IO;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace BraveRex.Data
{
	/// <summary>
	/// Helper class to create deep copies of class instances
	/// </summary>
	public static class DeepCloner
	{
		private static readonly string mNullOriginalError;
		private static readonly string mNoBinaryFormatterError;
		private static readonly string mNoXmlSerializerError;
		private static string mLastError;
		/// <summary>
		/// Text of the last error (if there was one)
		/// </summary>
		public static string LastError => mLastError;

		/// <summary>
		/// Performs deep copy of specified instance, if it's serializable.
		/// </summary>
		/// <param name="original">And class instance</param>
		/// <returns>Copy</returns>
		public static T DeepClone<T>(T original) where T : BaseData
		{
			// The error text is reset on every call, so LastError describes only the latest clone
			// attempt.
			mLastError = string.Empty;
			// A null original is not treated as an error: the result is null and LastError stays
			// empty, unlike XMLClone.
			if(original == null)
			{
				mLastError = string.Empty;
				return null;
			}

			var binFormatter = new BinaryFormatter();
			// A constructor never returns null, so this branch does not run.
			if(binFormatter == null)
			{
				mLastError = mNoBinaryFormatterError;
				return null;
			}

			try
			{
				using(var mem = new MemoryStream())
				{
					binFormatter.Serialize(mem, original);
					// The stream must be rewound after writing, otherwise deserialization starts
					// at the end and fails.
					mem.Seek(0L, SeekOrigin.Begin);
					// Every type in the object graph must be marked serializable; if one is not,
					// the exception is caught below and null is returned.
					return (T)binFormatter.Deserialize(mem);
				}
			}
			catch(SerializationException exc)
			{
				mLastError = exc.Message;
				return null;
			}
			catch(Exception exc)
			{
				mLastError = exc.Message;
				return null;
			}
		}

		/// <summary>
		/// Makes deep copy using serialization tools for XML.
		/// </summary>
		/// <typeparam name="T">Object type</typeparam>
		/// <param name="original">Object</param>
		/// <returns>Copy</returns>
		public static T XMLClone<T>(T original) where T : BaseData
		{
			// XMLClone does not clear LastError on success, so an older message can remain after a
			// copy that worked.
			if(original == null)
			{
				mLastError = mNullOriginalError;
				return null;
			}

			// Only public read/write members are copied, and members marked with XmlIgnore are
			// skipped.
			var serializer = new XmlSerializer(typeof(T));
			if(serializer == null)
			{
				mLastError = mNoXmlSerializerError;
				return null;
			}

			try
			{
				using(var mem = new MemoryStream())
				{
					serializer.Serialize(mem, original);
					mem.Seek(0L, SeekOrigin.Begin);
					return (T)serializer.Deserialize(mem);
				}
			}
			catch(Exception exc)
			{
				mLastError = exc.Message;
				return null;
			}
		}

		static DeepCloner()
		{
            mNullOriginalError = AccessFiltering.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(6154);
			mNoBinaryFormatterError = AccessFiltering.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(6204);
			mNoXmlSerializerError = AccessFiltering.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(6268);
			mLastError = string.Empty;
		}
		// static ctor
	}
	//- DeepCloner
}
