namespace FileWingShredder.Controls.FileShredder {
    using FileWingShredder.Model;
    using System.Windows;
    using System.Windows.Controls;
    using ViewModel;
    using UserControl = System.Windows.Controls.UserControl;

    /// <summary>
    /// Interaction logic for FileShredderNavigation.xaml
    /// </summary>
    public partial class FileShredderNavigation : UserControl {

        /// <summary>
        ///   Initializes a new instance of the <see cref="FileShredderNavigation"/> class.
        /// </summary>
        public FileShredderNavigation() {
            InitializeComponent();

            // The screen buttons bind to the shared shredder view model, while the cancel button
            // binds to the language model for its texts.
            DataContext = FileShredderViewModel.Instance;
            CancelButton.DataContext = FileWingShredder.Language.Instance;
        } // FileShredderNavigation

        #region Event-Handling

        private void ToDataView(object sender, RoutedEventArgs e) {
            MainModel.Instance.FormSwitcher.ShowForm(new FileSelector());
        }

        private void ToAlgoView(object sender, RoutedEventArgs e) {
            MainModel.Instance.FormSwitcher.ShowForm(new AlgoSelection());
        }

        /// <summary>
        /// Handling the click on the next button and switches to the summary view.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">the event of the sender.</param>
        private void ToSummaryView(object sender, RoutedEventArgs e) {
            MainModel.Instance.FormSwitcher.ShowForm(new DataCheck());
        }

        /// <summary>
        ///   Cancels the current interaction.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">the event of the sender.</param>
        private void CancelInteraction(object sender, RoutedEventArgs e) {
            // Both the MainNavigation singleton and the main window's navigation get their buttons
            // enabled, in that order.
            MainNavigation.Instance.EnableAllButtons();
            // The shredder is finished before the view model is reset, so it stops while its state
            // still exists.
            FileShredderViewModel.Instance.FileShredder.Finish();
            FileShredderViewModel.Instance.ResetViewModel();
            Controls.Forms.MainWindow.Instance.MainNavigation.EnableAllButtons();
            // Cancelling always leads back to the overview, whatever step is showing.
            MainModel.Instance.FormSwitcher.ShowForm(new Overview());
        }

        #endregion

        /// <summary>
        ///   Disables the cancel button.
        /// </summary>
        public void DisableCancelButton() {
            CancelButton.IsEnabled = false;
        } // DisableCancelButton

        /// <summary>
        ///   Enables the cancel button.
        /// </summary>
        public void EnableCancelButton() {
            CancelButton.IsEnabled = true;
        } // EnableCancelButton
    }
}
