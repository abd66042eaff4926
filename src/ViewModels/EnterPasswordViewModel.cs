/*
 * Backs a password-entry dialog. It pre-fills the user name from app settings and takes its header
 * texts from the translation resources. Each change to Password updates the notification text and
 * whether the confirm button is enabled. SavePassword passes the current password to
 * PasswordEncryptionHelper and returns that call's bool result.
 */
using IXVANOR.Cam.GenericCamUI.Helpers;
using IXVANOR.GenericCam.TranslationResources;

namespace IXVANOR.Cam.GenericCamUI.ViewModels
{
    public class EnterPasswordViewModel : NotifyPropertyChanged
    {
        private string _password;
        private string _notification;
        private string _userName;
        private bool _confirmPasswordButtonEnabled;
        private bool _isCancelClicked;
        private readonly PasswordEncryptionHelper _passwordEncryptionHelper;
        private string _header;
        private string _userNameHeader;
        private string _passwordHeader;

        public EnterPasswordViewModel(
            PasswordEncryptionHelper passwordEncryptionHelper,
            AppSettingsHelper appSettingsHelper)
        {
            _passwordEncryptionHelper = passwordEncryptionHelper;
            // The "UserName" setting is read once, at construction, so later changes to the
            // setting are not picked up.
            UserName = appSettingsHelper.GetValue("UserName");
            Header = GenericCamMessageResources.TDMGC0030;
            UserNameHeader = GenericCamScreenResources.UserName;
            PasswordHeader = GenericCamScreenResources.Password;
        }

        public string Header
        {
            get { return _header; }
            set
            {
                SetField(ref _header, value);
            }
        }

        public string PasswordHeader
        {
            get { return _passwordHeader; }
            set
            {
                SetField(ref _passwordHeader, value);
            }
        }

        /// <summary>
        /// The check runs only in this setter. Until a password is first set,
        /// ConfirmPasswordButtonEnabled stays false and Notification stays null.
        /// </summary>
        public string Password
        {
            get { return _password; }
            set
            {
                SetField(ref _password, value);
                CheckIfConfirmButtonCanBeClicked();
            }
        }

        public string UserNameHeader
        {
            get { return _userNameHeader; }
            set
            {
                SetField(ref _userNameHeader, value);
            }
        }

        public string UserName
        {
            get { return _userName; }
            set
            {
                SetField(ref _userName, value);
            }
        }

        public string Notification
        {
            get { return _notification; }
            set
            {
                SetField(ref _notification, value);
            }
        }

        public bool ConfirmPasswordButtonEnabled
        {
            get { return _confirmPasswordButtonEnabled; }
            set
            {
                SetField(ref _confirmPasswordButtonEnabled, value);
            }
        }

        /// <summary>
        /// Unlike the other properties, this one does not go through SetField, so bound views get
        /// no change notification from it.
        /// </summary>
        public bool IsCancelClicked
        {
            get { return _isCancelClicked; }
            set { _isCancelClicked = value; }
        }

        /// <summary>
        /// Sends the backing field as it is. Here the only guard against an empty password is the
        /// button gating in CheckIfConfirmButtonCanBeClicked.
        /// </summary>
        public bool SavePassword()
        {
            return _passwordEncryptionHelper.SaveGlobalLineUserPasswordToImage(_password);
        }

        /// <summary>
        /// For example, setting "" or null shows TDMGC0029 and disables the button. Setting "a"
        /// clears the notification to "" and enables the button.
        /// </summary>
        private void CheckIfConfirmButtonCanBeClicked()
        {
            if (!string.IsNullOrEmpty(_password))
            {
                Notification = "";
                ConfirmPasswordButtonEnabled = true;
            }
            else
            {
                Notification = GenericCamMessageResources.TDMGC0029;
                ConfirmPasswordButtonEnabled = false;
            }
        }
    }
}
