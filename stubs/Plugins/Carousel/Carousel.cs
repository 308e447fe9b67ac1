// Stands in for Carousel Pro's Carousel: a row of items of which one is selected; a new selection scrolls into
// place over ScrollTime of game time, then calls back. Before the carousel is first shown, or when the item is
// already in place, there is nothing to scroll and the call back comes at once.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Sidema.CarouselPro
{
    public class Carousel : MonoBehaviour
    {
        public List<GameObject> Items = new List<GameObject>();
        public float ScrollTime = 0.3f;
        private float _scrollLeft;
        private Action _onSelected;
        private bool _shown;

        public int SelectedIndex { get; private set; }

        public int IndexOf(GameObject item) => Items.IndexOf(item);

        public void SetSelection(int index, Action onComplete)
        {
            if (!_shown || index == SelectedIndex)
            {
                SelectedIndex = index;
                _onSelected = null;
                onComplete();
                return;
            }
            SelectedIndex = index;
            _scrollLeft = ScrollTime;
            _onSelected = onComplete;
        }

        private void Start()
        {
            _shown = true;
        }

        private void Update()
        {
            if (_onSelected == null)
            {
                return;
            }
            _scrollLeft -= Time.deltaTime;
            if (_scrollLeft <= 1E-4f)
            {
                Action done = _onSelected;
                _onSelected = null;
                done();
            }
        }
    }
}
