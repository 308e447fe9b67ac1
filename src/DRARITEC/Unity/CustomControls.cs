/*
 * Immediate-mode GUI helpers that let a caller pick one item from a list, keeping the options,
 * their filtered texts and the chosen index in a PopupSearchState. The generic PopupSearch fills
 * the state's options on first use, turns the passed item into an index, runs the state-based
 * overload and reads the item back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace DRARITEC.Unity {
    public static class CustomControls {
        public static T PopupSearch<T>(string label, T selectedItem, PopupSearchState<T> state) {
            if (state == null) {
                Debug.LogError("[CustomControls] state is null");
                return selectedItem;
            }

            if (state.DisplayedOptions == null)
            {
                // Enum types list every declared value; other types read each public field
                // returned by GetFields and cast its value to T.
                if (typeof(T).IsEnum) {
                    state.DisplayedOptions = Enum.GetValues(typeof(T)).Cast<T>().ToList();
                }
                else {
                    var fields = typeof(T).GetFields();
                    state.DisplayedOptions = fields.Select(f => (T)f.GetValue(f)).ToList();
                }
            }

            // IndexOf gives -1 when selectedItem is not among the options, and SelectedItem then
            // returns default(T).
            state.SelectedIndex = state.DisplayedOptions.IndexOf(selectedItem);
            PopupSearch(label, state);

            return state.SelectedItem;
        }

        public static int PopupSearch(string label, int selectedIndex, PopupSearchState<string> state) {
            state.SelectedIndex = selectedIndex;
            PopupSearch(label, state);

            return state.SelectedIndex;
        }

        public static void PopupSearch<T>(string label, PopupSearchState<T> state)
        {
        }

        public static T Popup<T>(string label, T selectedItem, IList<T> displayedOptions, params GUILayoutOption[] options) {
            if (displayedOptions == null || !displayedOptions.Any()) {
                // A null or empty list shows a label in place of a popup and hands selectedItem
                // back unchanged.
                GUILayout.Label("Список пустой", options);
                return selectedItem;
            }

            var selectedIndex = displayedOptions.IndexOf(selectedItem);
            GUILayout.Label("Попап работает только в эдиторе");
            
            return selectedItem;
        }

        private static float GetControlWidth()
        {
            return 200;
        }
    }
}
