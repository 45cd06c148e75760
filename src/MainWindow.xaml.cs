/*
 * Checks the trial licence before anything else is built, and when it has expired, shows a modal
 * warning and asks the application to shut down. Otherwise a MainViewModel becomes the data
 * context, and its asynchronous Initialize runs once the window has loaded. The remaining methods
 * are menu click handlers: one passes the home page address to Process.Start, and the others show
 * fixed message boxes.
 */
using System;
using System.Windows;
using System.Linq;

namespace FreeHandSQL
{
    public partial class MainWindow : Window
    {
        private LicensingManager _licensingManager;

        public MainWindow()
        {
            InitializeComponent();

            // Initialize licensing
            _licensingManager = new LicensingManager();
            // Runs after the licensing manager is created and before the data context is set, so
            // an expired trial is reported before any view model exists.
            CheckTrialValidity();

            // Initialize main view model
            this.DataContext = new MainViewModel();

            // Initialize the view model after window is loaded
            this.Loaded += async (sender, e) =>
            {
                // Deferred to Loaded so the awaited initialization does not block the constructor
                // and starts only once the window's content is ready.
                await (this.DataContext as MainViewModel)?.Initialize();
            };
        }

        private void CheckTrialValidity()
        {
            if (_licensingManager.IsTrialExpired())
            {
                string message =
                    "Your 30-day trial period has expired.\n" +
                    "To purchase the full version, please:\n\n" +
                    "1. Visit our website: https://www.vendor.example\n" +
                    "2. Call us at: 555-010-0100\n" +
                    "3. Email us at: support@vendor.example";

                MessageBox.Show(message,
                    "Trial Expired",
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);

                // MessageBox.Show is modal, so the shutdown request comes only after the user
                // dismisses the warning.
                Application.Current.Shutdown();
            }
        }

        // MenuItem Click Event Handlers
        private void OpenHomePage(object sender, RoutedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example");
        }

        private void ContactSupport(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("For support, please call us at: 555-010-0100 or Email us at: support@vendor.example",
                            "Contact Support");
        }

        private void CheckForUpdates(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("Checking for updates...",
                            "Check for Updates");
        }

        private void ShowIPNotice(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("Please be advised that certain algorithms and functionalities within the FreeHandSQL software are proprietary and are currently under provisional patent protection. We're proud of the innovation in our software and have taken steps to safeguard our intellectual property. We kindly request that users respect these rights and refrain from any attempts to reverse engineer or reproduce proprietary aspects of the software.",
                            "Intellectual Property Notice",
                              MessageBoxButton.OK,
                              MessageBoxImage.Information);
        }
    }
}
