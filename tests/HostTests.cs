/*
 * Exercises a started Bootstrapper as a host sees it. Each test builds its own plug-in folder with
 * PluginFolder, runs the bootstrapper in a HostForm, and then resolves services, events and the
 * GenericCamContext from its Unity container. The tests cover four things: the import service
 * handing calls to the bootstrapper's handlers, tool class selection being stored and published,
 * the system information form being closed, and the plug-in version being set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using IXVANOR.Cam.GenericCamUI.Context;
using IXVANOR.Cam.GenericCamUI.Contracts;
using IXVANOR.Cam.GenericCamUI.EventManager;
using IXVANOR.Mapping.Tool.DataContracts.Models;
using Prism.Events;
using Unity;
using Xunit;

namespace IXVANOR.Cam.GenericCamUI.Tests
{
    public class HostTests
    {
        [Fact]
        public void AModulesImportReturnsTheAnswerOfTheHandlerSetWhenItImports()
        {
            var bootstrapper = new PluginFolder(false).Start(new HostForm());
            var importToolService = bootstrapper.Container.Resolve<IImportToolService>();
            var tool = new Tool();
            var tools = new List<Tool> { new Tool(), new Tool() };

            // With no handler set, both import calls answer false.
            Assert.False(importToolService.ImportTool(tool));
            Assert.False(importToolService.ImportSelectedToolsAtOnce(tools));

            // The handlers compare by reference, so a true answer shows that the very instance
            // passed to the service reached the handler.
            bootstrapper.ImportHandler = received => received == tool;
            bootstrapper.ImportSelectedToolsAtOnceHandler = received => received == tools;
            Assert.True(importToolService.ImportTool(tool));
            Assert.True(importToolService.ImportSelectedToolsAtOnce(tools));
        }

        [Fact]
        public void SelectingAToolClassStoresAndAnnouncesItAndClearsTheRegionsOnlyOnAHiddenChange()
        {
            var hostForm = new HostForm();
            var bootstrapper = new Bootstrapper(hostForm, new PluginFolder(false).AssemblyPath, CultureInfo.CurrentUICulture);
            // The bootstrapper has not been run yet, so the selection is refused with false.
            Assert.False(bootstrapper.SetSelectedToolClass("Drills"));

            bootstrapper.Run();
            var published = new List<string>();
            var eventAggregator = bootstrapper.Container.Resolve<IEventAggregator>();
            // Both subscriptions write to one list, so the final assertion checks how clear and
            // selection events interleave, not just how many there are.
            eventAggregator.GetEvent<ClearRegionsEvent>().Subscribe(() => published.Add("clear"));
            eventAggregator.GetEvent<ToolClassSelectedEvent>().Subscribe(() =>
                published.Add(bootstrapper.Container.Resolve<GenericCamContext>().SelectedToolClass));

            Assert.True(bootstrapper.SetSelectedToolClass("Drills"));
            Assert.True(bootstrapper.SetSelectedToolClass("Drills"));
            Assert.True(bootstrapper.SetSelectedToolClass("Mills"));
            hostForm.Show();
            Assert.True(bootstrapper.SetSelectedToolClass("Taps"));
            hostForm.Close();
            // Trace: Drills is announced even when it is repeated. The change to Mills while the
            // form is hidden publishes clear before the announcement. The change to Taps after
            // Show publishes no clear.
            Assert.Equal(new[] { "Drills", "Drills", "clear", "Mills", "Taps" }, published);

            // With the other setting a hidden change does not clear the regions either.
            bootstrapper = new PluginFolder(false, "ToolClassSetWithinBootstrapperResetUiMode", "ToolClassSetWithinBootstrapperResetUiNever").Start(new HostForm());
            published.Clear();
            bootstrapper.Container.Resolve<IEventAggregator>().GetEvent<ClearRegionsEvent>().Subscribe(() => published.Add("clear"));
            // Drills to Mills is a change while hidden, which cleared the regions above but does
            // not with this setting.
            bootstrapper.SetSelectedToolClass("Drills");
            bootstrapper.SetSelectedToolClass("Mills");
            Assert.Empty(published);
        }

        [Fact]
        public void EscapeAndAChangeOfVisibilityCloseTheSystemInformationForm()
        {
            var hostForm = new HostForm();
            var bootstrapper = new PluginFolder(false).Start(hostForm);
            var closeRequests = 0;
            bootstrapper.Container.Resolve<IEventAggregator>().GetEvent<CloseSystemInformationFormEvent>().Subscribe(() => closeRequests++);

            // Escape raises one close request and Enter raises none, so the count is 1.
            hostForm.PressKey(Keys.Escape);
            hostForm.PressKey(Keys.Enter);
            Assert.Equal(1, closeRequests);

            // Showing the form changes its visibility, which raises the second request.
            hostForm.Show();
            Assert.Equal(2, closeRequests);
            hostForm.Close();
        }

        [Fact]
        public void SetExecutingPluginVersionReplacesTheVersionInTheContext()
        {
            var bootstrapper = new PluginFolder(false).Start(new HostForm());

            bootstrapper.SetExecutingPluginVersion(new Version(4, 2, 1));

            // The context now holds a Version equal to the one passed in.
            Assert.Equal(new Version(4, 2, 1), bootstrapper.Container.Resolve<GenericCamContext>().ExecutingPluginVersion);
        }
    }
}
