/*
 * A WPF user control lets the user choose a license protection mode (trial, network, node-locked
 * or dongle), edit a license server address, and open server pages that register or activate trial
 * and node-locked licenses. Settings passed to the constructor are used only when they also
 * implement ICommonLicenseSettings, and every settings-dependent handler returns early or skips
 * its work when they don't. Each hyperlink handler builds a URL, wraps a ServerBrowser in a modal
 * WPFHost dialog and subscribes to its navigation error, logger and content events. Those
 * callbacks forward to this control's public events, answer order-id requests and pass license
 * strings out through TrialLicenseDelivered or NodelockedLicenseDelivered. OK and Cancel set
 * DialogResult on this control and on the hosting Windows Forms form when one is found, then close
 * the WPF window given to SetParentWindow.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Globalization;
using System.Threading;
using CommonControls;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Interop;
using WF = System.Windows.Forms;
using CommonControls.Containers;
using CommunicationComponents;
using CommunicationComponents.Library;
using System.Windows.Controls;
using CommunicationComponents.Configuration.CommonLicenseSettings;
using CommonControls.Configuration;
using CommunicationComponents.Configuration;

namespace CommunicationComponents
{
	/// <summary>
	/// Interaction logic for LicenseMode.xaml
	/// </summary>
	public partial class LicenseMode : UserControl, IDisposable
	{
		/// <summary>
		/// DefaultTrialOrderNumber is the order id given when no license settings are available.
		/// The other constants are joined, in the order address + page + culture query + separator
		/// + randomizer, into the server URLs.
		/// </summary>
		private const string DefaultTrialOrderNumber = "";
		private const string CultureQueryPrefix = "";
		private const string RegisterTrialPage = "";
		private const string ActivateTrialPage = "";
		private const string ActivateNodelockedPage = "";
		private const string RandomizerSeparator = "";

		/// <summary>
		/// Read only through GetCommonLicenseSettingsObject. Dispose sets it to null, after which
		/// every settings-dependent handler does nothing.
		/// </summary>
		private CommonControls.Configuration.ICommonAppSettings settings;
		private LicenseInfoRecord _licenseInfoRecord;
		/// <summary>
		/// Closed by OK and Cancel. It stays null unless SetParentWindow was called, and then
		/// closing does nothing.
		/// </summary>
		private Window _callingWindow;
		/// <summary>
		/// Public field mirrored onto the hosting form when SetDialogResult finds one.
		/// </summary>
		public WF.DialogResult DialogResult;
		/// <summary>
		/// Fallback icon for server browser dialogs, used only when no hosting form is found.
		/// </summary>
		private Icon _icon;

		public LicenseMode(CommonControls.Configuration.ICommonAppSettings _settings, Icon ico)
		{
			// Only btnOK_Click sets OK, so closing by any other path leaves Cancel.
			DialogResult = WF.DialogResult.Cancel;
			_icon = ico;
			settings = _settings;
			InitializeComponent();
		}

		/// <summary>
		/// Reads true only when both trial controls are enabled, so disabling either one elsewhere
		/// makes it read false. Setting it switches both together.
		/// </summary>
		public bool EnableDemoOrTrial
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.tbActivateTrial.IsEnabled && this.tbRegisterTrialLink.IsEnabled;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.tbActivateTrial.IsEnabled = value;
				this.tbRegisterTrialLink.IsEnabled = value;
			}
		}

		private CultureInfo GetCulture()
		{
			// A culture set on the resources wins over the thread UI culture. Its name, for
			// example "en-US", is what the URL query carries.
			return Properties.Resources.Culture ?? Thread.CurrentThread.CurrentUICulture;
		}

		private string GetCultureQuery()
		{
			return CultureQueryPrefix + GetCulture().ToString();
		}

		#region DEMO code
		/// <summary>
		/// Raised from both the register-trial and activate-trial dialogs, because both content
		/// callbacks route through HandleTrialContent.
		/// </summary>
		public event TrialLicenseDeliveredDelegate TrialLicenseDelivered;
        /// <summary>
        /// The browser exchanges named values with the control. For ORDER_ID the control writes the
        /// default value and then the trial order number from settings, and marks it Valid and
        /// Handled. A LICENSE_STRING value is delivered to subscribers. Any other name leaves pc
        /// untouched.
        /// </summary>
        private void HandleTrialContent(ProviderContent pc)
		{
            string text;
            if (pc.Name.Equals(Statics.ORDER_ID))
            {
                pc.Value = DefaultTrialOrderNumber;
                // The cast is repeated on each call, and both calls return the same object as long
                // as settings is not replaced.
                if (GetCommonLicenseSettingsObject() != null)
                {
                    pc.Value = GetCommonLicenseSettingsObject().TrialLicenseOrderNumber;
                }
                pc.Valid = true;
                pc.Handled = true;
            }
            else if (pc.Name.Equals(Statics.LICENSE_STRING))
            {
                // pc.Value must be a string or null here, because any other type throws
                // InvalidCastException.
                text = (string)pc.Value;
                // Text the helper reports as base64 is decoded before delivery, and anything else
                // is delivered unchanged.
                if (CommunicationComponentsHelper.IsBase64String(text))
                {
                    text = CommunicationComponentsHelper.base64Decode(text);
                }
                if (this.TrialLicenseDelivered != null)
                {
                    this.TrialLicenseDelivered(text);
                }
            }
		}
        public event NodelockedLicenseDeliveredDelegate NodelockedLicenseDelivered;
        /// <summary>
        /// Node-locked pages get no order id: ORDER_ID is marked not valid and its value is left as
        /// it was. The license string is decoded the same way as on the trial path but raised on
        /// NodelockedLicenseDelivered.
        /// </summary>
        private void HandleNodelockedContent(ProviderContent pc)
		{
            string text;
		    if (pc.Name.Equals(Statics.ORDER_ID))
            {
                pc.Valid = false;
            }
            else if (pc.Name.Equals(Statics.LICENSE_STRING))
            {
                text = (string)pc.Value;
                if (CommunicationComponentsHelper.IsBase64String(text))
                {
                    text = CommunicationComponentsHelper.base64Decode(text);
                }
                if (this.NodelockedLicenseDelivered != null)
                {
                    this.NodelockedLicenseDelivered(text);
                }
            }
		}
        public event RegisterTrialLicenseNavigateErrorDelegate RegisterTrialLicenseNavigateError;
        public event RegisterTrialLicenseLoggerEventDelegate RegisterTrialLicenseLoggerEvent;
		/// <summary>
		/// Returns silently without license settings. For culture "en-US" the URL is
		/// RegisterTrialAddress + page + prefix + "en-US" + separator + a fresh
		/// QueryStringRandomizer value. All three handlers are attached before the dialog opens so
		/// that events raised during navigation reach this control. The dialog blocks until it
		/// closes, and its result is not used.
		/// </summary>
		protected void RegisterTrialHyperlink_Click(object sender, RoutedEventArgs e)
		{
            ICommonLicenseSettings licenseSettings = GetCommonLicenseSettingsObject();
            if (licenseSettings == null)
            {
                return;
            }
            string randomizer = CommunicationComponentsHelper.QueryStringRandomizer();
            ServerBrowser dl = new ServerBrowser(licenseSettings, licenseSettings.RegisterTrialAddress + RegisterTrialPage + GetCultureQuery() + RandomizerSeparator + randomizer);
            dl.NavigateErrorEvent += registerTrialBrowser_NavigateErrorEvent;
            dl.LoggerEvent += dl_RegisterTrialLoggerEvent;
            dl.ContentProvider += dl_RegisterTrialContentProvider;
			ShowServerBrowserDialog(dl, Properties.Resources.LicenseMode_RegisterTrial);
		}

        public event ActivateTrialLicenseNavigateErrorDelegate ActivateTrialLicenseNavigateError;
        public event ActivateTrialLicenseLoggerEventDelegate ActivateTrialLicenseLoggerEvent;
		/// <summary>
		/// Same sequence as the register-trial link, but with the activate-trial address, title and
		/// callbacks. License text arrives through HandleTrialContent.
		/// </summary>
		protected void ActivateTrialHyperlink_Click(object sender, RoutedEventArgs e)
		{
            ICommonLicenseSettings licenseSettings = GetCommonLicenseSettingsObject();
            if (licenseSettings == null)
            {
                return;
            }
            string randomizer = CommunicationComponentsHelper.QueryStringRandomizer();
            ServerBrowser dl = new ServerBrowser(licenseSettings, licenseSettings.ActivateTrialAddress + ActivateTrialPage + GetCultureQuery() + RandomizerSeparator + randomizer);
            dl.NavigateErrorEvent += activateTrialBrowser_NavigateErrorEvent;
            dl.LoggerEvent += dl_ActivateTrialLoggerEvent;
            dl.ContentProvider += dl_ActivateTrialContentProvider;
			ShowServerBrowserDialog(dl, Properties.Resources.LicenseMode_ActivateTrialTitle);
		}

        public event ActivateNodelockedLicenseNavigateErrorDelegate ActivateNodelockedLicenseNavigateError;
        public event ActivateNodelockedLicenseLoggerEventDelegate ActivateNodelockedLicenseLoggerEvent;
		/// <summary>
		/// Same sequence again, with the node-locked address and callbacks. Content goes to
		/// HandleNodelockedContent, so order ids are refused here.
		/// </summary>
		protected void ActivateNodelockedHyperlink_Click(object sender, RoutedEventArgs e)
		{
            ICommonLicenseSettings licenseSettings = GetCommonLicenseSettingsObject();
            if (licenseSettings == null)
            {
                return;
            }
            string randomizer = CommunicationComponentsHelper.QueryStringRandomizer();
            ServerBrowser dl = new ServerBrowser(licenseSettings, licenseSettings.ActivateNodelockedAddress + ActivateNodelockedPage + GetCultureQuery() + RandomizerSeparator + randomizer);
            dl.NavigateErrorEvent += activateNodelockedBrowser_NavigateErrorEvent;
            dl.LoggerEvent += dl_ActivateNodelockedLoggerEvent;
            dl.ContentProvider += dl_ActivateNodelockedContentProvider;
			ShowServerBrowserDialog(dl, Properties.Resources.LicenseMode_ActivateNodelockedTitle);
		}
        #endregion

		#region CALLBACKS
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dl_RegisterTrialContentProvider(ProviderContent pc)
        {
            HandleTrialContent(pc);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dl_RegisterTrialLoggerEvent(string str)
        {
            // Each of the three logger callbacks prefixes a different resource label, which lets
            // one subscriber tell the dialogs apart. With no subscriber the message is dropped.
            if (this.RegisterTrialLicenseLoggerEvent != null)
            {
                this.RegisterTrialLicenseLoggerEvent(Properties.Resources.LicenseMode_RegisterTrialLogger + str);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void registerTrialBrowser_NavigateErrorEvent(object sender, WebBrowserNavigateErrorEventArgs e)
        {
            // The browser's sender and event args are passed on unchanged. With no subscriber the
            // error is dropped.
            if (this.RegisterTrialLicenseNavigateError != null)
            {
                this.RegisterTrialLicenseNavigateError(sender, e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dl_ActivateTrialContentProvider(ProviderContent pc)
        {
            HandleTrialContent(pc);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dl_ActivateTrialLoggerEvent(string str)
        {
            if (this.ActivateTrialLicenseLoggerEvent != null)
            {
                this.ActivateTrialLicenseLoggerEvent(Properties.Resources.LicenseMode_ActivateTrialLogger + str);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void activateTrialBrowser_NavigateErrorEvent(object sender, WebBrowserNavigateErrorEventArgs e)
        {
            if (this.ActivateTrialLicenseNavigateError != null)
            {
                this.ActivateTrialLicenseNavigateError(sender, e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dl_ActivateNodelockedContentProvider(ProviderContent pc)
        {
            HandleNodelockedContent(pc);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dl_ActivateNodelockedLoggerEvent(string str)
        {
            if (this.ActivateNodelockedLicenseLoggerEvent != null)
            {
                this.ActivateNodelockedLicenseLoggerEvent(Properties.Resources.LicenseMode_ActivateNodelockedLogger + str);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void activateNodelockedBrowser_NavigateErrorEvent(object sender, WebBrowserNavigateErrorEventArgs e)
        {
            if (this.ActivateNodelockedLicenseNavigateError != null)
            {
                this.ActivateNodelockedLicenseNavigateError(sender, e);
            }
        }
        #endregion

		#region BUTTON EVENTS 
		/// <summary>
		/// The address is trimmed before storing, and the lambda selects ServerAddress as the only
		/// member SaveMemberOnly writes. The null check covers calls made before
		/// InitializeComponent has assigned the text box.
		/// </summary>
		protected void btnApply_Click(object sender, RoutedEventArgs e)
		{
			if (GetCommonLicenseSettingsObject() != null && this.txtServerAddress != null)
			{
				GetCommonLicenseSettingsObject().ServerAddress = this.txtServerAddress.Text.Trim();
				GetCommonLicenseSettingsObject().SaveMemberOnly(() => GetCommonLicenseSettingsObject().ServerAddress);
			}
		}

		protected void btnBorrow_Click(object sender, RoutedEventArgs e)
		{
			MessageBox.Show("TODO: If the client license is a named user licence then allow the client to check out a limited number of days. In this period the license can also be used without internet connection. Open an url: http://<server>/userbind.aspx?qs=?");
		}
		/// <summary>
		/// The first checked radio button in the order trial, network, node-locked, dongle decides
		/// ProtMode, and GetValueOrDefault treats an indeterminate (null) IsChecked as unchecked.
		/// With none checked, ProtMode keeps its old value. Only ProtMode is named to
		/// SaveMemberOnly.
		/// </summary>
		protected void btnApply2_Click(object sender, RoutedEventArgs e)
		{
            ICommonLicenseSettings licenseSettings = GetCommonLicenseSettingsObject();
            if (licenseSettings == null)
            {
                return;
            }

            licenseSettings.ServerAddress = this.txtServerAddress.Text;

             if (this.rbTrial.IsChecked.GetValueOrDefault())
            {
                licenseSettings.ProtMode = ProtectionMode.TrialMode;
            }
            else if (this.rbNetwork.IsChecked.GetValueOrDefault())
            {
                licenseSettings.ProtMode = ProtectionMode.NetworkMode;
            }
            else if (this.rbNodelocked.IsChecked.GetValueOrDefault())
            {
                licenseSettings.ProtMode = ProtectionMode.StandAloneMode;
            }
            else if (this.rbDongle.IsChecked.GetValueOrDefault())
            {
                licenseSettings.ProtMode = ProtectionMode.DongleMode;
            }

            licenseSettings.SaveMemberOnly(() => GetCommonLicenseSettingsObject().ProtMode);
		}

		/// <summary>
		/// Stores mode and address the same way as btnApply2_Click when settings exist. The restart
		/// message, the OK result and the close happen even without settings.
		/// </summary>
		protected void btnOK_Click(object sender, RoutedEventArgs e)
		{
            ICommonLicenseSettings licenseSettings = GetCommonLicenseSettingsObject();
            if (licenseSettings != null)
            {
                licenseSettings.ServerAddress = this.txtServerAddress.Text;

                if (this.rbTrial.IsChecked.GetValueOrDefault())
                {
                    licenseSettings.ProtMode = ProtectionMode.TrialMode;
                }
                else if (this.rbNetwork.IsChecked.GetValueOrDefault())
                {
                    licenseSettings.ProtMode = ProtectionMode.NetworkMode;
                }
                else if (this.rbNodelocked.IsChecked.GetValueOrDefault())
                {
                    licenseSettings.ProtMode = ProtectionMode.StandAloneMode;
                }
                else if (this.rbDongle.IsChecked.GetValueOrDefault())
                {
                    licenseSettings.ProtMode = ProtectionMode.DongleMode;
                }

                licenseSettings.SaveMemberOnly(() => GetCommonLicenseSettingsObject().ProtMode);
            }

			// The message box is modal, so the result is set and the window closes only after the
			// user dismisses it.
			MessageBox.Show(Properties.Resources.LicenseMode_RestartMessage, Properties.Resources.LicenseMode_Title, MessageBoxButton.OK, MessageBoxImage.Asterisk);
			SetDialogResult(WF.DialogResult.OK);

			// Close parent window
			CloseParentWindow();
		}

		protected void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			SetDialogResult(WF.DialogResult.Cancel);

			// Close parent window
			CloseParentWindow();
		}


		/// <summary>
		/// Uses the hosting form's icon when one is found, otherwise the icon given to the
		/// constructor. The dialog is centred on its parent, and the ShowDialog result is returned.
		/// </summary>
		private WF.DialogResult ShowServerBrowserDialog(ServerBrowser sdl, string title)
		{
			Icon ico = null;
			WF.Form parentWin = GetParent();
			if (parentWin == null)
			{
				ico = _icon;
			}
			else
			{
				ico = parentWin.Icon;
			}
			WPFHost<ServerBrowser> host = new WPFHost<ServerBrowser>(sdl, title, ico);
			host.StartPosition = WF.FormStartPosition.CenterParent;
			return host.ShowDialog();
		}
		#endregion

        public void SetParentWindow(Window window)
        {
            _callingWindow = window;
        }

        /// <summary>
        /// Does nothing when SetParentWindow was never called or Dispose has cleared the window.
        /// </summary>
        private void CloseParentWindow()
        {

            if (_callingWindow != null) _callingWindow.Close();

        }

		/// <summary>
		/// The field is set before the form lookup, so it keeps the value even if the lookup fails.
		/// Setting DialogResult on a form shown with ShowDialog also ends its modal loop. Returns
		/// true only when a hosting form received the value. An exception is shown in a warning box
		/// and gives false.
		/// </summary>
		private bool SetDialogResult(WF.DialogResult result)
		{
			try
			{
				DialogResult = result;
				WF.Form parentWin = GetParent();
				if (parentWin != null)
				{
					parentWin.DialogResult = result;
					return true;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, CommBusinessRules.BusinessRuleResources.Warning, MessageBoxButton.OK, MessageBoxImage.Asterisk);
			}
			return false;
		}

		/// <summary>
		/// Walks from this control's HwndSource handle to its ElementHost, then up the Parent chain
		/// to the first Form. Returns null when the control has no presentation source yet, is not
		/// inside an ElementHost, or has no Form ancestor.
		/// </summary>
		private WF.Form GetParent()
		{
			HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
			if (source == null)
			{
				return null;
			}
			WF.Integration.ElementHost elementHost = WF.Control.FromChildHandle(source.Handle) as WF.Integration.ElementHost;
			if (elementHost == null)
			{
				return null;
			}
			WF.Control control = elementHost.Parent;
			while (control != null)
			{
				if (control is WF.Form)
				{
					return (WF.Form)control;
				}
				control = control.Parent;
			}
			return null;
		}

		private LicenseInfoRecord LicenseInfoRecord
		{
			get
			{
				if (_licenseInfoRecord == null)
				{
					_licenseInfoRecord = LicenseInfo.GetLicenseInfo();
				}
				return _licenseInfoRecord;
			}
		}
       
		#region OVERRIDABLE
		protected void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			// WPF can raise Loaded more than once, for example when the control is re-added to the
			// tree, and each time the radio buttons are reset from the stored settings.
			SetupControl();
		}

		/// <summary>
		/// Returns the constructor settings only when they implement ICommonLicenseSettings,
		/// otherwise null. Nothing is cached, so each call checks again.
		/// </summary>
		private ICommonLicenseSettings GetCommonLicenseSettingsObject()
		{
			ICommonLicenseSettings _commonLicenseSettings = null;
			if (settings!=null)
			{
				 if(settings is CommunicationComponents.Configuration.CommonLicenseSettings.ICommonLicenseSettings)
				{
					_commonLicenseSettings = (ICommonLicenseSettings)this.settings;
				}
			}
			return _commonLicenseSettings;
		}
        private void AddLicenseStatus()
        {
            // License info is read fresh, and a null result leaves the status text as it was.
            LicenseInfoRecord ni = LicenseInfo.GetLicenseInfo();
            if (ni != null)
            {
                this.licenseStatus.Text = ni.TextInfo;
            }
        }
		/// <summary>
		/// The license status is shown before the settings check, so it appears even without
		/// license settings. An unlisted mode leaves the radio buttons as the XAML set them.
		/// </summary>
		private void SetupControl()
		{
            AddLicenseStatus();
			ICommonLicenseSettings _commonLicenseSettings = GetCommonLicenseSettingsObject();
			if (_commonLicenseSettings == null)
			{
				return;
			}
			ProtectionMode mode = _commonLicenseSettings.ProtMode;
			switch (mode)
			{
				case ProtectionMode.TrialMode:
                    // Checking a radio button raises its Checked handler, which already runs
                    // SetSections once.
                    rbTrial.IsChecked = true;
					break;
				case ProtectionMode.StandAloneMode:
                    rbNodelocked.IsChecked = true;
					break;
				case ProtectionMode.NetworkMode:
                    rbNetwork.IsChecked = true;
					break;
				case ProtectionMode.DongleMode:
                    rbDongle.IsChecked = true;
					break;
			}
			// These are disabled first, and the SetSections call below re-enables the address box
			// and Apply in network mode. Example: stored NetworkMode checks rbNetwork, and this
			// call leaves the address box and Apply enabled with Borrow disabled.
			this.txtServerAddress.IsEnabled = false;
			this.btnApply.IsEnabled = false;
			this.btnBorrow.IsEnabled = false;
			SetSections();
		}
		/// <summary>
		/// Only Checked is handled. Selecting another radio button raises that button's Checked,
		/// which is enough to recompute the sections.
		/// </summary>
		protected void rbNetwork_Checked(object sender, RoutedEventArgs e)
		{
            SetSections();
		}

		protected void rbTrial_Checked(object sender, RoutedEventArgs e)
		{
            SetSections();
		}

		protected void rbNodelocked_Checked(object sender, RoutedEventArgs e)
		{
            SetSections();
		}

		protected void rbDongle_Checked(object sender, RoutedEventArgs e)
		{
            SetSections();
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void SetDongleSection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void SetNodelockedSection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void SetNetworkSection()
        {
            // Skipped while IsInitialized is false, for example for Checked events raised while
            // the XAML is still loading, and when no license settings exist.
            if ((this.IsInitialized) && (GetCommonLicenseSettingsObject() != null))
            {
				// Reloaded from settings on every mode change, so an address typed but not yet
				// applied is replaced.
				this.txtServerAddress.Text = this.GetCommonLicenseSettingsObject().ServerAddress;
                if (this.rbNetwork.IsChecked.GetValueOrDefault())
                {
					this.txtServerAddress.IsEnabled = true;
					this.btnApply.IsEnabled = true;
					this.btnBorrow.IsEnabled = false;
                }
                else
                {
					this.txtServerAddress.IsEnabled = false;
					this.btnApply.IsEnabled = false;
					this.btnBorrow.IsEnabled = false;
                }
            }
            
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void SetSections()
        {
            // All three sections are refreshed on every change, whichever radio button caused it.
            SetNodelockedSection();


            SetNetworkSection();


            SetDongleSection();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
		protected void btnHostid_Click(object sender, RoutedEventArgs e)
		{
			// Host id is read fresh from LicenseInfo. When no license info exists, a notice is
			// shown in its place.
			LicenseInfoRecord licenseInfo = LicenseInfo.GetLicenseInfo();
			MessageBox.Show(Properties.Resources.LicenseMode_HostidButton + " " + ((licenseInfo == null) ? "License file is not installed yet!" : licenseInfo.HostId), Properties.Resources.LicenseMode_HostidButton);
		}

		protected void btnDeactivate_Click(object sender, RoutedEventArgs e)
		{
		}
		#endregion

        #region IDisposable Members
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            
            // Clearing every public event releases subscribers held by this control, and nulling
            // settings makes later handler calls no-ops.
            TrialLicenseDelivered = null;
            NodelockedLicenseDelivered = null;
            RegisterTrialLicenseNavigateError = null;
            RegisterTrialLicenseLoggerEvent = null;
            ActivateTrialLicenseNavigateError = null;
            ActivateTrialLicenseLoggerEvent = null;
            ActivateNodelockedLicenseNavigateError = null;
            ActivateNodelockedLicenseLoggerEvent = null;
            _callingWindow = null;
            _licenseInfoRecord = null;


            settings = null;
        }
        #endregion
    }
}
