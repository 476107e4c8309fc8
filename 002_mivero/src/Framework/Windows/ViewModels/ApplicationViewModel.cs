/*
 * Holds the application's navigation tree and notifies bound listeners whenever the whole tree is
 * replaced.
 */
using MiveRo.Framework.Windows.Configuration;
using MiveRo.Framework.Collections.Tree;

namespace MiveRo.Framework.Windows.ViewModels
{
    public class ApplicationViewModel: BaseViewModel
    {
        #region Fields

        private Tree<NavigationItem> m_oNavigationTree;

        #endregion Fields

        #region Properties

        public Tree<NavigationItem> NavigationTree
        {
            get
            {
                return m_oNavigationTree;
            }
            set
            {
                m_oNavigationTree = value;
                // The notification fires on every assignment, even of the same tree; changes
                // inside the tree do not pass through here.
                OnPropertyChanged("NavigationTree");
            }
        }

        #endregion Properties

    }
}
