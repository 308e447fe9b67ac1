/*
 * Runs a one-time game-rating prompt on Android as a chain of native alerts shown through
 * AndroidAlertMain. TryToShow checks a PlayerPrefs flag, then asks whether the player likes the
 * game. A yes leads to a dialog asking for a store rating, and a no leads to one asking for
 * feedback. Each dialog's handlers are attached to the shared AndroidAlertMain events just before
 * it opens and detached by whichever handler fires, so only the current dialog responds. Accepting
 * or declining either follow-up sets the flag for good, while the later button leaves it unset.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityUi.Localization;

namespace DRARITEC.UserRating
{
    /// <summary>
    /// Класс запуска окна оценки игры пользователем. Вызывает нативное окно под андроидом через AndroidAlertMain
    /// </summary>
    public class UserRatingMain : MonoBehaviour
    {
        /// <summary>
        /// PlayerPrefs key that holds 1 once the player has rated, sent feedback or declined;
        /// absent or 0 means the prompt may still appear.
        /// </summary>
        public const string ReviewShown = "ReviewShown";

        [SerializeField]
        [Tooltip("Идентификатор бесплатного приложения в AppStore. Используется только под iOS в OpenStoreReviewPage(). Имеет вид id1245678901")]
        private string _appStoreFreeAppId;

        [SerializeField]
        [Tooltip("Идентификатор платного приложения в AppStore. Используется только под iOS в OpenStoreReviewPage(). Имеет вид id1245678901")]
        private string _appStorePaidAppId;

        /// <summary>
        /// Filled from Application.identifier in Awake and used to build the store link.
        /// </summary>
        private string bundleId = string.Empty;

        /// <summary>
        /// Each text below passes through Loc, so it serves as a localization key and is shown as
        /// written when no translation is found.
        /// </summary>
        [SerializeField]
        private string _reviewStartQuestion        = "Вам нравится наша игра?";
        [SerializeField]
        private string _reviewStartQuestionYes     = "Да";
        [SerializeField]
        private string _reviewStartQuestionNo      = "Не очень";
        
        [SerializeField]
        private string _reviewPleaseRate           = "Поставьте, пожалуйста, нам оценку!";
        [SerializeField]
        private string _reviewPleaseRateYes        = "Да";
        [SerializeField]
        private string _reviewPleaseRateNo         = "Нет, спасибо";
        [SerializeField]
        private string _reviewPleaseRateLater      = "Напомнить позже";

        [SerializeField]
        private string _reviewPleaseFeedback       = "Расскажите, пожалуйста, что вы думаете об игре?";
        [SerializeField]
        private string _reviewPleaseFeedbackYes    = "Да";
        [SerializeField]
        private string _reviewPleaseFeedbackNo     = "Нет, спасибо";
        [SerializeField]
        private string _reviewPleaseFeedbackLater  = "Напомнить позже";

        /// <summary>
        /// Set by the first instance to wake; later copies destroy themselves.
        /// </summary>
        public static UserRatingMain Instance { get; private set; }

        protected void Awake()
        {
            bundleId = Application.identifier;

            // A second instance destroys its whole GameObject and returns before touching
            // Instance, so the first one keeps working across scene loads.
            if (Instance != null)
            {
                Debug.LogError("[UserRating] UserRatingMain already created");
                
                Destroy(this.gameObject);
                return;
            }

            Instance = this;

            DontDestroyOnLoad(gameObject);
            Debug.Log("[UserRating] UserRating started");
        }

        protected void Destroy()
        {
            // Clears the static reference so that a later instance can register in Awake.
            Instance = null;
        }

        /// <summary>
        /// Открыть страницу приложения в магазине приложений.
        /// </summary>
        public void OpenStoreReviewPage()
        {
            var appIdPattern = string.Empty;
            appIdPattern = $"market://details?id={bundleId}";

            Application.OpenURL(appIdPattern);
        }

        public void OpenFeedbackPage()
        {
            Application.OpenURL("mailto:support@studio.example");
        }

        public void TryToShow()
        {
            TryToShowNativeUserRatingDialog();
        }

        private void TryToShowNativeUserRatingDialog()
        {
            if (CanShowReview())
            {
                ShowAndroidReviewWindow();
            }
            else
            {
                Debug.Log("[UsetRating] Rate dialog was already shown");
            }
        }

        private string Loc(string key)
        {
            // When Localization.Get returns null, the key itself is used, so an untranslated "Да"
            // is shown as "Да".
            return Localization.Get(key) ?? key;
        }

        private void ShowAndroidReviewWindow()
        {
            // Handlers are attached before the alert opens. The title is empty, so the question
            // travels in the message.
            AndroidAlertMain.Instance.OkButtonPressed += OnStartQuestionYes;
            AndroidAlertMain.Instance.CancelButtonPressed += OnStartQuestionNo;
            AndroidAlertMain.Instance.ShowAlertOkCancel(string.Empty,
                Loc(_reviewStartQuestion),
                Loc(_reviewStartQuestionYes),
                Loc(_reviewStartQuestionNo));
        }

        private void OnStartQuestionYes()
        {
            // The start-question handlers are removed first so they do not fire again for the next
            // dialog's buttons. The rate handlers added below do not run for the press being
            // handled, because AndroidAlertMain read the event delegate before calling this
            // method.
            AndroidAlertMain.Instance.OkButtonPressed -= OnStartQuestionYes;
            AndroidAlertMain.Instance.CancelButtonPressed -= OnStartQuestionNo;

            AndroidAlertMain.Instance.OkButtonPressed += OnRateOk;
            AndroidAlertMain.Instance.CancelButtonPressed += OnRateCancel;
            AndroidAlertMain.Instance.NeutralButtonPressed += OnRateLater;

            AndroidAlertMain.Instance.ShowAlertOkCancelNeutral(string.Empty,
                Loc(_reviewPleaseRate),
                Loc(_reviewPleaseRateYes),
                Loc(_reviewPleaseRateNo),
                Loc(_reviewPleaseRateLater));
        }

        private void OnStartQuestionNo()
        {
            // Same swap as in OnStartQuestionYes, but it leads to the feedback dialog instead of
            // the rating one.
            AndroidAlertMain.Instance.OkButtonPressed -= OnStartQuestionYes;
            AndroidAlertMain.Instance.CancelButtonPressed -= OnStartQuestionNo;

            AndroidAlertMain.Instance.OkButtonPressed += OnFeedbackOk;
            AndroidAlertMain.Instance.CancelButtonPressed += OnFeedbackCancel;
            AndroidAlertMain.Instance.NeutralButtonPressed += OnFeedbackLater;

            AndroidAlertMain.Instance.ShowAlertOkCancelNeutral(string.Empty,
                Loc(_reviewPleaseFeedback),
                Loc(_reviewPleaseFeedbackYes),
                Loc(_reviewPleaseFeedbackNo),
                Loc(_reviewPleaseFeedbackLater));
        }

        private void OnRateOk()
        {
            AndroidAlertMain.Instance.OkButtonPressed -= OnRateOk;
            AndroidAlertMain.Instance.CancelButtonPressed -= OnRateCancel;
            AndroidAlertMain.Instance.NeutralButtonPressed -= OnRateLater;

            // Opens the store page and sets the flag, so a rated player is not asked again.
            OpenStoreUrl();
        }

        private void OnRateCancel()
        {
            AndroidAlertMain.Instance.OkButtonPressed -= OnRateOk;
            AndroidAlertMain.Instance.CancelButtonPressed -= OnRateCancel;
            AndroidAlertMain.Instance.NeutralButtonPressed -= OnRateLater;
            
            DontShowReviewAgain();
        }

        private void OnRateLater()
        {
            AndroidAlertMain.Instance.OkButtonPressed -= OnRateOk;
            AndroidAlertMain.Instance.CancelButtonPressed -= OnRateCancel;
            // Only detaches the handlers. The flag stays 0, so the next TryToShow starts again
            // from the first question.
            AndroidAlertMain.Instance.NeutralButtonPressed -= OnRateLater;
        }

        private void OnFeedbackOk()
        {
            AndroidAlertMain.Instance.OkButtonPressed -= OnFeedbackOk;
            AndroidAlertMain.Instance.CancelButtonPressed -= OnFeedbackCancel;
            AndroidAlertMain.Instance.NeutralButtonPressed -= OnFeedbackLater;
            
            OpenFeedbackForm();
        }

        private void OnFeedbackCancel()
        {
            AndroidAlertMain.Instance.OkButtonPressed -= OnFeedbackOk;
            AndroidAlertMain.Instance.CancelButtonPressed -= OnFeedbackCancel;
            AndroidAlertMain.Instance.NeutralButtonPressed -= OnFeedbackLater;
            
            // Declining feedback also disables the prompt permanently.
            DontShowReviewAgain();
        }

        private void OnFeedbackLater()
        {
            AndroidAlertMain.Instance.OkButtonPressed -= OnFeedbackOk;
            AndroidAlertMain.Instance.CancelButtonPressed -= OnFeedbackCancel;
            AndroidAlertMain.Instance.NeutralButtonPressed -= OnFeedbackLater;
        }

        private static bool CanShowReview()
        {
            // GetInt returns the default 0 when the key was never written, so a fresh install may
            // show the prompt.
            return PlayerPrefs.GetInt(ReviewShown, 0) == 0;
        }

        private void OpenFeedbackForm()
        {
            OpenFeedbackPage();
            // Opening the mail link counts as an answer, so the prompt is disabled afterwards.
            DontShowReviewAgain();
        }

        private void OpenStoreUrl()
        {
            OpenStoreReviewPage();
            DontShowReviewAgain();
        }

        private static void DontShowReviewAgain()
        {
            PlayerPrefs.SetInt(ReviewShown, 1);
            // Save writes the flag to storage immediately instead of waiting for the application
            // to quit.
            PlayerPrefs.Save();
        }
    }
}
