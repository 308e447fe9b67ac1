// Stands in for Carousel Pro's Carousel: a row of items of which one is selected; a new selection scrolls into
// place over ScrollTime of game time, then calls back.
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

        public int SelectedIndex { get; private set; }

        public int IndexOf(GameObject item) => Items.IndexOf(item);

        public void SetSelection(int index, Action onComplete)
        {
            SelectedIndex = index;
            _scrollLeft = ScrollTime;
            _onSelected = onComplete;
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
