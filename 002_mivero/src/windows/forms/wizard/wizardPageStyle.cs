namespace mivero.windows.forms.wizard
{
    /// <summary>
    /// The style of a wizard page. Standard is the first member, so it is the default value of a
    /// field of this type.
    /// </summary>
    public enum WizardPageStyle
    {
        /// <summary>
        /// A standard wizard page, just like the previous release.
        /// </summary>
        Standard,

        /// <summary>
        /// A Welcome page, where a caption and info about the wizard is displayed.
        /// </summary>
        Welcome,

        /// <summary>
        /// The finish page, actually a welcome page with different content, normally this will be the last page
        /// of the entire wizard.
        /// </summary>
        Finish,

        /// <summary>
        /// A custom page with automatic buttons.
        /// </summary>
        Custom
    }
}
