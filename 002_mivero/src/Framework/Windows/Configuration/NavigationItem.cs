namespace MiveRo.Framework.Windows.Configuration
{
	using System;
    using System.Xml.Serialization;

	/// <summary>
    /// This class is a container for a navigation item. a navigation item is a form where the user
    /// can go plus some graphical representation that is used to display it inside the UI.
	/// </summary>
    /// <remarks>
    /// This class will be used to create all the navigation that is not available as a standard method.<br />
    /// la creazione di oggetti per la navigazione dell'utente. dato che le active form sono gia' inserite <br />
    /// automaticamente nella Tab Sheet dell'UI, questo oggetto e' necessario per creare tutta la navigazione <br />
    /// dell'utente che non e' gia' automatizzata. <br />
    /// <br />
	/// </remarks>
	public class NavigationItem
	{
        /// <summary>
        /// Gets or sets the name that the user can view through the UI.
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// Gets or sets the path to an image that is used for a button to open the desired form.
        /// </summary>
        public String IconSmall { get; set; }

        /// <summary>
        /// Gets or sets the path to a big image that can be used for a button to open the desired form.
        /// </summary>
        public String IconBig { get; set; }

        /// <summary>
        /// Gets or sets the description that can be viewd as a tooltip help. Info that merely explains the button action.
        /// </summary>
        public String Description { get; set; }

        /// <summary>
        /// Gets the contractor that is going to answer the NavigationMessage
        /// </summary>
        public String Contract { get; internal set; }

        /// <summary>
        /// Indicates if this navigation item is the starting point for a chain
        /// </summary>
        public Boolean IsRoot { get; set; }
	}
}
