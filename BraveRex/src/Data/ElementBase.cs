using System;
using System.Collections.Generic;

namespace BraveRex.Data
{
	/// <summary>
	/// Base of any element that has been inserted in any project (can work with a project)
	/// 
	/// Every class must have unique element type to work properly. Otherwise, it's impossible
	/// to know what default name to generate.
	/// </summary>
	public abstract class ElementBase<TProject, TGeneral, TElement, TIssue>: UnitData<TProject, TGeneral, TElement, TIssue>
		where TProject: ProjectBase<TProject, TGeneral, TElement, TIssue>, new()
		where TGeneral: GeneralBase<TProject, TGeneral, TElement, TIssue>, new()
		where TElement: ElementBase<TProject, TGeneral, TElement, TIssue>, new()
		where TIssue: IssueBase<TProject, TGeneral, TElement, TIssue>, new()
	{
		private readonly SortedList<Enum, string> mUserNames;
		private static readonly string mNameFormat;
		private string mName;

		protected ElementBase()
		{
			mUserNames = new SortedList<Enum, string>();
		}

		/// <summary>
		/// Style for presentation in popups in graph form
		/// If you don't have such, then it can be null.
		/// </summary>
		public abstract System.Windows.Style IconSmall { get; }

		/// <summary>
		/// Style for presentation in popups in brief form
		/// If you don't have such, then it can be null.
		/// </summary>
		public abstract System.Windows.Style IconBig { get; }

		/// <summary>
		/// Default name for the type of element
		/// </summary>
		public abstract string DefaultName { get; }

		/// <summary>
		/// Type of element
		/// </summary>
		public abstract Enum ElementType { get; }

		/// <summary>
		/// Name that user wants to give to the element
		/// </summary>
		[System.Xml.Serialization.XmlElement(Namespace = "IgnoreElementOnHashCalculation")]
		public string Name
		{
			get => mName;
			set
			{
				// Empty names and unchanged names are ignored, but the property-changed event is
				// still raised below.
				bool b0 = string.IsNullOrEmpty(value) || value == mName;
				if(!b0)
				{
					bool b1 = true;
					var temp = MainProject;
					// The duplicate check runs only when this element is the project's current
					// Element; otherwise the name is accepted without checking.
					b0 = temp == null || !ReferenceEquals(this, temp.Element);
					if(!b0)
						b1 = !temp.SearchElement(value, true);
					// A name that is already used in the project is rejected without any error, so
					// the old name stays.
					if(b1)
					{
						mName = value;
						// Storing the accepted name keeps it, so a later SetDefaultName uses it as
						// the seed instead of DefaultName.
						UserGeneratedName = value;
					}
				}

                OnPropertyChanged(AccessFiltering.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(6328));
			}
		}
		// Name

		/// <summary>
		/// Sets default name to element in project
		/// </summary>
		public void SetDefaultName()
		{
			// The name the user entered takes priority over the type's default name, and either
			// one is still made unique.
			string name = UserGeneratedName;
			bool b0 = !string.IsNullOrEmpty(name);
			if(!b0)
			{
				name = DefaultName;
				b0 = !string.IsNullOrEmpty(name);
			}
			// If both names are empty, the current name is kept and no change is raised.
			if(b0)
			{
				mName = MakeNameUnique(name);
				OnPropertyChanged(AccessFiltering.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(6340));
			}
		}
		// SetDefaultName

		/// <summary>
		/// Finds out unique name, based on seed
		/// </summary>
		/// <param name="s">Seed for unique name</param>
		/// <returns>Name that has no duplicates in main project</returns>
		private string MakeNameUnique(string s)
		{
			string myRet = s;
			string orig = s;
			if(string.IsNullOrEmpty(s))
				return myRet;
			var p = MainProject;
			if(p == null)
				return myRet;
			// The second search flag depends on whether the project is adding a new element, and
			// is reused for every candidate name.
			bool b0 = !p.IsNewElement;
			bool b1 = p.SearchElement(orig, b0);

			int i = 1;
			// The counter starts at 1 and goes up until the formatted candidate is free, so the
			// loop ends only when a free name is found.
			while(b1)
			{
				orig = string.Format(mNameFormat, s, i);
				b1 = p.SearchElement(orig, b0);
				++i;
			}
			// while

			myRet = orig;
			return myRet;
		}
		// MakeNameUnique

		/// <summary>
		/// Clear user generated names (if element is disposed and new element is created after that too early)
		/// and stores the given name as user generated one
		/// </summary>
		public void ClearUserNames(string defaultName)
		{
			mUserNames.Clear();
			bool def_empty = string.IsNullOrEmpty(defaultName);
			if(!def_empty)
				UserGeneratedName = defaultName;
		}

		/// <summary>
		/// Gets user generated name
		/// </summary>
		private string UserGeneratedName
		{
			get
			{
				string rv, rp;
				// The user names are keyed by element type, so every element type keeps its own
				// remembered name.
				rv = mUserNames.TryGetValue(ElementType, out rp) ? rp : string.Empty;
				return rv;
			}
			set
			{
				// Empty values are ignored, so an entered name can be removed only by
				// ClearUserNames.
				bool IsOK = !string.IsNullOrEmpty(value);
				if(IsOK)
					mUserNames[ElementType] = value;
			}
		} // UserGeneratedName

		static ElementBase()
		{
			mNameFormat = AccessFiltering.FFOHOPFCEFIGBDCBAJLKKNMGIHLKBOFMLEFI(6352);
		}
	}
	// ElementBase
}
