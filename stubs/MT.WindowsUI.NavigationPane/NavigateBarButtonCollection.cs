// Stand-in for MT.WindowsUI.NavigationPane (third-party control library, not served by any package registry).
// MT.WindowsUI: the list of buttons of a NavigateBar.
using System.Collections.ObjectModel;
using MT.WindowsUI.NavigationPane;

namespace MT.WindowsUI
{
    /// <summary>The buttons of a NavigateBar, top to bottom. Adding a button also puts it in the bar's Controls.</summary>
    public class NavigateBarButtonCollection : Collection<NavigateBarButton>
    {
        private readonly NavigateBar m_oOwner;

        internal NavigateBarButtonCollection(NavigateBar owner) { m_oOwner = owner; }

        public void AddRange(NavigateBarButton[] buttons)
        {
            foreach (NavigateBarButton b in buttons)
                Add(b);
        }

        protected override void InsertItem(int index, NavigateBarButton item)
        {
            base.InsertItem(index, item);
            m_oOwner.ButtonAdded(item);
        }
    }
}
