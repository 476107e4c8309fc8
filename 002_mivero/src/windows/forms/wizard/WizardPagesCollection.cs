/*
 * Keeps a Wizard's pages in a typed list and moves the owner's SelectedIndex as pages are inserted
 * or removed, so the selection stays on a valid page. Adding or inserting a page selects it, so
 * AddRange ends with its last page selected.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace mivero.windows.forms.wizard {
    public class WizardPagesCollection : CollectionBase {
        private Wizard owner;

        internal WizardPagesCollection(Wizard owner) {
            this.owner = owner;
        }
        public WizardPage this[int index] {
            get {
                return (WizardPage)(List[index]);
            }
            // Replacing a page through the indexer does not run OnInsertComplete, so the selection
            // does not change.
            set {
                List[index] = value;
            }
        }
        public int Add(WizardPage value) {
            int index = List.Add(value);

            return index;
        }
        public void AddRange(WizardPage[] pages) {
            foreach (WizardPage p in pages)
                Add(p);
        }
        public int IndexOf(WizardPage value) {
            return List.IndexOf(value);
        }
        public void Insert(int index, WizardPage value) {
            List.Insert(index, value);
        }
        public void Remove(WizardPage value) {
            List.Remove(value);
        }
        public bool Contains(WizardPage value) {
            return List.Contains(value);
        }

        protected override void OnInsertComplete(int index, object value) {
            base.OnInsertComplete(index, value);

            owner.SelectedIndex = index;
        }

        /// <summary>
        /// Removing the selected page selects the page that moves into its index, or the new last
        /// page if it was last: with three pages and index 2 selected, removing index 2 selects 1.
        /// Removing an earlier page moves the selection down by one. Removing the only page sets
        /// the selection to -1.
        /// </summary>
        protected override void OnRemoveComplete(int index, object value) {
            base.OnRemoveComplete(index, value);

            if (owner.SelectedIndex == index) {
                if (index < InnerList.Count) {
                    owner.SelectedIndex = index;
                } else {
                    owner.SelectedIndex = InnerList.Count - 1;
                }
            } else if (owner.SelectedIndex > index) {
                owner.SelectedIndex = owner.SelectedIndex - 1;
            }
        }
    }
}
