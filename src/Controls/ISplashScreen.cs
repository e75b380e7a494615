namespace solbeBex.Client.Presentation.Controls
{
    /// <summary>
    /// The splash screen interface that must be implemented by your splash screen class
    /// in order to be used as a valid splash screen
    /// </summary>
    public interface ISplashScreen
    {
        /// <summary>
        /// Indicates that is the busy control is busy
        /// This function allows to the SuperBusy to access to the IsBusy property of you
        /// splash sreen control
        /// </summary>
        bool IsBusy { get; set; }

        /// <summary>
        /// The header content that will be displaied on the splash screen
        /// This function allows to the SuperBusy to access to the HeaderContent property of you
        /// splash sreen control
        /// </summary>
        object HeaderContent { get; set; }
    }
}
