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

            // Shown by hand rather than through data binding, which under Mono does not follow
            // PropertyChanged.
            enterPasswordViewModel.PropertyChanged += (sender, args) => ShowViewModel();
            passwordTextBox.TextChanged += (sender, args) => _enterPasswordViewModel.Password = passwordTextBox.Text;
            ShowViewModel();
        }

        private void ShowViewModel()
        {
            headerLabel.Text = _enterPasswordViewModel.Header;
            userNameHeaderLabel.Text = _enterPasswordViewModel.UserNameHeader;
            userNameLabel.Text = _enterPasswordViewModel.UserName;
            passwordHeaderLabel.Text = _enterPasswordViewModel.PasswordHeader;
            if (passwordTextBox.Text != (_enterPasswordViewModel.Password ?? ""))
            {
                passwordTextBox.Text = _enterPasswordViewModel.Password;
            }

            notificationLabel.Text = _enterPasswordViewModel.Notification;
            confirmPasswordButton.Enabled = _enterPasswordViewModel.ConfirmPasswordButtonEnabled;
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
