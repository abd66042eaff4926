/*
 * Builds the CAM data repository chosen by the ToolsRepositoryServiceMode setting: the two local
 * modes construct a CamDataRepositoryV4 directly, while the two GlobalLine modes go through
 * GetConnectedCamDataRepository, which keeps retrying Connect. When connecting still fails,
 * CheckPassword shows a modal password dialog and the whole attempt repeats with the password read
 * again, until a connection succeeds or the user cancels. The dialog and its view model are
 * created on the first failure, kept in fields and reused for later prompts, and the form is
 * disposed once the loop ends.
 */
using System;
using System.Threading;
using IXVANOR.Cam.GenericCamUI.Constants;
using IXVANOR.Cam.GenericCamUI.Enums;
using IXVANOR.Cam.GenericCamUI.Helpers;
using IXVANOR.Cam.GenericCamUI.ViewModels;
using IXVANOR.CamData.Repository;
using IXVANOR.CamData.Repository.Contracts;
using IXVANOR.GenericCam.TranslationResources;
using System.Windows.Forms;



namespace IXVANOR.Cam.GenericCamUI
{
    public class CamRepositoryFactory
    {
        private readonly AppSettingsHelper _appSettingsHelper;
        private readonly PasswordEncryptionHelper _passwordEncryptionHelper;
        /// <summary>
        /// Both stay null until the first failed connection attempt, so the retry loops can use
        /// them to tell whether a prompt has been shown.
        /// </summary>
        private Form _enterPasswordForm = null;
        private EnterPasswordViewModel _enterPasswordViewModel = null;

        public CamRepositoryFactory(AppSettingsHelper appSettingsHelper,
                                    PasswordEncryptionHelper passwordEncryptionHelper)
        {
            _appSettingsHelper = appSettingsHelper;
            _passwordEncryptionHelper = passwordEncryptionHelper;
        }

        public ICamDataRepository Create()
        {
            var toolsRepositoryServiceMode = _appSettingsHelper.GetEnumValue<ToolsRepositoryServiceMode>(StringConstants.ToolsRepositoryServiceModeSettingsKey);
            var debugMode = false;
            string debugModeStringValueFromConfig = _appSettingsHelper.GetValueOrDefault(StringConstants.IsDebugModeActive);
            // A missing or empty setting leaves debug mode off; any other text must parse as true
            // or false, otherwise Boolean.Parse throws.
            if (!string.IsNullOrEmpty(debugModeStringValueFromConfig))
            {
                debugMode = Boolean.Parse(debugModeStringValueFromConfig);
            }

            if (toolsRepositoryServiceMode == ToolsRepositoryServiceMode.LocalMode)
            {
                string iniFilePath = _appSettingsHelper.GetValue("IniFilePathName");
                string masterExtSysId = _appSettingsHelper.GetValue("MasterExtSysId");
                string destExtSysId = _appSettingsHelper.GetValue("DestExtSysId");
                // Unlike the three values above, this one is read with a default, so it may be
                // absent from the settings.
                string solidConverterExtSysId = _appSettingsHelper.GetValueOrDefault("SolidConverterExtSysId");
                return new CamDataRepositoryV4(iniFilePath, masterExtSysId, destExtSysId, solidConverterExtSysId, debugMode);
            }
            else if (toolsRepositoryServiceMode == ToolsRepositoryServiceMode.LocalNetwork)
            {
                string filePath = _appSettingsHelper.GetFilePath();
                return new CamDataRepositoryV4(filePath, debugMode);
            }
            else if (toolsRepositoryServiceMode == ToolsRepositoryServiceMode.GlobalLineWithLogin)
            {
                var loginServiceAddress = _appSettingsHelper.GetValue("LoginServiceAddress");
                var interfaceModule = _appSettingsHelper.GetValue("InterfaceModule");
                var username = _appSettingsHelper.GetValue("Username");
                var proxyMode = _appSettingsHelper.GetValue("ProxyMode");
                var proxyAddress = _appSettingsHelper.GetValue("ProxyAddress");
                var proxyUsername = _appSettingsHelper.GetValue("ProxyUsername");
                var proxyPassword = _appSettingsHelper.GetValue("ProxyPassword");
                var proxyDomain = _appSettingsHelper.GetValue("ProxyDomain");
                return GetConnectedCamDataRepository(toolsRepositoryServiceMode, username, debugMode, loginServiceAddress, interfaceModule, proxyMode, proxyAddress, proxyUsername, proxyPassword, proxyDomain);
            }
            else if (toolsRepositoryServiceMode == ToolsRepositoryServiceMode.GlobalLineEncrypted)
            {
                var username = _appSettingsHelper.GetValue("Username");
                return GetConnectedCamDataRepository(toolsRepositoryServiceMode, username, debugMode);
            }

            // A mode other than the four handled above yields no repository.
            return null;
        }

        /// <summary>
        /// Returns a connected GlobalLine repository, or null if the user cancels the password
        /// prompt. The "default" parameter values only apply to the encrypted mode, which does not
        /// use them.
        /// </summary>
        private ICamDataRepository GetConnectedCamDataRepository(ToolsRepositoryServiceMode serviceMode, string username, bool debugMode,
                                                   string loginServiceAddress = "default", string interfaceModule = "default", string proxyModeValue = "default", string proxyAddress = "default",
                                                   string proxyUsername = "default", string proxyPassword = "default", string proxyDomain = "default")
        {
            do
            {
                try
                {
                    // Read anew on each outer pass, so every attempt uses whatever password is
                    // currently stored rather than the one from the previous pass.
                    var password = _passwordEncryptionHelper.ReadGlobalLineUserPasswordFromImage();
                    CamDataRepositoryGlobalLine globalLineRepository = null;

                    if (serviceMode == ToolsRepositoryServiceMode.GlobalLineEncrypted)
                    {
                        var filePath = _appSettingsHelper.GetFilePath();
                        globalLineRepository = new CamDataRepositoryGlobalLine(filePath, username, password, debugMode);
                    }
                    else if (serviceMode == ToolsRepositoryServiceMode.GlobalLineWithLogin)
                    {
                        globalLineRepository = new CamDataRepositoryGlobalLine(loginServiceAddress, interfaceModule,
                            username, password, debugMode,
                            proxyModeValue, proxyAddress, proxyUsername, proxyPassword, proxyDomain);
                    }

                    // The counter is checked after incrementing, so up to six Connect calls fail
                    // silently here, plus one more below that lets its exception escape. Before the
                    // first prompt there is no view model, so nothing has been cancelled yet.
                    const int maxConnectionTries = 5;
                    var connectionTries = 0;
                    do
                    {
                        try
                        {
                            globalLineRepository.Connect();
                            // ShowDialog does not dispose a form when it closes, and this form is
                            // kept for reuse, so it is disposed here once connected.
                            if (_enterPasswordForm != null)
                                _enterPasswordForm.Dispose();
                            return globalLineRepository;
                        }
                        catch (Exception)
                        {
                            connectionTries++;
                        }
                    } while (connectionTries <= maxConnectionTries && _enterPasswordViewModel?.IsCancelClicked != true);
                    // If exception, it will be thrown to outer caller. => Try again or throw Error!
                    globalLineRepository.Connect();

                    if (_enterPasswordForm != null)
                        _enterPasswordForm.Dispose();
                    return globalLineRepository;
                }
                catch (Exception)
                {
                    // Any failure in the try block, including the final Connect or reading the
                    // password, lands here and prompts the user before the next pass.
                    CheckPassword();
                }  
            } while (!_enterPasswordViewModel.IsCancelClicked);

            // Only reached after the catch branch has run CheckPassword and the prompt was
            // cancelled, so the form exists at this point.
            _enterPasswordForm.Dispose();
            return null;
        }

        private void CheckPassword()
        {
            if (_enterPasswordForm == null)
            {
                // The synchronization context is installed on the calling thread only once, just
                // before the form is first created.
                var context = new MySynchronizationContext();
                SynchronizationContext.SetSynchronizationContext(context);

                _enterPasswordViewModel = new EnterPasswordViewModel(_passwordEncryptionHelper, _appSettingsHelper);
                // The Load handler sets TopMost every time the dialog is shown, keeping it above
                // other windows.
                _enterPasswordForm = new EnterPasswordForm(_enterPasswordViewModel);
                // ReSharper disable once AssignNullToNotNullAttribute
                _enterPasswordForm.Load += (sender, args) => _enterPasswordForm.TopMost = true;
            }
            else
            {
                // On later prompts the same view model is reused, so the previous entry is cleared
                // and a notification message is set before showing it again.
                _enterPasswordViewModel.Password = "";
                _enterPasswordViewModel.Notification = GenericCamMessageResources.TDMGC0016;
            }

            var dialogResult = _enterPasswordForm.ShowDialog();
            // A Retry result shows the dialog again recursively before control returns to the
            // connection loop; any other result returns straight away.
            if (dialogResult == DialogResult.Retry)
            {
                CheckPassword();
            }
        }
    }
}
