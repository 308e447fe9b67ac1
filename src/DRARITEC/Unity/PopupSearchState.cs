/*
 * Holds the state of a searchable choice list: the options, their ToString texts, the texts
 * matching the current search word and the selected index. Setting DisplayedOptions or SearchWord
 * rebuilds the filtered texts, and UpdateState runs the OnUpdate callback before filling options,
 * so a callback can supply them first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DRARITEC.Unity {
    public class PopupSearchState<T> {
        public PopupSearchState(bool update = false) {
            StringyDisplayedOptions = new List<string>();
            // Starts with nothing shown until options are set.
            Query = new string[0];

            IsSelectedItemChanged = false;

            if (update) {
                UpdateState();
            }
        }
        
        private string _searchWord;
        private IList<T> _displayedOptions;
        private int _selectedIndex;
        
        public IList<T> DisplayedOptions {
            get => _displayedOptions;
            set
            {
                // Reference check: assigning the same list skips the rebuild, so edits made inside
                // that list need UpdateState or the two Update methods.
                if (_displayedOptions == value) {
                    return;
                }

                _displayedOptions = value;
                UpdateStringyDisplayedOptions();
                UpdateQuery();
            }
        }

        public Action OnUpdate { get; set; }

        public bool IsSelectedItemChanged { get; set; }

        public T SelectedItem {
            get {
                // A negative index, such as -1 from a failed IndexOf, gives default(T).
                if (SelectedIndex < 0) {
                    return default;
                }

                return DisplayedOptions[SelectedIndex];
            }
        }

        internal IList<string> StringyDisplayedOptions { get; set; }

        internal string[] Query { get; set; }

        internal int SelectedIndex {
            get => _selectedIndex;
            set {
                // The flag reports only the latest assignment: setting the same index again clears
                // it.
                if (_selectedIndex != value) {
                    _selectedIndex = value;
                    IsSelectedItemChanged = true;

                    return;
                }

                IsSelectedItemChanged = false;
            }
        }

        internal string SearchWord
        {
            get
            {
                // A null word reads as empty, which UpdateQuery treats as matching every option.
                if (_searchWord == null) {
                    _searchWord = string.Empty;
                }

                return _searchWord;
            }
            set
            {
                if (_searchWord != value) {
                    _searchWord = value;
                    UpdateQuery();
                }
            }
        }

        public void UpdateState() {
            OnUpdate?.Invoke();
            if (DisplayedOptions == null) {
                if (typeof(T).IsEnum) {
                    DisplayedOptions = Enum.GetValues(typeof(T)).Cast<T>().ToList();
                }
                else {
                    var fields = typeof(T).GetFields();
                    DisplayedOptions = fields.Select(f => (T)f.GetValue(f)).ToList();
                }
            }

            UpdateStringyDisplayedOptions();
            UpdateQuery();
        }

        public static List<PopupSearchState<T>> CreateList(int count) {
            // Each entry is a separate state object.
            return Enumerable.Range(0, count).Select(x => new PopupSearchState<T>()).ToList();
        }

        public void UpdateQuery()
        {
            // Case-insensitive substring match through ToLower; Query keeps texts, not indices
            // into DisplayedOptions.
            Query = StringyDisplayedOptions
                    .Where(x => x.ToLower().Contains(SearchWord.ToLower()))
                    .ToArray();
        }

        public void UpdateStringyDisplayedOptions()
        {
            StringyDisplayedOptions = DisplayedOptions.Select(x => x.ToString()).ToList();
        }
    }
}
