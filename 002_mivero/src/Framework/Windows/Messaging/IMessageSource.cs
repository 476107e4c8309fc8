namespace MiveRo.Framework.Windows.Messaging
{
    using System.Windows;

    /// <summary>
    /// This interface is responsible of implementing all the message sending system.
	/// <br/><br/>
    /// Questa interfaccia e' responsabile di tutto il sistema di messaggistica.
	/// </summary>
	/// <remarks>More details about the messagin system can be found in the <see cref="BaseMessage">Message class</see></remarks>
    public interface IMessageSource
    {
		/// <summary>
		/// Gets or sets the name of this Message Source object
		/// </summary>
        string Name { get; set; }
    }
}
