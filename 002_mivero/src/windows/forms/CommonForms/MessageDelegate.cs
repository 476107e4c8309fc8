namespace mivero.windows.forms.CommonForms
{
    /// <summary>
    /// This delegate is used to set a default mechanism when other instances need to update the UI in a different manner. 
    /// It is useful to use a pass-through mechanism to make the other controls talk with this class.
    /// </summary>
    /// <param name="sMessage">The message to display.</param>
    public delegate void MessageDelegate( string sMessage );
}
