/*
 * Runs the startup logo sequence and reports when both the sequence and game initialisation are
 * done. One second after Start it either skips straight to completion or opens three logo windows
 * in turn, each from the previous window's Closed event. Coroutines close the headphones and game
 * logos after their timers. SequenceCompleted fires from OnComplete only when all four flags are
 * set, and each flag setter calls OnComplete, so whichever flag arrives last triggers it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DarkTonic.MasterAudio;
using DG.Tweening;
using DRARITEC.UI;
using UniRx;
using UnityDI;
using UnityDI.SceneObjectBinding;
using UnityEngine;
using UnityEngine.UI;

namespace DRARITEC.ElreVex.UI
{
    public class LogoShow : SceneObject
    {
        [Dependency]
        public BaseUIController UiController { get; set; }

        [SerializeField]
        private bool _skipLogos;
        
        [SerializeField]
        private bool _skipLogosInEditor = true;

        [Header("Seconds of show")]
        [SerializeField]
        private float _timeShowGameLogo = 5;
        [SerializeField]
        private float _timeShowHeadphonesLogo = 3;

        [Header("Window IDs")]
        [SerializeField]
        private WindowId _obbevioLogoId;
        [SerializeField]
        private WindowId _gameLogoId;
        [SerializeField]
        private WindowId _headphonesLogoId;

        BaseWindow _logoWnd;
        BaseWindow _headphonesWnd;
        
        private bool _sequenceCompleted;
        private bool _gameMainInited;
        private bool _gameLogoStart;
        private bool _gameControllerInitied;
        
        public event Action SequenceCompleted;
        
        void Start()
        {
            // Timer emits once and then completes, so this runs a single time, one second after
            // Start.
            Observable.Timer(TimeSpan.FromSeconds(1)).DoOnCompleted(() => {
                _gameLogoStart = true;

                if (_skipLogos == true)
                {
                    _sequenceCompleted = true;
                    OnComplete();
                }
                else
                {
                    StartLogoSeq();
                }
            }).Subscribe();                
        }
        
        public void StartLogoSeq()
        {
            var obbevio = UiController.OpenWindow(_obbevioLogoId, false, true);
            // Nothing in this class closes this first window; the chain moves on only when it is
            // closed some other way.
            obbevio.Closed += WndObbevioLogoClosed;
        }
        
        private void WndObbevioLogoClosed()
        {
            _headphonesWnd = UiController.OpenWindow(_headphonesLogoId, false, true);
            _headphonesWnd.Closed += WndHeadphonesClosed;
            StartCoroutine(WaitAndCloseHeadphonesLogo());
        }
        
        private void WndHeadphonesClosed()
        {
            _logoWnd = UiController.OpenWindow(_gameLogoId, false, true);
            _logoWnd.Closed += WndLogoClosed;
            StartCoroutine(WaitAndCloseGametLogo());
        }

        private void WndLogoClosed()
        {
            _sequenceCompleted = true;
            OnComplete();
        }

        private IEnumerator WaitAndCloseGametLogo()
        {
            // WaitForSecondsRealtime ignores Time.timeScale, so pausing the game does not lengthen
            // the logo.
            yield return new WaitForSecondsRealtime(_timeShowGameLogo);
            // After its minimum time, the game logo stays up until OnGameMainInited has been
            // called.
            while (!_gameMainInited)
            {
                yield return new WaitForEndOfFrame();
            }
            if (_logoWnd != null)
            {
                _logoWnd.Closed -= WndObbevioLogoClosed;
                _logoWnd.Close();
            }
        }
        
        private IEnumerator WaitAndCloseHeadphonesLogo()
        {
            yield return new WaitForSecondsRealtime(_timeShowHeadphonesLogo);
            if (_headphonesWnd != null)
            {
                _headphonesWnd.Close();
            }
        }

        private void OnComplete()
        {
            // Example: if OnGameControllerInitied and OnGameMainInited both arrive during the
            // logos, their calls do nothing here, and the later WndLogoClosed call fires the
            // event.
            if (_sequenceCompleted && _gameControllerInitied && _gameMainInited && _gameLogoStart)
            {
                SequenceCompleted?.Invoke();
            }
        }

        public void OnGameControllerInitied()
        {
            _gameControllerInitied = true;
            OnComplete();
        }

        public void OnGameMainInited()
        {
            _gameMainInited = true;
            OnComplete();
        }
    }
}
