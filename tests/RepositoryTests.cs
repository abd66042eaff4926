/*
 * Tests the CamRepositoryFactory's choice of repository per service mode, the
 * PasswordEncryptionHelper's saved password, the EnterPasswordViewModel, and the password prompt
 * that a start may open. Tests that touch the saved password first point application data at a new
 * empty folder, so each one starts without a saved password. Prompts are answered from a forms
 * timer on the test thread while the start runs, and the tests check the texts and button states
 * the prompt shows along the way.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IXVANOR.Cam.GenericCamUI.Helpers;
using IXVANOR.Cam.GenericCamUI.ViewModels;
using IXVANOR.CamData.Repository;
using IXVANOR.CamData.Repository.Contracts;
using IXVANOR.GenericCam.TranslationResources;
using Xunit;

namespace IXVANOR.Cam.GenericCamUI.Tests
{
    public class RepositoryTests
    {
        private static CamRepositoryFactory Factory(params string[] keysAndValues)
        {
            // Each call makes a new plug-in folder, so the settings given here affect only this
            // factory.
            return new CamRepositoryFactory(new AppSettingsHelper(new PluginFolder(false, keysAndValues).AssemblyPath), new PasswordEncryptionHelper());
        }

        /// <summary>
        /// Answers each password prompt that opens on this thread while the start runs, in turn.
        /// </summary>
        private static int AnswerPrompts(Action start, params Action<EnterPasswordForm>[] answers)
        {
            // Counts the prompts answered so far and also picks the next answer. A prompt beyond
            // the given answers would index past the array and throw.
            var answered = 0;
            // A forms timer ticks on this thread only while messages are pumped, so its answers
            // arrive while the start waits inside an open prompt. The using block stops the timer
            // once the start returns.
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, args) =>
                {
                    // Only a visible prompt is answered, and at most one per tick.
                    var prompt = Application.OpenForms.OfType<EnterPasswordForm>().FirstOrDefault(form => form.Visible);
                    if (prompt != null)
                    {
                        answers[answered++](prompt);
                    }
                };
                timer.Start();
                start();
            }

            return answered;
        }

        private static void Type(EnterPasswordForm prompt, string password)
        {
            // Setting the text box's Text is how these tests type. The tests below show that it
            // updates the confirm button and the notification.
            prompt.Controls["passwordTextBox"].Text = password;
        }

        private static void Click(EnterPasswordForm prompt, string buttonName)
        {
            ((Button)prompt.Controls[buttonName]).PerformClick();
        }

        [Theory]
        [InlineData("LocalMode", typeof(CamDataRepositoryV4))]
        [InlineData("LocalNetwork", typeof(CamDataRepositoryV4))]
        [InlineData("GlobalLineWithLogin", typeof(CamDataRepositoryGlobalLine))]
        [InlineData("GlobalLineEncrypted", typeof(CamDataRepositoryGlobalLine))]
        public void EachServiceModeYieldsItsRepository(string mode, Type repositoryType)
        {
            PluginFolder.UseNewApplicationData();
            // A saved password lets the global line modes start without a prompt.
            new PasswordEncryptionHelper().SaveGlobalLineUserPasswordToImage("secret");

            Assert.IsType(repositoryType, Factory("ToolsRepositoryServiceMode", mode).Create());
        }

        [Fact]
        public void AnUnknownModeYieldsNoRepositoryAndAMalformedDebugSettingFails()
        {
            // "4" is no known mode, so Create returns null. An IsDebugModeActive value of "yes"
            // makes Create throw FormatException.
            Assert.Null(Factory("ToolsRepositoryServiceMode", "4").Create());
            Assert.Throws<FormatException>(() => Factory("IsDebugModeActive", "yes").Create());
        }

        [Fact]
        public void ARepositoryHandedInBeforeRunIsUsedAndTheFactoryIsNotAsked()
        {
            // The factory would yield none for this mode, and Run would fail.
            var repository = new CamDataRepositoryV4("config", false);
            var bootstrapper = new Bootstrapper(new HostForm(), new PluginFolder(false, "ToolsRepositoryServiceMode", "4").AssemblyPath, CultureInfo.CurrentUICulture);
            bootstrapper.SetCamDataRepository(repository);

            bootstrapper.Run();

            // Same checks reference identity: the handed-in instance is returned, not just an
            // equal one.
            Assert.Same(repository, bootstrapper.GetCamDataRepository());
        }

        [Fact]
        public void ThePasswordIsSavedEncryptedAndReadBack()
        {
            var applicationData = PluginFolder.UseNewApplicationData();
            var helper = new PasswordEncryptionHelper();
            // A new, empty application data folder has no saved password, so the read gives null.
            Assert.Null(helper.ReadGlobalLineUserPasswordFromImage());

            Assert.True(helper.SaveGlobalLineUserPasswordToImage("secret"));

            Assert.Equal("secret", helper.ReadGlobalLineUserPasswordFromImage());
            var savedFile = Directory.GetFiles(applicationData, "*", SearchOption.AllDirectories).Single();
            // Exactly one file is written below application data, and its text does not hold the
            // plain password.
            Assert.DoesNotContain("secret", File.ReadAllText(savedFile));
        }

        [Fact]
        public void ThePromptAllowsConfirmOnlyWithAPasswordAndSavesIt()
        {
            PluginFolder.UseNewApplicationData();
            var helper = new PasswordEncryptionHelper();
            // The prompt reads UserName, the factory Username: one setting serves both.
            var viewModel = new EnterPasswordViewModel(helper, new AppSettingsHelper(new PluginFolder(false, "Username", "jane").AssemblyPath));
            Assert.Equal("jane", viewModel.UserName);
            // With no password entered yet, confirm is disabled.
            Assert.False(viewModel.ConfirmPasswordButtonEnabled);

            viewModel.Password = "secret";
            Assert.True(viewModel.ConfirmPasswordButtonEnabled);
            // A non-empty password leaves the notification empty.
            Assert.Equal("", viewModel.Notification);
            Assert.True(viewModel.SavePassword());
            Assert.Equal("secret", helper.ReadGlobalLineUserPasswordFromImage());

            viewModel.Password = "";
            Assert.False(viewModel.ConfirmPasswordButtonEnabled);
            // Clearing the password disables confirm again and shows the empty-password message.
            Assert.Equal(GenericCamMessageResources.TDMGC0029, viewModel.Notification);
        }

        [Fact]
        public void WithoutASavedPasswordTheStartPromptsAndTheNextStartUsesTheSavedOne()
        {
            PluginFolder.UseNewApplicationData();
            // This is a global line mode with no saved password, so the start has to prompt.
            var plugin = new PluginFolder(false, "ToolsRepositoryServiceMode", "GlobalLineWithLogin", "Username", "jane");
            var seen = new List<string>();
            Bootstrapper bootstrapper = null;

            // The answer traces the prompt: it reads the header and user name, then types "s" and
            // clears it to "". That gives a disabled button with the empty-password message.
            // Typing "secret" then enables confirm before it is clicked.
            var prompts = AnswerPrompts(() => bootstrapper = plugin.Start(new HostForm()), prompt =>
            {
                seen.Add(prompt.Controls["headerLabel"].Text);
                seen.Add(prompt.Controls["userNameLabel"].Text);
                Type(prompt, "s");
                Type(prompt, "");
                seen.Add(prompt.Controls["confirmPasswordButton"].Enabled + " " + prompt.Controls["notificationLabel"].Text);
                Type(prompt, "secret");
                seen.Add(prompt.Controls["confirmPasswordButton"].Enabled.ToString());
                Click(prompt, "confirmPasswordButton");
            });

            Assert.Equal(1, prompts);
            Assert.Equal(new[] { GenericCamMessageResources.TDMGC0030, "jane", "False " + GenericCamMessageResources.TDMGC0029, "True" }, seen);
            Assert.IsType<CamDataRepositoryGlobalLine>(bootstrapper.GetCamDataRepository());
            // The first start saved the password, so a second start opens no prompt.
            Assert.Equal(0, AnswerPrompts(() => plugin.Start(new HostForm())));
        }

        [Fact]
        public void AFailedSaveReopensThePromptAndCancelEndsTheStart()
        {
            // A file where the password's folder belongs makes the save fail.
            File.WriteAllText(Path.Combine(PluginFolder.UseNewApplicationData(), "IXVANOR"), "");
            var plugin = new PluginFolder(false, "ToolsRepositoryServiceMode", "GlobalLineEncrypted");
            var hostForm = new HostForm();
            string notificationOnRetry = null;

            // After the cancel, the start must end with ArgumentNullException.
            var prompts = AnswerPrompts(() => Assert.Throws<ArgumentNullException>(() => plugin.Start(hostForm)),
                prompt =>
                {
                    Type(prompt, "secret");
                    Click(prompt, "confirmPasswordButton");
                },
                prompt =>
                {
                    notificationOnRetry = prompt.Controls["notificationLabel"].Text;
                    Click(prompt, "cancelButton");
                });

            // The failed save reopens the prompt with the login-failed message. The cancel then
            // ends the start and the host form is disposed.
            Assert.Equal(2, prompts);
            Assert.Equal(GenericCamMessageResources.TDMGC0016, notificationOnRetry);
            Assert.True(hostForm.IsDisposed);
        }
    }
}
