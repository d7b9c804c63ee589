/*
 * Holds a shared data object and a startup mode, and relays six parameterless notifications to
 * whatever handlers are subscribed to its events. Callers invoke the NotifyL methods, and each one
 * raises only its matching event. The DataObject setter sends AssemblyResolverRequest values to
 * AssemblyResolverObject instead, so the previous data object stays in place. The startup mode can
 * be read or written either as the enum or as its integer value.
 */
using System;
using System.Runtime.CompilerServices;

namespace CommonControls.Communication
{
	public partial class CommunicationObject
	{
		public event CommunicationObject.NotifyLSaveHandler NotifyLSaveEvent;

		public event CommunicationObject.NotifyLSaveHandler NotifyLAssemblyResolveSaveEvent;

		public event CommunicationObject.NotifyLLoadHandler NotifyLLoadEvent;

		public event CommunicationObject.NotifyLCloseHandler NotifyLCloseEvent;

		public event CommunicationObject.NotifyLSavedHandler NotifyLSavedEvent;

		public event CommunicationObject.NotifyLLoadedHandler NotifyLLoadedEvent;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CommunicationObject()
		{
			// Standalone is the mode until a caller sets StartupMode or StartupModeInteger.
			this.startupMode = StartupType.Standalone;
		}

		private object dataObject;

		public object DataObject
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.dataObject;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// An AssemblyResolverRequest never reaches dataObject, so the DataObject getter
				// keeps returning whatever was stored before it.
				if (value is AssemblyResolverRequest)
				{
					this.AssemblyResolverObject = value;
				}
				else
				{
					this.dataObject = value;
				}
			}
		}

		private object assemblyResolverObject;

		public object AssemblyResolverObject
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.assemblyResolverObject;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.assemblyResolverObject = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NotifyLAssemblyResolveSave()
		{
			// The null check makes the call do nothing when no handler is subscribed, instead of
			// throwing on a null delegate.
			if (this.NotifyLAssemblyResolveSaveEvent != null)
			{
				this.NotifyLAssemblyResolveSaveEvent.Invoke();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NotifyLSave()
		{
			if (this.NotifyLSaveEvent != null)
			{
				this.NotifyLSaveEvent.Invoke();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NotifyLLoad()
		{
			if (this.NotifyLLoadEvent != null)
			{
				this.NotifyLLoadEvent.Invoke();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NotifyLClose()
		{
			if (this.NotifyLCloseEvent != null)
			{
				this.NotifyLCloseEvent.Invoke();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NotifyLSaved()
		{
			if (this.NotifyLSavedEvent != null)
			{
				this.NotifyLSavedEvent.Invoke();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void NotifyLLoaded()
		{
			if (this.NotifyLLoadedEvent != null)
			{
				this.NotifyLLoadedEvent.Invoke();
			}
		}

		private StartupType startupMode;

		public StartupType StartupMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.startupMode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.startupMode = value;
			}
		}

		public int StartupModeInteger
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (int)this.startupMode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Enum.ToObject does not check the integer against the defined members, so an
				// undefined value is stored as it is and StartupModeInteger returns that same
				// number.
				this.startupMode = (StartupType)Enum.ToObject(typeof(StartupType), value);
			}
		}
	}
}
