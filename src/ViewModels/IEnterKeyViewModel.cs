/*
 * The key entry contract a service works with: five click methods, each with its own event, and
 * five settable properties a view binds to through PropertyChanged.
 */
using System;
using System.ComponentModel;
using Common.Tools;

namespace Monetization.ViewModels
{
    public interface IEnterKeyViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Only accept carries the key; the other events use the standard sender and args
        /// signature.
        /// </summary>
        event Action<string> OnAcceptButtonClicked;
        event EventHandler OnEnterKeyButtonClicked;
        event EventHandler OnGetKeyLinkClicked;
        event EventHandler OnReactivateKeyClicked;
        event EventHandler OnGetFreeKeyClicked;

        string Key { get; set; }
        KeyValidationResult KeyValidationResult { get; set; }
        bool AllowPressKey { get; set; }
        bool IsVisible { get; set; }
        bool IsEnterKeyFieldDisabled { get; set; }

        void ClickAcceptButton();
        void ClickEnterKeyButton();
        void ClickGetKeyLink();
        void ClickReactivateKey();
        void ClickGetFreeKey();
    }
}
