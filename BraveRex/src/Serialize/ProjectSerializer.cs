namespace BraveRex.Serialize
{
	using System;
	using System.Collections.ObjectModel;
	using System.IO;
	using System.IO.Packaging;
	using System.Text;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using System.Xml.Serialization;

	using Microsoft.Win32;

	using BraveRex.Controls;
	using BraveRex.Data;
	using BraveRex.Platform;
	using BraveRex.Properties;
	using BraveRex.Reporting;

	/// <summary>
	/// Класс управляет сериализацией данных проекта.
	/// </summary>
	/// <typeparam name="TProject">Тип объекта, содержащего данные проекта</typeparam>
	/// <typeparam name="TGeneral">Тип объекта, содержащего общие данные проекта</typeparam>
	/// <typeparam name="TElement">Тип объекта, содержащего данные элемента (оборудования, линии, скважины, воздуховода)</typeparam>
	/// <typeparam name="TIssue">Тип объекта, содержащего данные сальдо</typeparam>
	public class ProjectSerializer <TProject, TGeneral, TElement, TIssue>
		where TProject : ProjectBase<TProject, TGeneral, TElement, TIssue>, new()
		where TGeneral : GeneralBase<TProject, TGeneral, TElement, TIssue>, new()
		where TElement : ElementBase<TProject, TGeneral, TElement, TIssue>, new()
		where TIssue : IssueBase<TProject, TGeneral, TElement, TIssue>, new()
	{
		/// <summary>
		/// Создаёт хранилище с новым проектом, ещё не связанным с файлом.
		/// </summary>
		/// <param name="projectExtension">расширение файла проекта</param>
		/// <param name="extensionDescription">описание расширения файла</param>
		/// <param name="reactor">администратор версии</param>
		public ProjectSerializer(String projectExtension, String extensionDescription, DeserializationReactor reactor)
		{
			_projectExtension = projectExtension;
			_extensionDescription = extensionDescription;
			_instance = reactor;
			_data = new TProject();
			_fullName = String.Empty;
			// The new project is the unmodified baseline, so closing it right away asks nothing.
			this.IsModified = false;
		}

		/// <summary>
		/// Получает расширение файла.
		/// </summary>
		public string ProjectExtension
		{
			get { return _projectExtension; }
		}

		/// <summary>
		/// Получает описание расширения файла.
		/// </summary>
		public string ExtensionDescription
		{
			get { return _extensionDescription; }
		}

		/// <summary>
		/// Получает информацию о текущей версии.
		/// </summary>
		public VersionInfo CurrentVersion
		{
			// Null until a version administrator is assigned.
			get { return _instance == null ? null : _instance.CurrentVersion; }
		}

		/// <summary>
		/// Получает информацию о прочитанной версии.
		/// </summary>
		public VersionInfo ReadedVersion
		{
			get { return _instance == null ? null : _instance.ReadedVersion; }
		}

		/// <summary>
		/// Получает имя части пакета, содержащей данные о версии.
		/// </summary>
		public string VersionXMLName
		{
			get { return _versionXMLName; }
		}

		/// <summary>
		/// Получает имя части пакета, содержащей данные о проекте.
		/// </summary>
		public string ProjectXMLName
		{
			get { return _projectXMLName; }
		}

		/// <summary>
		/// Получает имя части пакета, содержащей данные отчета.
		/// </summary>
		public string ReportXMLName
		{
			get { return _reportXMLName; }
		}

		/// <summary>
		/// Получает или задает корневой элемент Visual Tree, к которому привязаны данные.
		/// </summary>
		public FrameworkElement BoundedElement
		{
			get { return _boundedElement; }
			set
			{
				if (_boundedElement != null)
				{
					// The previous element is detached so it no longer shows or edits this
					// project.
					_boundedElement.DataContext = null;
				}
				_boundedElement = value;
				if (_boundedElement != null)
				{
					// Binding uses the data held at this moment. Read rebinds it whenever the data
					// object is replaced.
					_boundedElement.DataContext = _data;
				}
			}
		}

		/// <summary>
		/// Получает данные, содержащиеся в этом хранилище.
		/// </summary>
		public TProject Data
		{
			get { return _data; }
		}

		/// <summary>
		/// Получает полное имя файла, из которого читаются данные проекта.
		/// </summary>
		/// <remarks>
		/// Имя файла включает в себя директорию.
		/// </remarks>
		public string FullName
		{
			get { return _fullName; }
		}

		/// <summary>
		/// Получает имя файла, из которого читаются данные проекта.
		/// </summary>
		public string FileName
		{
			get
			{
				// Name shown to the user, without folder or extension.
				return Path.GetFileNameWithoutExtension(_fullName);
			}
		}

		public event EventHandler<EventArgs> FileNameChanged;

		private void InvokeFileNameChanged(string newFileName)
		{
			// The stored name is updated before the event, so handlers already see the new
			// FileName.
			_fullName = newFileName;
			if (FileNameChanged != null)
				FileNameChanged(this, new EventArgs());
		}

		/// <summary>
		/// Получает хэш-сумму всех данных проекта при последнем сохранении.
		/// </summary>
		public string LastMD5Hash
		{
			get { return _lastMD5Hash; }
		}

		/// <summary>
		/// Вычисляет и возвращает хэш-сумму всех данных проекта на момент вызова.
		/// </summary>
		public string GetMD5Hash(string action)
		{
			string result;
			StringBuilder hashBuilder;
			ObservableCollection<string> blocks;
			if (_data != null)
			{
				// The hash is two hashes joined: one of the project data and one of the report
				// block names. A report change alone therefore also marks the project as modified.
				hashBuilder = new StringBuilder(MD5Calculator.CalculateMD5Hash(_data, null, action), 64);
				// A missing report factory is hashed as an empty block list, so the hash keeps its
				// two-part shape.
				if (_data.ReportFactory != null)
					blocks = _data.ReportFactory.GetBlocksNameList();
				else
					blocks = new ObservableCollection<string>();
				hashBuilder.Append(MD5Calculator.CalculateMD5Hash(blocks, null, action));
				result = hashBuilder.ToString();
			}
			else
				result = String.Empty;

			return result;
		}

		/// <summary>
		/// Получает признак того, что проект был создан, но еще не сохранен.
		/// </summary>
		public bool IsNewlyCreated
		{
			get { return _isNewlyCreated; }
		}

		/// <summary>
		/// Получает или задает признак того, что проект был изменен с момента последнего сохранения.
		/// </summary>
		public bool IsModified
		{
			get
			{
				FocusedControl.UpdateBindingSource();
				// Pending edits in the focused control are pushed into the bound data first, so
				// text still being typed counts as a change. The project is modified whenever the
				// current hash differs from the one stored at the last save or read.
				return this.LastMD5Hash != GetMD5Hash(DataTools.ActionSet);
			}
			set
			{
				// Setting true stores an empty string, so any non-empty current hash compares as
				// changed. Setting false takes the current hash as the new unmodified baseline.
				_lastMD5Hash = value ? String.Empty : GetMD5Hash(DataTools.ActionClear);
			}
		}

		/// <summary>
		/// Проверяет, не содержит ли проект несохраненных изменений.
		/// </summary>
		/// <returns>true - пользователь отменил закрытие проекта; false - проект можно закрыть.</returns>
		public bool AbortClosing()
		{
			Boolean isModified;
			StringBuilder builder;
			// The default is No, so an unmodified project skips the prompt and may close.
			MessageBoxResult result = MessageBoxResult.No;
			Boolean retVal;

			isModified = this.IsModified;

			if (isModified)
			{
				builder = new StringBuilder(Resources.WantToSaveChanges);
				builder.Append(Environment.NewLine);
				builder.Append(Resources.ProjectName);
				builder.Append(Path.GetFileName(_fullName));
				builder.Append(Environment.NewLine);
				result = MessageBox.Show(builder.ToString(), Resources.ProjectWasModified, MessageBoxButton.YesNoCancel, MessageBoxImage.Warning);
			}
			switch (result)
			{
				// Yes saves and allows closing only when the save succeeded. Save shows its own error message, so no
				// exception escapes here.
				case MessageBoxResult.Yes:
					retVal = !this.Save(); // проверка на try-catch внутри
					break;
				case MessageBoxResult.No:
					retVal = false;
					break;
				// Cancel, or closing the message box, keeps the current project open.
				default:
					retVal = true;
					break;
			}

			return retVal;
		}

		/// <summary>
		/// Создает новый проект.
		/// </summary>
		/// <remarks>
		/// Новый проект создается из шаблонного файла. Предварительно проверяется 
		/// наличие несохраненных изменений в старом проекте.
		/// </remarks>
		public Nullable<Boolean> CreateNew(String projectType)
		{
			Nullable<Boolean> result;
			Boolean success;
			String filter, fileName;

			// Null tells the caller the user kept the old project; false means the new one could
			// not be loaded.
			if (AbortClosing())
			{
				return null;
			}

			// The project type becomes a template file name with the project extension, for
			// example "Pump" becomes "Pump.ec".
			filter = Path.ChangeExtension(projectType, this.ProjectExtension);

			// The template is looked up in the projects data folder, with its name localized for
			// the UI culture.
			fileName = Culture.GetLocalizedFileName(Workspace.GetDataFolder(Workspace.SubFolderType.Projects), filter, CultureType.UICulture);
			if (File.Exists(fileName))
			{
				success = this.Read(fileName);
				if (success)
				{
					// The project is flagged as new so that the first Save goes through SaveAs
					// instead of overwriting the template.
					_isNewlyCreated = true;
					// Only the template's file name, without its folder, becomes FullName. The
					// SaveAs dialog starts from that name.
					this.InvokeFileNameChanged(Path.GetFileName(fileName));
					// Settings are loaded before the baseline hash is taken, so the settings they
					// apply do not count as unsaved changes.
					Data.LoadSettings();
					this.IsModified = false;
				}
				result = success;
			}
			else
				result = false;

			return result;
		}

		/// <summary>
		/// Создает новый проект без шаблона.
		/// </summary>
		/// <remarks>
		/// Новые данные заполняет инициализатор программы. Предварительно проверяется 
		/// наличие несохраненных изменений в старом проекте.
		/// </remarks>
		public Nullable<Boolean> CreateNew(Action initializer)
		{
			TProject newData;

			if (AbortClosing())
			{
				return null;
			}

			// As after a read, the settings and the report factory carry over from the current
			// project, and the bound view is switched to the new data.
			newData = new TProject();
			newData.ApplicationSettings = _data.ApplicationSettings;
			newData.ReportFactory = _data.ReportFactory;
			_data = newData;
			if (this.BoundedElement != null)
			{
				this.BoundedElement.DataContext = _data;
			}

			// The initializer fills the new data through Data.
			if (initializer != null)
			{
				initializer();
			}

			// The project has no file yet, so the first Save goes through SaveAs.
			_isNewlyCreated = true;
			this.InvokeFileNameChanged(String.Empty);
			Data.LoadSettings();
			this.IsModified = false;

			return true;
		}

		/// <summary>
		/// Открывает ранее созданный проект.
		/// </summary>
		/// <remarks>
		/// Проект открывается из ранее сохраненного файла. Предварительно проверяется 
		/// наличие несохраненных изменений в старом проекте.
		/// </remarks>
		public Nullable<Boolean> Open()
		{
			OpenFileDialog openFileDialog;
			Nullable<Boolean> result;

			if (AbortClosing())
			{
				return null;
			}

			openFileDialog = new OpenFileDialog()
			{
				Filter = this.FilterName,
				FileName = _fullName
			};
			// ShowDialog returns null or false when the user cancels; both end up as false.
			result = openFileDialog.ShowDialog();
			if (result == true)
			{
				result = this.Read(openFileDialog.FileName);
				if (result.Value)
				{
					_isNewlyCreated = false;
					this.InvokeFileNameChanged(openFileDialog.FileName);
				}
			}

			return result == true;
		}

		/// <summary>
		/// Открывает ранее созданный проект.
		/// </summary>
		/// <remarks>
		/// Проект открывается из ранее сохраненного файла. Предварительно проверяется 
		/// наличие несохраненных изменений в старом проекте.
		/// </remarks>
		/// <param name="fileName">полный путь с именем открываемого файла</param>
		public Nullable<Boolean> Open(String fileName)
		{
			Boolean result;

			if (AbortClosing())
			{
				return null;
			}

			result = this.Read(fileName);

			if (result)
			{
				_isNewlyCreated = false;
				this.InvokeFileNameChanged(fileName);
			}

			return result;
		}

		/// <summary>
		/// Открывает ранее созданный проект.
		/// </summary>
		/// <remarks>
		/// Проект открывается из элемента платформы. Предварительно проверяется 
		/// наличие несохраненных изменений в старом проекте.
		/// </remarks>
		/// <param name="_element">элемент платформы, содержащий проект</param>
		public Boolean? OpenPlatform(PlatformElement _element)
		{
			Boolean? isSuccess;

			if (AbortClosing())
			{
				return null;
			}

			// A null platform element counts as a failed open, not as a cancel.
			isSuccess = _element != null;
			if (isSuccess.Value)
			{
				isSuccess = this.Read(_element.ContentStream, _element.Name);
				if (isSuccess.Value)
				{
					_isNewlyCreated = false;
					this.InvokeFileNameChanged(_element.Name);
				}
			}

			return isSuccess == true;
		}

		/// <summary>
		/// Сохраняет проект.
		/// </summary>
		public Boolean Save()
		{
			// A project made from a template has no file of its own yet, so it must be saved under
			// a user-chosen name.
			if (_isNewlyCreated)
			{
				return this.SaveAs();
			}
			else
			{
				return this.Write(_fullName);
			}
		}

		/// <summary>
		/// Сохраняет проект в файл с новыми именем и путем.
		/// </summary>
		/// <remarks>
		/// Проект сохраняется в новый файл.
		/// </remarks>
		public Boolean SaveAs()
		{
			Nullable<Boolean> result;
			Boolean retVal;
			SaveFileDialog saveFileDialog;

			saveFileDialog = new SaveFileDialog()
			{
				Filter = FilterName,
				FileName = _fullName
			};
			result = saveFileDialog.ShowDialog();
			if (result == true)
			{
				result = this.Write(saveFileDialog.FileName);
				if (result.Value)
				{
					_isNewlyCreated = false;
					this.InvokeFileNameChanged(saveFileDialog.FileName);
				}
			}
			retVal = result == true;

			return retVal;
		}

		/// <summary>
		/// Сохраняет проект в платформу.
		/// </summary>
		/// <remarks>
		/// Проект сохраняется в платформу под текущим именем файла для указанного устройства расчета.
		/// </remarks>
		public Boolean SaveAsPlatform(String calcUnitId)
		{
			PlatformElement element;
			Boolean? result;
			Boolean retVal;

			element = new PlatformElement();
			element.CalculationUnitId = calcUnitId;
			// The platform element takes the name without extension; after saving, that name
			// replaces FullName.
			element.Name = this.FileName;
			// Metadata is created only when the new element has none.
			if (element.Metadata == null)
			{
				element.InitMetadata(new Metadata());
			}
			result = this.Write(element.ContentStream, DataTools.ActionSet);
			// The platform upload runs only after the package has been written into the element's
			// stream.
			if (result == true)
			{
				result = PlatformEntry.SaveToPlatform(element);
			}
			if (result == true)
			{
				_isNewlyCreated = false;
				this.InvokeFileNameChanged(element.Name);
			}
			retVal = result == true;

			return retVal;
		}

		public Boolean BrowsePlatform()
		{
			PlatformElement platformElement = Platform.PlatformEntry.BrowsePlatform();
			return true;
		}

		/// <summary>
		/// Получает значение для свойства Filter open- и save-диалогов.
		/// </summary>
		public string FilterName
		{
			get
			{
				StringBuilder builder;
				String filter;

				builder = new StringBuilder(ExtensionDescription);
				// For ".ec" this gives "<description>|*.ec|<all files>|*.*", the pair format the
				// dialog filters expect.
				builder.Append("|*");
				builder.Append(_projectExtension);
				builder.Append('|');
				builder.Append(Resources.AllFilesTypeName);
				builder.Append("|*.*");
				filter = builder.ToString();

				return filter;
			}
		}

		/// <summary>
		/// Десериализует данные из указанного файла.
		/// </summary>
		/// <param name="fileName">файл, из которого читаются данные</param>
		/// <returns>true - чтение успешно; false - чтение не выполнено</returns>
		protected Boolean Read(String fileName)
		{
			try
			{
				// Opening or reading errors are shown to the user and reported as false, never
				// thrown.
				using (FileStream stream = File.Open(fileName, FileMode.Open, FileAccess.Read))
				{
					return this.Read(stream, Path.GetFileName(fileName));
				}
			}
			catch (Exception ex)
			{
				this.ShowReadError(ex, fileName);
				return false;
			}
		}

		/// <summary>
		/// Десериализует данные из указанного потока.
		/// </summary>
		/// <param name="stream">поток, из которого читаются данные</param>
		/// <param name="comment">комментарий, описывающий источник данных</param>
		/// <returns>true - чтение успешно; false - чтение не выполнено</returns>
		protected Boolean Read(Stream stream, String comment)
		{
			Boolean result;
			String md5hash, path;
			Uri uri;
			VersionInfo readedVersion;
			XmlSerializer versionSerializer, dataSerializer;
			TProject readedData = null;
			VersionInfo deserialized;

			// Edits still held by the focused control are pushed into the bound data before
			// anything is replaced.
			FocusedControl.UpdateBindingSource();

			versionSerializer = new XmlSerializer(typeof(VersionInfo));
			dataSerializer = new XmlSerializer(typeof(TProject));
			// The version read before this call is kept so it can be restored if this read fails.
			readedVersion = this._instance.ReadedVersion;
			result = true;
			try
			{
				using (Package package = Package.Open(stream))
				{
					// Есть пакет и нужно извлечь путь проекта из пакета
					path = DataTools.Backslash + _versionXMLName;
					uri = PackUriHelper.CreatePartUri(new Uri(path, UriKind.Relative));

					PackagePart packagePart = null;

					// A package without a version part is read as a default VersionInfo instead of
					// failing.
					try
					{
						packagePart = package.GetPart(uri);
					}
					catch (Exception iex)
					{
						iex.GetBaseException();
						packagePart = null;
					}

					if (packagePart == null)
					{
						this._instance.ReadedVersion = new VersionInfo();
					}
					else
					{
						using (Stream dataStream = packagePart.GetStream())
						{
							deserialized = new VersionInfo();
							// An unreadable version part also falls back to a default VersionInfo.
							try
							{
								deserialized = (VersionInfo)versionSerializer.Deserialize(dataStream);
							}
							catch { }
							this._instance.ReadedVersion = deserialized;
						}
					}

					// The application type and version are checked before the project part is
					// touched, so a rejected file never replaces the current data.
					if (!(this._instance.IsSameApplicationType))
					{
						throw new Exception(String.Format(Resources.CantLoadAnotherApp, this._instance.CurrentVersion.ApplicationType.ToString(), this._instance.ReadedVersion.ApplicationType.ToString()));
					}
					if (this._instance.IsFutureVersion)
					{
						throw new Exception(Resources.CantLoadFutureVersion);
					}

					// The version administrator may adjust the serializer for the version that was
					// read before the data is deserialized.
					this._instance.BeforeDeserialization(dataSerializer);

					// Есть пакет и нужно извлечь путь проекта из пакета 
					path = DataTools.Backslash + _projectXMLName;
					uri = PackUriHelper.CreatePartUri(new Uri(path, UriKind.Relative));
					packagePart = package.GetPart(uri);

					using (Stream sourceStream2 = packagePart.GetStream())
					{
						// Unknown nodes, elements, attributes and objects are forwarded to the
						// version administrator, which can map data from older formats.
						dataSerializer.UnknownNode += new XmlNodeEventHandler(UnknownNode);
						dataSerializer.UnknownElement += new XmlElementEventHandler(UnknownElement);
						dataSerializer.UnknownAttribute += new XmlAttributeEventHandler(UnknownAttribute);
						dataSerializer.UnreferencedObject += new UnreferencedObjectEventHandler(UnreferencedObject);

						readedData = (TProject)dataSerializer.Deserialize(sourceStream2);

						dataSerializer.UnknownNode -= new XmlNodeEventHandler(UnknownNode);
						dataSerializer.UnknownElement -= new XmlElementEventHandler(UnknownElement);
						dataSerializer.UnknownAttribute -= new XmlAttributeEventHandler(UnknownAttribute);
						dataSerializer.UnreferencedObject -= new UnreferencedObjectEventHandler(UnreferencedObject);

						md5hash = MD5Calculator.CalculateMD5Hash(sourceStream2);

						// Application settings and the report factory are not stored in the data
						// part. They are carried over from the current project, so _data must
						// already be set before any read.
						readedData.ApplicationSettings = _data.ApplicationSettings;
						readedData.ReportFactory = _data.ReportFactory;
						// The loaded personalization is marked as changed.
						readedData.Personalization.IsChanged = true;
						TElement element = readedData.Element;
						// User names on the loaded element are cleared, with the element's own
						// name as the argument.
						element.ClearUserNames(element.Name);
						this._instance.AfterDeserialization(dataSerializer, readedData);
						// The current project is replaced only after the data deserialized and
						// passed post-processing. An earlier failure leaves the old project
						// untouched.
						this._data = readedData;

						// The bound view is switched to the new data object, since DataContext
						// still points to the old one.
						if (this.BoundedElement != null)
						{
							this.BoundedElement.DataContext = this._data;
						}

						readedVersion = this._instance.ReadedVersion;
					}

					path = DataTools.Backslash + _reportXMLName;
					uri = PackUriHelper.CreatePartUri(new Uri(path, UriKind.Relative));
					using (Stream reportStream = package.GetPart(uri).GetStream())
					{
						ObservableCollection<StringReplacer> replacers = new ObservableCollection<StringReplacer>();
						// One string replacer is made per issue, in the order of Issues, and
						// passed in when the report notes are loaded.
						foreach (TIssue issue in this._data.Issues)
						{
							replacers.Add(issue.CreateReplacer());
						}
						this._data.ReportFactory.LoadNotes(reportStream, replacers);
						ObservableCollection<string> blocks = this._data.ReportFactory.GetBlocksNameList();
						// The report part of the hash uses DataTools.ReportVersion, the same as in
						// Write, so the hashes from reading and writing match.
						md5hash = md5hash + MD5Calculator.CalculateMD5Hash(blocks, null, DataTools.ReportVersion);
					}
				}
				// The saved-state baseline is updated only after all three parts were read.
				this._lastMD5Hash = md5hash;
			}
			catch (Exception ex)
			{
				// The handlers are detached here as well, because an exception may skip the detach
				// after deserialization.
				dataSerializer.UnknownNode -= new XmlNodeEventHandler(UnknownNode);
				dataSerializer.UnknownElement -= new XmlElementEventHandler(UnknownElement);
				dataSerializer.UnknownAttribute -= new XmlAttributeEventHandler(UnknownAttribute);
				dataSerializer.UnreferencedObject -= new UnreferencedObjectEventHandler(UnreferencedObject);
				result = false;
				this.ShowReadError(ex, comment);
				// After a failure the version read before this call is restored, keeping version
				// info consistent with the project still loaded.
				this._instance.ReadedVersion = readedVersion;
			}

			return result;
		}

		/// <summary>
		/// Отображает сообщение об ошибке чтения данных.
		/// </summary>
		/// <param name="ex">исключение, отображаемое в сообщении</param>
		/// <param name="comment">Комментарий, описывающий источник данных</param>
		protected void ShowReadError(Exception ex, String comment)
		{
			StringBuilder builder;

			builder = new StringBuilder(Resources.CantReadFrom);
			builder.Append(Environment.NewLine);
			builder.Append(Resources.SourceComment);
			builder.Append(comment);
			builder.Append(Environment.NewLine);
			builder.Append(Environment.NewLine);
			builder.Append(ex.Message);

			MessageBox.Show(builder.ToString(), Resources.ProjectOpening, MessageBoxButton.OK, MessageBoxImage.Error);
		}

		/// <summary>
		/// Сериализует данные в указанный файл.
		/// </summary>
		/// <param name="fileName">файл, в который записываются данные</param>
		/// <returns>true - запись успешна; false - запись не выполнена</returns>
		protected Boolean Write(String fileName)
		{
			try
			{
				// FileMode.Create truncates an existing file before the package is written.
				using (FileStream stream = File.Open(fileName, FileMode.Create, FileAccess.ReadWrite))
				{
					return this.Write(stream, Path.GetFileName(fileName));
				}
			}
			catch (Exception ex)
			{
				this.ShowWriteError(ex, fileName);
				return false;
			}
		}

		/// <summary>
		/// Сериализует данные в указанный поток.
		/// </summary>
		/// <param name="stream">поток, в который записываются данные</param>
		/// <param name="comment">комментарий, описывающий назначение данных</param>
		/// <returns>true - запись успешна; false - запись не выполнена</returns>
		protected Boolean Write(Stream stream, String comment)
		{
			Boolean result;
			String md5hash;
			XmlSerializer versionSerializer, dataSerializer;

			// Edits still held by the focused control are pushed into the data so they are written
			// too.
			FocusedControl.UpdateBindingSource();

			versionSerializer = new XmlSerializer(typeof(VersionInfo));
			dataSerializer = new XmlSerializer(typeof(TProject));
			result = true;
			try
			{
				// FileMode.Create starts an empty package in the stream, so all three parts are
				// written anew each time.
				using (Package package = Package.Open(stream, FileMode.Create))
				{
					String path = DataTools.Backslash + _versionXMLName;
					Uri uri = PackUriHelper.CreatePartUri(new Uri(path, UriKind.Relative));
					if (package.PartExists(uri))
					{
						package.DeletePart(uri);
					}
					// The version part is written first and always describes the running
					// application's current version.
					PackagePart packagePart = package.CreatePart(uri, Resources.ApplicationBoundedData, CompressionOption.Maximum);
					using (Stream dataStream = packagePart.GetStream())
					{
						versionSerializer.Serialize(dataStream, this._instance.CurrentVersion);
					}

					path = DataTools.Backslash + _projectXMLName;
					uri = PackUriHelper.CreatePartUri(new Uri(path, UriKind.Relative));
					if (package.PartExists(uri))
					{
						package.DeletePart(uri);
					}
					packagePart = package.CreatePart(uri, DataTools.XmlNodeType, CompressionOption.Maximum);
					using (Stream dataStream = packagePart.GetStream())
					{
						dataSerializer.Serialize(dataStream, _data);

						md5hash = MD5Calculator.CalculateMD5Hash(dataStream);
					}

					path = DataTools.Backslash + _reportXMLName;
					uri = PackUriHelper.CreatePartUri(new Uri(path, UriKind.Relative));
					if (package.PartExists(uri))
					{
						package.DeletePart(uri);
					}
					// The report part is stored uncompressed, unlike the version and data parts.
					packagePart = package.CreatePart(uri, DataTools.XmlNodeType, CompressionOption.NotCompressed);
					using (Stream reportStream = packagePart.GetStream())
					{
						_data.ReportFactory.SaveNotes(reportStream);
						ObservableCollection<string> blocks = _data.ReportFactory.GetBlocksNameList();
						md5hash = md5hash + MD5Calculator.CalculateMD5Hash(blocks, null, DataTools.ReportVersion);
					}
				}
				// The baseline hash changes only after the whole package was written, so a failed
				// save still shows the project as modified.
				this._lastMD5Hash = md5hash;
			}
			catch (Exception ex)
			{
				result = false;
				this.ShowWriteError(ex, comment);
			}

			return result;
		}

		/// <summary>
		/// Отображает сообщение об ошибке записи данных.
		/// </summary>
		/// <param name="ex">исключение, отображаемое в сообщении</param>
		/// <param name="comment">комментарий, описывающий источник данных</param>
		protected void ShowWriteError(Exception ex, String comment)
		{
			StringBuilder builder;

			builder = new StringBuilder(Resources.CantWriteTo);
			builder.Append(Environment.NewLine);
			builder.Append(Resources.SourceComment);
			builder.Append(comment);
			builder.Append(Environment.NewLine);
			builder.Append(Environment.NewLine);
			builder.Append(ex.Message);

			MessageBox.Show(builder.ToString(), Resources.ProjectSaving, MessageBoxButton.OK, MessageBoxImage.Error);
		}

		/// <summary>
		/// Инициализирует обратный вызов для неучтенного в схеме атрибута xml-узла.
		/// </summary>
		/// <param name="sender">сериализатор, вызвавший обратный вызов</param>
		/// <param name="e">информация о выявленном неучтенном атрибуте</param>
		protected void UnknownAttribute(Object sender, XmlAttributeEventArgs e)
		{
			XmlSerializer serializer;

			// The callback is forwarded only when raised by an XmlSerializer.
			if (sender is XmlSerializer)
			{
				serializer = sender as XmlSerializer;
				if (serializer != null)
				{
					this._instance.UnknownAttribute(serializer, e);
				}
			}
		}

		/// <summary>
		/// Инициализирует обратный вызов для неучтенного в схеме элемента xml-узла.
		/// </summary>
		/// <param name="sender">сериализатор, вызвавший обратный вызов</param>
		/// <param name="e">информация о выявленном неучтенном элементе</param>
		protected void UnknownElement(Object sender, XmlElementEventArgs e)
		{
			XmlSerializer serializer;

			// The callback is forwarded only when raised by an XmlSerializer.
			if (sender is XmlSerializer)
			{
				serializer = sender as XmlSerializer;
				if (serializer != null)
				{
					this._instance.UnknownElement(serializer, e);
				}
			}
		}

		/// <summary>
		/// Инициализирует обратный вызов для неучтенного в схеме xml-узла.
		/// </summary>
		/// <param name="sender">обработчик, вызвавший обратный вызов</param>
		/// <param name="e">информация о неученных данных</param>
		protected void UnknownNode(Object sender, XmlNodeEventArgs e)
		{
			XmlSerializer serializer;

			// The callback is forwarded only when raised by an XmlSerializer.
			if (sender is XmlSerializer)
			{
				serializer = sender as XmlSerializer;
				if (serializer != null)
				{
					this._instance.UnknownNode(serializer, e);
				}
			}

		}

		/// <summary>
		/// Инициализирует обратный вызов для невиданного прежде объекта.
		/// </summary>
		/// <param name="sender">сериализатор, вызвавший обратный вызов</param>
		/// <param name="e">информация о необнаруженном объекте</param>
		protected void UnreferencedObject(Object sender, UnreferencedObjectEventArgs e)
		{
			XmlSerializer serializer;

			// The callback is forwarded only when raised by an XmlSerializer.
			if (sender is XmlSerializer)
			{
				serializer = sender as XmlSerializer;
				if (serializer != null)
				{
					this._instance.UnreferencedObject(serializer, e);
				}
			}
		}

		/// <summary>
		/// Расширение файла.
		/// </summary>
		private string _projectExtension = ".ec";

		/// <summary>
		/// Описание расширения файла.
		/// </summary>
		private string _extensionDescription = Resources.ProjectTypeName;

		/// <summary>
		/// Администратор версии.
		/// </summary>
		private DeserializationReactor _instance;

		/// <summary>
		/// Визуальный элемент, к которому привязаны данные.
		/// </summary>
		private FrameworkElement _boundedElement;

		/// <summary>
		/// Данные, содержащиеся в этом хранилище.
		/// </summary>
		private TProject _data;
		private String _fullName;
		private String _lastMD5Hash;

		/// <summary>
		/// Имена файлов в пакете.
		/// </summary>
		private static string _versionXMLName = "VersionInfo.xml";
		private static string _projectXMLName = "Data.xml";
		private static string _reportXMLName = "Report.xml";

		/// <summary>
		/// Признак того, что проект был создан, но еще не сохранен.
		/// </summary>
		/// <remarks>
		/// Если проект создается заново, тогда он первоначально не имеет заготовленного имени файла:
		/// исходным является общий для всех проектов данной программы шаблонный файл. Поэтому при 
		/// сохранении проекта вызывается операция "Сохранить как..." с выбором имени файла пользователем.
		/// </remarks>
		private Boolean _isNewlyCreated;
	}
}
