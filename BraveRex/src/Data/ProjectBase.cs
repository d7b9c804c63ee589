using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Xml.Serialization;

namespace BraveRex.Data
{
	/// <summary>
	/// The self-referencing constraints let the base class create and return the concrete project,
	/// element and issue types without casting.
	/// </summary>
	public abstract class ProjectBase<TProject, TGeneral, TElement, TIssue> : CommonData
		where TProject : ProjectBase<TProject, TGeneral, TElement, TIssue>, new()
		where TGeneral : GeneralBase<TProject, TGeneral, TElement, TIssue>, new()
		where TElement : ElementBase<TProject, TGeneral, TElement, TIssue>, new()
		where TIssue : IssueBase<TProject, TGeneral, TElement, TIssue>, new()
	{
		#region Private fields.
		/// <summary>
		/// Индекс текущей ошибки
		/// </summary>
		int issueIndex;
		/// <summary>
		/// Текущий элемент проекта
		/// </summary>
		TElement element;
		/// <summary>
		/// Генеральный элемент
		/// </summary>
		TGeneral general;
		/// <summary>
		/// Текущая ошибка элемента
		/// </summary>
		TIssue issue;

		ProjectBase<TProject, TGeneral, TElement, TIssue>.IssueList issues;

		ProjectBase<TProject, TGeneral, TElement, TIssue>.ElementList elements;
		#endregion

		#region Static fields.
		/// <summary>
		/// Имя свойства для индекса текущего элемента
		/// </summary>
		protected static readonly string ElementIndexPropertyName;
		/// <summary>
		/// Имя свойства для индекса текущей ошибки
		/// </summary>
		protected static readonly string IndexPropertyName;
		#endregion

		/// <summary>
		/// Новый проект: пустые коллекции, ничего не редактируется, рабочие копии общей части,
		/// элемента и ошибки связаны с проектом.
		/// </summary>
		protected ProjectBase()
		{
			issueIndex = -1;

			// Добавленные и удалённые объекты коллекций получают или теряют ссылку на проект.

			issues = new IssueList();
			issues.CollectionChanged += OnCollectionChanged;
			elements = new ElementList();
			elements.CollectionChanged += OnCollectionChanged;

			general = new TGeneral();
			general.Project = this;
			element = new TElement();
			element.Project = this;
			issue = new TIssue();
			issue.Project = this;
		}

		/// <summary>
		/// Проектные элементы
		/// </summary>
		public ElementList Elements
		{
			get { return elements; }
		}
		/// <summary>
		/// Проектные ошибки
		/// </summary>
		public IssueList Issues
		{
			get { return issues; }
		}
		/// <summary>
		/// Индекс редактируемой ошибки
		/// </summary>
		public int IssueIndex
		{
			get
			{
				return issueIndex;
			}
			set
			{
				// Any index out of range turns into -1, which means nothing is being edited.
				// EditIssue(-1) returns false and changes nothing.
				if (value < 0 || value >= issues.Count)
				{
					// Значение находится за пределами диапазона, установим в минус единицу - ничего не редактируем.

					value = -1;
				}

				// Обрабатываем новый элемент.

				EditIssue(value);

				// The index is stored even when EditIssue fails, for example when the issue's
				// element index points outside elements.
				issueIndex = value;

				OnPropertyChanged(ElementIndexPropertyName);
				OnPropertyChanged(IndexPropertyName);
			}
		}

		/// <summary>
		/// Получить элемент по индексу
		/// </summary>
		/// <param name="index">Индекс искомого элемента</param>
		/// <returns>Найденный элемент, или null в противном случае</returns>
		public TElement this[int index]
		{
			get
			{
				// Out-of-range and negative indices give null instead of an exception. The
				// issue-based and name-based lookups rely on this for issues that have no element
				// yet.
				if (index >= 0 && index < elements.Count)
				{
					// Индекс находится в диапазоне.

					return elements[index];
				}
				else
				{
					// Индекс выходит за границы диапазона или отрицательный, такого элемента нет.

					return null;
				}
			}
		}
		/// <summary>
		/// Получить элемент по ошибке
		/// </summary>
		/// <param name="issue">Искомая ошибка</param>
		/// <returns>Найденный элемент, или null в противном случае</returns>
		public TElement this[TIssue issue]
		{
			get
			{
				if (issue == null)
				{
					// Ошибка не задана, такого элемента нет.

					return null;
				}
				else
				{
					// для найденной ошибки ищем элемент по его индексу.

					return this[issue.ElementIndex];
				}
			}
		}
		/// <summary>
		/// Получить элемент по названию ошибки.
		/// </summary>
		/// <param name="issueName">Искомый элемент</param>
		/// <returns>Найденный элемент, или null в противном случае</returns>
		/// <remarks>Последовательный поиск, медленный.</remarks>
		public TElement this[string issueName]
		{
			get
			{
				// Linear search. The first issue with a matching Name wins, and an issue whose
				// element index is invalid gives null even when the name matched.
				foreach (TIssue _issue in issues)
				{
					if (_issue.Name != issueName)
					{
						// Имена разные, ничего не ищем.

						continue;
					}
					else
					{
						// Ошибки совпали по названию, для найденной ошибки ищем элемент.
						
						return this[_issue];
					}
				}

				// Не нашли, такого элемента нет.

				return null;
			}
		}

		/// <summary>
		/// Получить/установить основную часть заполняемого проекта
		/// </summary>
		public virtual TGeneral General
		{
			get { return general; }
			set 
			{ 
				// Сбрасываем ссылку на родительский проект.

				general.Project = null;

				// Устанавливаем новое значение.

				general = value;

				// Связываем с родительским проектом.

				general.Project = this;

				//Оповещаем, что свойство изменилось.

				OnPropertyChanged("General");
			}
		}
		/// <summary>
		/// Текущий проектный элемент
		/// </summary>
		public TElement Element
		{
			get { return element; }
			set 
			{ 
				// Сбрасываем ссылку на родительский проект.

				element.Project = null;

				// Устанавливаем новое значение.

				element = value;

				// Связываем с родительским проектом.

				element.Project = this;

				//Оповещаем, что свойство изменилось.

				OnPropertyChanged("Element");
			}
		}
		/// <summary>
		/// Текущая ошибка проектного элемента
		/// </summary>
		public virtual TIssue Issue
		{
			get { return issue; }
			set 
			{ 
				// Сбрасываем ссылку на родительский проект.

				issue.Project = null;

				// Устанавливаем новое значение.

				issue = value; 

				// Связываем с родительским проектом.

				issue.Project = this;

				//Оповещаем, что свойство изменилось.

				OnPropertyChanged("Issue");
			}
		}
		/// <summary>
		/// Получить имя текущего элемента для индикации
		/// </summary>
		public override string ElementName
		{
			get 
			{
				TElement _element = Element;

				return _element.Name;
			}
		}
		/// <summary>
		/// Получить имя текущей ошибки для индикации
		/// </summary>
		public override string IssueName
		{
			get 
			{
				TIssue _issue = Issue;

				return _issue.Name;
			}
		}
		/// <summary>
		/// Признак нового, ещё не сохранённого в коллекции элемента.
		/// </summary>
		[XmlIgnore]
		public bool IsNewElement
		{
			get 
			{
				// An element index outside 0..elements.Count-1 (for example -1) means the working
				// element has no slot in the collection yet.
				return Issue.ElementIndex < 0 || Issue.ElementIndex >= elements.Count;
			}
			set 
			{
				if (value)
				{
					// Обнуляем индекс.

					Issue.ElementIndex = -1;

					// Оповещаем, что состояние сменилось.

					OnPropertyChanged("IsNewElement");

					// Он всегда не обновляемый, пока его не сохранят.

					IsUpdatable = false;

					// Сбросим у него пользовательские имена, потому что это новый элемент.

					Element.ClearUserNames(string.Empty);

					// Only a name that collides with an existing element is replaced by the
					// default name. Otherwise the name the user typed is kept.
					if (IsElementExist(Element.Name))
					{
						// А здесь у него будет новое имя, чтобы не смотрелось как клон.

						Element.SetDefaultName();
					}
				}
			}
		}
		/// <summary>
		/// Обновляемый ли текущий элемент
		/// </summary>
		[XmlIgnore]
		public bool IsUpdatable
		{
			get 
			{
				// The working copy can be saved back only while issueIndex points at a real issue.
				// A setter value of true is ignored.
				return (issueIndex >= 0 && issueIndex < issues.Count);
			}
			set 
			{ 
				// Only false has an effect. It detaches the working copy by setting the index to
				// -1, and the Issue and Element copies themselves are kept.
				if (!value)
				{
					// Сбрасываем индекс в минус единицу, у него больше не будет редактируемая копии.

					issueIndex = -1;

					OnPropertyChanged("IsUpdatable");
					OnPropertyChanged(IndexPropertyName);
				}
			}
		}
		/// <summary>
		/// Выбранная ошибка
		/// </summary>
		[XmlIgnore]
		public TIssue SelectedIssue
		{
			get 
			{
				if (issueIndex >= 0 && issueIndex < issues.Count)
				{
					// Индекс находится в верном диапазоне.

					return issues[issueIndex];
				}
				else
				{
					// Неверный индекс, возвращаем ссылку "Ничего".

					return null;
				}
			}
			set
			{ 
				if (value == null)
				{
					// Здесь должно быть значение.

					return;
				}

				// Items are compared by reference, not by name. Two issues with equal contents are
				// therefore different selections, and a value that is not in the list is ignored
				// without any notification.
				for (int i = issues.Count - 1; i >= 0; i--)
				{
					if (issues[i] != value)
					{
						// Ссылки разные, ничего не сравниваем.

						continue;
					}
					else
					{
						// Нашли ошибку, назначим для этого редактированного элемента её индекс в коллекции.

						IssueIndex = i;

						// Оповещаем, что состояние сменилось.

						OnPropertyChanged("SelectedIssue");

						// Больше ничего не изменяем.

						break;
					}
				}
			}
		}
		/// <summary>
		/// Базовая ошибка активного элемента для диагностики
		/// </summary>
		[XmlIgnore]
		public override UnitBase CurrentIssue
		{
			get { return SelectedIssue; }
		}

		/// <summary>
		/// Редактирование ошибки по её индексу
		/// </summary>
		/// <param name="index">Индекс найденной ошибки в коллекции</param>
		public bool EditIssue(int index)
		{
			// Ошибка проекта.

			TIssue _issue = null;

			// Элемент проекта.

			TElement elm = null;

			// Результат операции.

			bool success = false;

			// Editing needs both the issue and the element at its ElementIndex. If either is
			// missing or a clone comes back null, the current Issue and Element are left as they
			// were and the result is false.
			if ((index >= 0) && (index < issues.Count))
			{
				// Индекс находится в верном диапазоне.

				_issue = issues[index];

				if (_issue != null)
				{
					// Ошибка найдена.

					elm = this[_issue.ElementIndex];

					if (elm != null)
					{
						// Элемент найден.

						// Глубокое клонирование ошибки.

						TIssue issueClone = DeepCloner.XMLClone(_issue);

						// Глубокое клонирование элемента.

						TElement elementClone = DeepCloner.XMLClone(elm);

						// The stored issue and element are never made current directly. Only XML
						// deep clones are, so edits to the working copy leave the collections
						// untouched until they are saved.
						if (elementClone != null && issueClone != null)
						{
							// Очищаем пользовательские имена, которые не соответствуют имени элемента.

							elementClone.ClearUserNames(elementClone.Name);

							// Делаем копии текущими.

							Issue = issueClone;

							// Issue is assigned before Element. Each setter clears the Project
							// link on the object it replaces and then links the new one.
							Element = elementClone;

							// Загрузка удалась.

							success = true;
						}
					}
				}
			}

			// Возвращаем результат.

			return success;
		}
		/// <summary>
		/// Добавить новую ошибку к текущему новому элементу
		/// </summary>
		/// <param name="issueName">Название добавляемой ошибки</param>
		/// <returns>Результат операции</returns>
		public override bool AddIssue(string issueName)
		{
			// Результирующее значение.

			bool success;

			// Проверяем имя ошибки.

			bool check = (issueName != null && issueName.Length > 0);

			// A null or empty name returns false and leaves the edit state untouched. Otherwise
			// the working copy is first detached, so UpdateIssue works on it as a new issue.
			if (check)
			{
				// Сбрасываем признак обновляемости ошибки/элемента.

				IsUpdatable = false;

				// Устанавливаем имя для текущей ошибки.

				issue.Name = issueName;

				// Обновляем текущую ошибку.

				success = UpdateIssue(issueName);
			}
			else
			{
				// Имя ошибки не задано.

				success = false;
			}

			// Возвращаем результат.

			return success;
		}
		/// <summary>
		/// Сохранить рабочие копии ошибки и элемента под новым именем ошибки
		/// </summary>
		/// <param name="newName">Название ошибки</param>
		/// <returns>Результат операции</returns>
		public override bool UpdateIssue(string newName)
		{
			if (newName == null || newName.Length == 0)
			{
				// Имя ошибки не задано.

				return false;
			}

			issue.Name = newName;

			// The collections get XML deep clones, as EditIssue makes, so the working copies can
			// be edited further without touching what is stored.
			TElement elementCopy = DeepCloner.XMLClone(element);

			if (elementCopy == null)
			{
				return false;
			}

			if (IsNewElement)
			{
				// Элемента ещё нет в коллекции, добавляем его в конец.

				elements.Add(elementCopy);
				issue.ElementIndex = elements.Count - 1;
			}
			else
			{
				elements[issue.ElementIndex] = elementCopy;
			}

			// An updatable working copy replaces the issue it was made from; otherwise the issue
			// is added at the end and becomes the one being edited.
			int index = IsUpdatable ? issueIndex : issues.Count;
			issue.Index = index;

			TIssue issueCopy = DeepCloner.XMLClone(issue);

			if (issueCopy == null)
			{
				return false;
			}

			if (index < issues.Count)
			{
				issues[index] = issueCopy;
			}
			else
			{
				issues.Add(issueCopy);
			}

			issueIndex = index;

			// The issue's block of the calculation note is made anew from the working copy, which
			// holds the results of the last calculation.

			if (ReportFactory != null)
			{
				ReportFactory.GenerateBlock(issue.CreateReplacer());
			}

			OnPropertyChanged("IsNewElement");
			OnPropertyChanged("IsUpdatable");
			OnPropertyChanged(IndexPropertyName);

			return true;
		}

		/// <summary>
		/// Удаление ошибки из коллекции
		/// </summary>
		/// <param name="issueBase">Удаляемая ошибка</param>
		/// <returns>Успешность операции</returns>
		public override bool RemoveIssue(UnitBase issueBase)
		{
			// Ошибка, с которой работаем.

			TIssue _issue = issueBase as TIssue;

			// Вычисленный индекс ошибки в коллекции.

			int index = -1;

			if (_issue == null)
			{
				// Не установлена ссылка на ошибку.

				return false;
			}

			// Проходим коллекцию с конца.

			for (int i = issues.Count - 1 ; i >= 0; i--)
			{
				if (issues[i] == _issue)
				{
					// Ошибки совпали, удаляем её.

					index = i;

					// Удаляем по индексу.

					return RemoveIssue(index);
				}
			}

			// Возвращаем результат операции.

			return false;
		}
		/// <summary>
		/// Удаление ошибки из коллекции по индексу
		/// </summary>
		/// <param name="index">Индекс удаляемой ошибки</param>
		/// <returns>Успешность операции</returns>
		public bool RemoveIssue(int index)
		{
			// Ошибка проекта.

			TIssue _issue = null;

			// Имя блока удаляемой ошибки.

			string blockName = null;

			// Признак, что связанный элемент тоже нужно удалить.

			bool deleted = false;

			// A negative index or one past the end changes nothing and returns false.
			if (index < 0 || index >= issues.Count)
			{
				// Ошибочный индекс.

				return false;
			}
			else
			{
				// Получаем найденную ошибку.

				_issue = issues[index];
			}

			// Вычисляем имя блока ошибки.

			blockName = _issue.FullName;

			// Удаляем ошибку из коллекции.

			issues.RemoveAt(index);

			// This compares against the index as it was before the removal. A later issue has
			// already moved down into this slot, so the edit link has to be dropped here rather
			// than compared again afterwards.
			if (issueIndex == index)
			{
				// Удалена редактируемая ошибка, сбрасываем признак обновления.

				IsUpdatable = false;
			}
			else if (issueIndex > index)
			{
				issueIndex--;
			}

			// The linked element is removed only when no remaining issue points at the same
			// element index. Several issues can share one element.
			deleted = true;

			foreach (TIssue _item in issues)
			{
				if (_item.ElementIndex == _issue.ElementIndex)
				{
					// Элемент используется другой ошибкой, его не удаляем.

					deleted = false;

					break;
				}
			}

			if (deleted)
			{
				// Получаем связанный с ней элемент.

				TElement elementItem = this[_issue.ElementIndex];

				// The this[int] indexer returns null for an index out of range, so RemoveAt is
				// only reached with a valid position.
				if (elementItem != null)
				{
					// Удаляем элемент из коллекции

					elements.RemoveAt(_issue.ElementIndex);
				}

				// This compares the working copy with the old element index before the shift loop
				// changes anything. A working copy of the removed element is turned into an
				// unsaved new element.
				if (issue.ElementIndex == _issue.ElementIndex)
				{
					// Текущий элемент больше не сохранён в коллекции.

					IsNewElement = true;
				}
			}

			// The shifts run after both RemoveAt calls. Every stored Index and ElementIndex then
			// again equals a real position in issues and elements.
			foreach (TIssue _item in issues)
			{
				// Index is kept as each issue's position. Example: removing issue 1 out of 0..3
				// renumbers 2 and 3 to 1 and 2.
				if (_item.Index > index)
				{
					// Сдвигаем вкладки.

					_item.Index--;
				}

				// When deleted is true, no remaining issue has the removed element index, so ">="
				// acts as ">". Example: removing element 2 out of 0..4 changes indices 3 and 4
				// into 2 and 3, and 0 and 1 stay put.
				if (deleted && _item.ElementIndex >= _issue.ElementIndex)
				{
					// Сдвигаем элементы.

					_item.ElementIndex--;
				}
			}

			if (deleted && issue.ElementIndex > _issue.ElementIndex)
			{
				issue.ElementIndex--;
			}

			// Удаляем блок из дерева активного проекта.

			ReportFactory.RemoveBlock(blockName);

			// Удаление завершилось успешно.

			return true;
		}
		/// <summary>
		/// Проверка если ли уже такая ошибка в коллекции.
		/// </summary>
		/// <param name="issueName">Вычисленное имя ошибки</param>
		/// <returns>Результат наличия</returns>
		public override bool IsIssueExist(string issueName)
		{
			return IsIssueExist2(issueName, false);
		}
		/// <summary>
		/// Проверка если ли уже такая ошибка в коллекции.
		/// </summary>
		/// <param name="issueName">Вычисленное имя ошибки</param>
		/// <returns>Результат наличия</returns>
		public override bool IsIssueExistExceptCurrent(string issueName)
		{
			return IsIssueExist2(issueName, true);
		}
		/// <summary>
		/// Вспомогательная ф-я проверки если ли уже такая ошибка в коллекции.
		/// </summary>
		/// <param name="issueName">Вычисленное имя ошибки</param>
		/// <param name="exceptCurrent">Признак, что нужно исключить текущую ошибку</param>
		/// <returns>Результат наличия</returns>
		bool IsIssueExist2(string issueName, bool exceptCurrent)
		{
			// Базовое имя элемента, в которое должны войти все ошибки такого элемента.

			string name = null;

			// Полное имя ошибки, которое ищем в коллекции.

			string fullName;

			if (issueName == null)
			{
				// Имени ошибки нет, искать нечего.

				return false;
			}

			// For an element already in the project, the stored name is used, not the possibly
			// edited working copy. Full names are then built from the saved element name.
			if (IsNewElement)
			{
				// Элемента ещё нет в коллекции, берём имя текущего элемента.

				name = Element.Name;
			}
			else
			{
				// Достаем имя элемента из коллекции.

				name = this[Issue.ElementIndex].Name;
			}

			// Вычисляем полное имя ошибки.

			fullName = issue.CreateFullName(name, issueName);

			// Проходим циклически, никаких других способов поиска нет.

			foreach (TIssue _issue in issues)
			{
				if (_issue.FullName == fullName)
				{
					// With exceptCurrent set, any issue whose FullName equals the current one is
					// skipped. A real duplicate of the current name is then not reported either.
					if (exceptCurrent && _issue.FullName == Issue.FullName)
					{
						// Это текущая ошибка, её не учитываем.

						continue;
					}

					// Ошибка с таким именем есть.

					return true;
				}
			}

			// Такой ошибки не найдено.

			return false;
		}
		/// <summary>
		/// Проверка если ли уже такой элемент в коллекции.
		/// </summary>
		/// <param name="elementName">Вычисленное имя элемента</param>
		/// <returns>Результат наличия</returns>
		public bool IsElementExist(string elementName)
		{
			return SearchElement(elementName, false);
		}
		/// <summary>
		/// Проверка если ли уже такой элемент в коллекции.
		/// </summary>
		/// <param name="elementName">Вычисленное имя элемента</param>
		/// <returns>Результат наличия</returns>
		public bool IsElementExistExceptCurrent(string elementName)
		{
			return SearchElement(elementName, true);
		}
		/// <summary>
		/// Проверка если ли уже такой элемент в коллекции.
		/// </summary>
		/// <param name="elementName">Вычисленное имя элемента</param>
		/// <param name="exceptCurrent">Флаг - исключить текущий элемент из проверки</param>
		/// <returns>Результат наличия</returns>
		public bool SearchElement(string elementName, bool exceptCurrent)
		{
			// Результат блуждания по коллекции.

			bool result = false;

			// Флаг, указывающий что поиск имени нужно выполнить.

			bool search = (elementName != null);

			if (search)
			{
				// Поиск дубликата нового элемента по имени.

				foreach (TElement _element in elements)
				{
					if (elementName != _element.Name)
					{
						// Имена не совпадают.

						continue;
					}
					else
					{
						// Имена совпали.

						if (exceptCurrent && !IsNewElement && elementName == this[Issue.ElementIndex].Name)
						{
							// Это имя текущего элемента из проекта.

							continue;
						}
						else
						{
							result = true;

							break;
						}
					}
				}
			}
			else
			{
				result = false;
			}

			return result;
		}
		/// <summary>
		/// Признак того, что текущая ошибка вычислена
		/// </summary>
		[XmlIgnore]
		public override bool IsCalculated
		{
			get
			{
				return Issue.IsCalculated;
			}
			set
			{
				Issue.IsCalculated = value;
			}
		}

		#region Static functions.
		/// <summary>
		/// Статическая инициализация.
		/// </summary>
		static ProjectBase()
		{
			ElementIndexPropertyName = ObjectInfo<ProjectBase<TProject, TGeneral, TElement, TIssue>>.GetPropertyName(prj => prj.IssueIndex);

			IndexPropertyName = ObjectInfo<ProjectBase<TProject, TGeneral, TElement, TIssue>>.GetPropertyName(prj => prj.IssueIndex);
		}
		#endregion

		/// <summary>
		/// Обработка изменений в коллекциях
		/// </summary>
		void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// A Move keeps the same items in the collection, so their Project links stay valid.
			if (e.Action == NotifyCollectionChangedAction.Move)
			{
				// При перемещении ссылки на проект не меняются.

				return;
			}

			// Перебор удаленных объектов в коллекции.

			for (int i = e.OldItems != null ? e.OldItems.Count - 1 : -1; i >= 0; i--)
			{
				// Удаляемый объект.

				UnitBase unitBase = e.OldItems[i] as UnitBase;

				if (unitBase != null)
				{
					// Сбрасываем ссылку на проект.

					unitBase.Project = null;
				}
			}

			// Перебор добавленных объектов в коллекции.

			for (int i = (e.NewItems != null) ? (e.NewItems.Count - 1) : (-1) ; i >= 0; i--)
			{
				// Добавленный объект.

				UnitBase unitBase = e.NewItems[i] as UnitBase;

				if (unitBase != null)
				{
					// Устанавливаем ссылку на проект.

					unitBase.Project = this;
				}
			}
		}

		/// <summary>
		/// Коллекция ошибок проекта.
		/// </summary>
		public class IssueList : ObservableCollection<TIssue>
		{
		}

		/// <summary>
		/// Коллекция элементов проекта.
		/// </summary>
		public class ElementList : ObservableCollection<TElement>
		{
		}
	}
}
