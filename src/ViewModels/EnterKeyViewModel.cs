/*
 * Holds the key entry form's state for a view and turns its clicks into events. Each property
 * setter stores the value and raises PropertyChanged with the property's own name, so a bound view
 * refreshes after every set. Accept passes the current Key to its subscriber; the other buttons
 * send this instance with empty event args. Nothing here validates a key: KeyValidationResult is
 * only stored for the view.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Common.Tools;
using Monetization.Services.TextProviders;

namespace Monetization.ViewModels
{
    /// <summary>
    /// Key entry. Every property set raises PropertyChanged, even when the value is the same.
    /// Accept and enter-key do nothing while AllowPressKey is false.
    /// </summary>
    public class EnterKeyViewModel : IEnterKeyViewModel
    {
        /// <summary>
        /// Starts empty rather than null, so an accept before any typing passes an empty string.
        /// </summary>
        private string _key = string.Empty;
        private KeyValidationResult _keyValidationResult;
        /// <summary>
        /// Starts true, so accept and enter-key work until a caller sets AllowPressKey to false.
        /// </summary>
        private bool _allowPressKey = true;
        private bool _isVisible;
        /// <summary>
        /// Separate from AllowPressKey: setting this does not block any click method.
        /// </summary>
        private bool _isEnterKeyFieldDisabled;

        public event PropertyChangedEventHandler PropertyChanged;
        public event Action<string> OnAcceptButtonClicked;
        public event EventHandler OnEnterKeyButtonClicked;
        public event EventHandler OnGetKeyLinkClicked;
        public event EventHandler OnReactivateKeyClicked;
        public event EventHandler OnGetFreeKeyClicked;

        /// <summary>
        /// These three are fixed at construction and never raise PropertyChanged.
        /// </summary>
        public IKeyValidationTextProvider KeyValidationTextProvider { get; }
        public bool IsReferralSystemEnabled { get; }
        public bool IsTrialKey { get; }

        public string Key
        {
            get { return _key; }
            set { _key = value; OnPropertyChanged(); }
        }

        public KeyValidationResult KeyValidationResult
        {
            get { return _keyValidationResult; }
            set { _keyValidationResult = value; OnPropertyChanged(); }
        }

        public bool AllowPressKey
        {
            get { return _allowPressKey; }
            set { _allowPressKey = value; OnPropertyChanged(); }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { _isVisible = value; OnPropertyChanged(); }
        }

        public bool IsEnterKeyFieldDisabled
        {
            get { return _isEnterKeyFieldDisabled; }
            set { _isEnterKeyFieldDisabled = value; OnPropertyChanged(); }
        }

        public EnterKeyViewModel(IKeyValidationTextProvider keyValidationTextProvider, bool isReferralSystemEnabled, bool isTrialKey)
        {
            KeyValidationTextProvider = keyValidationTextProvider;
            IsReferralSystemEnabled = isReferralSystemEnabled;
            IsTrialKey = isTrialKey;
        }

        /// <summary>
        /// With no subscriber the click does nothing. With Key "ABCD-1234" and AllowPressKey true,
        /// the subscriber receives that string.
        /// </summary>
        public void ClickAcceptButton()
        {
            if (AllowPressKey)
            {
                OnAcceptButtonClicked?.Invoke(Key);
            }
        }

        public void ClickEnterKeyButton()
        {
            if (AllowPressKey)
            {
                OnEnterKeyButtonClicked?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The link clicks ignore AllowPressKey and fire whenever a subscriber exists.
        /// </summary>
        public void ClickGetKeyLink()
        {
            OnGetKeyLinkClicked?.Invoke(this, EventArgs.Empty);
        }

        public void ClickReactivateKey()
        {
            OnReactivateKeyClicked?.Invoke(this, EventArgs.Empty);
        }

        public void ClickGetFreeKey()
        {
            OnGetFreeKeyClicked?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the Key setter reports "Key"
        /// without passing it.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
