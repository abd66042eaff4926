/*
 * Keeps the host window's position and size across sessions through RegistryManager. The
 * constructor builds the designer layout, fills its parent and hooks ParentChanged. Once the
 * control sits in a Form, closing that form saves its normal-state bounds. On Load, the culture is
 * configured first, then the stored position and size are applied, or centering and a minimum size
 * are used instead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Prism.Events;
using IXVANOR.Cam.GenericCamUI.Contracts;
using IXVANOR.Cam.GenericCamUI.Helpers;

namespace IXVANOR.Cam.GenericCamUI
{
    public sealed partial class Shell : UserControl
    {
        private readonly RegistryManager _registryManager;
        private readonly CultureConfigurator _cultureConfiguration;

        public Shell(IEventAggregator eventAggregator, RegistryManager registryManager, CultureConfigurator cultureConfiguration)
        {
            InitializeComponent();
            _registryManager = registryManager;
            _cultureConfiguration = cultureConfiguration;
            Dock = DockStyle.Fill;

            SubscribeEvents(eventAggregator);
        }

        private void SubscribeEvents(IEventAggregator eventAggregator)
        {
            // The closing hook is attached only when the new parent is a Form. FormClosing runs
            // before the window is torn down, so its bounds are still readable there.
            ParentChanged += (sender, args) =>
            {
                if (Parent is Form parentForm)
                {
                    parentForm.FormClosing += (s, a) =>
                    {
                        // A minimized or maximized form keeps its normal bounds in RestoreBounds.
                        var bounds = parentForm.WindowState == FormWindowState.Normal ? parentForm.Bounds : parentForm.RestoreBounds;
                        _registryManager.SetWindowPosition(bounds.Location);
                        _registryManager.SetWindowSize(bounds.Size);
                    };
                }
            };
        }

        /// <summary>
        /// A coordinate or dimension of -1 marks a value that has not been stored.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            _cultureConfiguration.ConfigureCulture();
            // Centers when either stored coordinate is -1, or when there is a single screen and
            // the stored position lies beyond it. Otherwise the stored location is applied.
            if (_registryManager.GetWindowPosition().X == -1 ||
                _registryManager.GetWindowPosition().Y == -1 ||
                (Screen.AllScreens.Length == 1 && !Screen.AllScreens[0].Bounds.Contains(_registryManager.GetWindowPosition())))
            {
                // This branch only takes effect when the parent's type derives directly from Form,
                // because its BaseType is compared exactly.
                if (Parent.GetType().BaseType == typeof(Form))
                {
                    if (Parent is Form parentForm) parentForm.StartPosition = FormStartPosition.CenterScreen;
                }
            }
            else
            {
                Parent.Location = _registryManager.GetWindowPosition();
            }

            // With no stored size, the form gets a 1296x758 minimum rather than a restored size.
            // Otherwise the saved size is assigned straight to the parent.
            if (_registryManager.GetWindowSize().Width == -1 || _registryManager.GetWindowSize().Height == -1)
            {
                if (Parent.GetType().BaseType == typeof(Form))
                {
                    if (Parent is Form parentForm) parentForm.MinimumSize = new Size(1296, 758);
                }
            }
            else
            {
                Parent.Size = _registryManager.GetWindowSize();
            }
        }
    }
}
