using System;
using System.Xml.Serialization;
using BraveRex.Data;

namespace BraveRex.Serialize {
	/// <summary>
	/// Class for backward compatibility handling.
	/// <br/>Clase para manejar la compatibilidad de versiones hacia atrás.
	/// </summary>
	public class DeserializationReactor {
		#region fields
		VersionInfo currentVersion = new VersionInfo();
		/// <summary>
		/// Stays null until loading sets it. The auxiliary properties treat null as "nothing read
		/// yet".
		/// </summary>
		VersionInfo readedVersion = null;
		#endregion

		#region properties
		/// <summary>
		/// The current version to the process.
		/// <br/>La versión actual para el proceso.
		/// </summary>
		public VersionInfo CurrentVersion {
			get { return this.currentVersion; }
		}

		/// <summary>
		/// The readed version, us the same than to CommonData.DataVersion.ReadedVersion.
		/// <br/>La versión leída, es la misma que para CommonData.DataVersion.ReadedVersion.
		/// </summary>
		public VersionInfo ReadedVersion {
			get { return this.readedVersion; }
			set { this.readedVersion = value; }
		}
		#endregion

		#region constructor
		/// <summary>
		/// Constructor for the version of the running application.
		/// <br/>Constructor para la versión de la aplicación en curso.
		/// </summary>
		public DeserializationReactor() {
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="currentVersion">
		/// The version to the deserialization process.
		/// <br/><br/>
		/// La versión para el proceso de desealización.
		/// </param>
		public DeserializationReactor(VersionInfo currentVersion) {
			// This always replaces the default instance from the field initializer, so a null
			// argument leaves the reactor with no current version. Both auxiliary properties
			// handle that case.
			this.currentVersion = currentVersion;
		}
		#endregion

		#region auxiliary properties
		/// <summary>
		/// Indicates if the current version and the readed version has the same AppType.
		/// <br/>Indica si la versión actual y la leída tienen el mimo AppType.
		/// </summary>
		public bool IsSameApplicationType {
			get {
				// If either version is missing, the types are never reported as equal.
				if (this.currentVersion == null || this.readedVersion == null)
					return false;

				return (this.currentVersion.ApplicationType == this.readedVersion.ApplicationType);
			}
		}

		/// <summary>
		/// Indicates if the readed version is a future version.
		/// <br/>Indica si la versión leída es una versión futura.
		/// </summary>
		public bool IsFutureVersion {
			get {
				// With no running version to compare against, any file is treated as future.
				if (this.currentVersion == null)
					return true;

				// A file whose version was never read is not treated as future.
				if (this.readedVersion == null)
					return false;

				// The file version is compared first. If it is not greater, the application
				// version alone decides. For example, file 2 with application 5, read by a build
				// with file 3 and application 4, still counts as future.
				if (this.readedVersion.FileVersion > this.currentVersion.FileVersion)
					return true;

				return (this.readedVersion.ApplicationVersion > this.currentVersion.ApplicationVersion);
			}
		}
		#endregion

		#region methods to override
		/// <summary>
		/// Use this method for to do something before the deserializatin process.
		/// <br/> - Return "true" if you want to cancel the deserialization process.
		/// <br/><br/>
		/// Utilice este método para hacer algo antes del proceso de desealización.
		/// <br/> - Retorne "true" si desea cancelar el proceso de descrialización.
		/// </summary>
		public virtual bool BeforeDeserialization(XmlSerializer serializer) {
			// The base hooks never cancel. Subclasses override only the events they need to
			// handle.
			return false;
		}

		/// <summary>
		/// Use this method for to do something after the deserializatin process.
		/// <br/> - Return "true" if you want to cancel the deserialization process.
		/// <br/><br/>
		/// Utilice este método para hacer algo despues del proceso de desealización.
		/// <br/> - Retorne "true" si desea cancelar el proceso de descrialización.
		/// </summary>
		public virtual bool AfterDeserialization(XmlSerializer serializer, CommonData baseData) {
			return false;
		}

		/// <summary>
		/// Use this method for process elements or attributes that not are readed by the current version.
		/// <br/> - Return "true" if you want to cancel the deserialization process.
		/// <br/><br/>
		/// Utilice este método para procesar elementos o atributos que no fueron leídos por la versión actual.
		/// <br/> - Retorne "true" si desea cancelar el proceso de descrialización.
		/// </summary>
		public virtual bool UnknownAttribute(XmlSerializer serializer, XmlAttributeEventArgs e) {
			return false;
		}

		/// <summary>
		/// Use this method for process elements or attributes that not are readed by the current version.
		/// <br/> - Return "true" if you want to cancel the deserialization process.
		/// <br/><br/>
		/// Utilice este método para procesar elementos o atributos que no fueron leídos por la versión actual.
		/// <br/> - Retorne "true" si desea cancelar el proceso de descrialización.
		/// </summary>
		public virtual bool UnknownElement(XmlSerializer serializer, XmlElementEventArgs e) {
			Type objeType = e.ObjectBeingDeserialized.GetType();
			// This is an exact type match, so types derived from DataCell fall through here and
			// never cancel.
			if (objeType != typeof(DataCell))
				return false;

			DataCell dataCell = (DataCell)e.ObjectBeingDeserialized;
			// Only a DataCell whose own read version is below 1 cancels on an unknown element.
			// From version 1 on, unknown elements inside a cell are ignored and loading continues.
			if (dataCell._DataCellVersion._ReadedVersion >= 1)
				return false;

			return true;
		}

		/// <summary>
		/// Use this method for process elements or attributes that not are readed by the current version.
		/// <br/> - Return "true" if you want to cancel the deserialization process.
		/// <br/><br/>
		/// Utilice este método para procesar elementos o atributos que no fueron leídos por la versión actual.
		/// <br/> - Retorne "true" si desea cancelar el proceso de descrialización.
		/// </summary>
		public virtual bool UnknownNode(XmlSerializer serializer, XmlNodeEventArgs e) {
			return false;
		}

		/// <summary>
		/// Use this method for process elements or attributes that not are readed by the current version.
		/// <br/> - Return "true" if you want to cancel the deserialization process.
		/// <br/><br/>
		/// Utilice este método para procesar elementos o atributos que no fueron leídos por la versión actual.
		/// <br/> - Retorne "true" si desea cancelar el proceso de descrialización.
		/// </summary>
		public virtual bool UnreferencedObject(XmlSerializer serializer, UnreferencedObjectEventArgs e) {
			return false;
		}
		#endregion
	}
}
