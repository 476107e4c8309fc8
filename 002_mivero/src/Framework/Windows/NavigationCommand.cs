namespace MiveRo.Framework.Windows
{
    // ---
    // Define: "NavigationNode"
    // ---
    public class NavigationNode
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public string IconSmall { get; set; }
        public string IconBig { get; set; }
    }

    // ---
    // Define: "NavigationCommand"
    //
    // A NavigationCommand represent an specific "ViewModel".
    // ---
    public class NavigationCommand : NavigationNode
    {
        /// <summary>
        /// Identifies the view this entry opens; the display text and icons come from
        /// NavigationNode.
        /// </summary>
        public string ViewCode { get; set; }
    }
}
