using System;
using System.Windows.Forms;
using IXVANOR.Cam.GenericCamUI.ViewModels;

namespace IXVANOR.Cam.GenericCamUI
{
    /// <summary>
    /// Asks for the GlobalLine password. Confirm saves it and closes with OK, or with Retry when
    /// saving failed; Cancel and the close box close with Cancel.
    /// </summary>
    public partial class EnterPasswordForm : Form
    {
        private readonly EnterPasswordViewModel _enterPasswordViewModel;

        public EnterPasswordForm(EnterPasswordViewModel enterPasswordViewModel)
        {
            InitializeComponent();
            _enterPasswordViewModel = enterPasswordViewModel;

            headerLabel.DataBindings.Add("Text", enterPasswordViewModel, nameof(EnterPasswordViewModel.Header));
            userNameHeaderLabel.DataBindings.Add("Text", enterPasswordViewModel, nameof(EnterPasswordViewModel.UserNameHeader));
            userNameLabel.DataBindings.Add("Text", enterPasswordViewModel, nameof(EnterPasswordViewModel.UserName));
            passwordHeaderLabel.DataBindings.Add("Text", enterPasswordViewModel, nameof(EnterPasswordViewModel.PasswordHeader));
            passwordTextBox.DataBindings.Add("Text", enterPasswordViewModel, nameof(EnterPasswordViewModel.Password), false, DataSourceUpdateMode.OnPropertyChanged);
            notificationLabel.DataBindings.Add("Text", enterPasswordViewModel, nameof(EnterPasswordViewModel.Notification));
            confirmPasswordButton.DataBindings.Add("Enabled", enterPasswordViewModel, nameof(EnterPasswordViewModel.ConfirmPasswordButtonEnabled));
        }

        private void OnConfirmPasswordButtonClick(object sender, EventArgs e)
        {
            DialogResult = _enterPasswordViewModel.SavePassword() ? DialogResult.OK : DialogResult.Retry;
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK && DialogResult != DialogResult.Retry)
            {
                _enterPasswordViewModel.IsCancelClicked = true;
                DialogResult = DialogResult.Cancel;
            }
        }
    }
}
