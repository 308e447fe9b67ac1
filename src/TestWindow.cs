/*
 * Unity test screen that schedules sample notifications through ExtendedNotificationsManger. Start
 * calls Init, which wires the buttons and colour sliders and initialises the manager. The three
 * create buttons parse the timer field as a delay in seconds and build a plain, a large-icon or a
 * three-action notification, using the preview image's colour as the title colour. Unload clears
 * all listeners on these controls.
 */
using System;
using DRARITEC.ExtendedNotifications;
using UnityEngine;
using UnityEngine.UI;
using Action = System.Action;

public class TestWindow : MonoBehaviour {

    [SerializeField]
    private ExtendedNotificationsManger notificationsManger;

    [SerializeField]
    private InputField timerText;
    [SerializeField]
    private Button simpleNotificationButton;
    [SerializeField]
    private Button bigIconNotificationButton;
    [SerializeField]
    private Button actionsNotificationButton;
    
    [SerializeField]
    private Button clearAllNotificationButton;

    [SerializeField]
    private Slider rSlider;
    [SerializeField]
    private Slider gSlider;
    [SerializeField]
    private Slider bSlider;
    [SerializeField]
    private Slider aSlider;
    
    [SerializeField]
    private Image colorImage;


    private void Start() {
        Init();
    }
    
    public void Init() {
        // Starts with a zero delay; the manager may still push such a fire time to TimeA if it
        // falls in the quiet hours.
        timerText.text = 0L.ToString();
        simpleNotificationButton.onClick.AddListener(OnClickSimpleNotificationButton);
        bigIconNotificationButton.onClick.AddListener(OnClickBigIconNotificationButton);
        actionsNotificationButton.onClick.AddListener(OnClickActionsNotificationButton);
        clearAllNotificationButton.onClick.AddListener(OnClickClearAllNotificationButton);
        rSlider.onValueChanged.AddListener(OnChangedColor);
        gSlider.onValueChanged.AddListener(OnChangedColor);
        bSlider.onValueChanged.AddListener(OnChangedColor);
        aSlider.onValueChanged.AddListener(OnChangedColor);

        // Must run before any create button is used, because it builds the manager's action
        // registry; calling Init again replaces the registry without running any onDispose.
        notificationsManger.Init();

        // Sets the preview once from the current slider positions, since OnChangedColor fires only
        // on a change.
        colorImage.color = new Color(rSlider.value, gSlider.value, bSlider.value, aSlider.value);
    }

    private void OnClickSimpleNotificationButton() {
        long time = 0;
        // Text that is not a valid long, such as "1.5" or an empty field, logs a warning and
        // creates nothing.
        if (!long.TryParse(timerText.text, out time)) {
            Debug.LogWarningFormat("Please enter valid long number to timer: {0}", timerText.text);
            return;
        }

        // Only a small icon is given, so the Android record gets a null large icon and a sound
        // flag of 1.
        var notification = new ExtendedLocalNotification(time, "Simple", "The simple notification",
                colorImage.color, "notify_icon_small", null, null, true, true, IosInterval.None);
        
        notificationsManger.CreateNotification(notification);
        
    }

    private void OnClickBigIconNotificationButton() {
        long time = 0;
        if (!long.TryParse(timerText.text, out time)) {
            Debug.LogWarningFormat("Please enter valid long number to timer: {0}", timerText.text);
            return;
        }
        
        // "file" is passed on as the Android large icon resource name.
        var notification = new ExtendedLocalNotification(time, "Big", "The simple notification with big icon",
            colorImage.color, "notify_icon_small", "file", null, true, true, IosInterval.None);
        
        notificationsManger.CreateNotification(notification);
    }

    private void OnClickActionsNotificationButton() {
        long time = 0;
        if (!long.TryParse(timerText.text, out time)) {
            Debug.LogWarningFormat("Please enter valid long number to timer: {0}", timerText.text);
            return;
        }

        // Three actions stay under the constructor's limit of four; a fifth would throw
        // ArgumentException.
        var notification = new ExtendedLocalNotification(time, "Actions", "The notification with actions",
            colorImage.color, "notify_icon_small", "file", null, true, true, IosInterval.None,
            new ExtendedAction("Action1",
                
                delegate {
                    // Runs from ReciveActionNotificationHandler, before the notification is
                    // cancelled.
                    Debug.LogFormat("Action1 Pressed");
                },
                
                delegate {
                    // Runs when the manager replaces this action's registration under the same id.
                    Debug.LogFormat("Action1 Disposed");
                }),
            
            new ExtendedAction("Action2",
                delegate {
                    Debug.LogFormat("Action2 Pressed");
                },
                delegate {
                    Debug.LogFormat("Action2 Disposed");
                }),

            new ExtendedAction("Action3",
                delegate {
                    Debug.LogFormat("Action3 Pressed");
                },
                delegate {
                    Debug.LogFormat("Action3 Disposed");
                })
            );
        
        notificationsManger.CreateNotification(notification);
    }

    private void OnClickClearAllNotificationButton() {
        notificationsManger.CloseAllNotification();
    }

    /// <summary>
    /// The value argument is ignored; reading all four sliders lets one handler serve every slider.
    /// </summary>
    private void OnChangedColor(float value) {
        colorImage.color = new Color(rSlider.value, gSlider.value, bSlider.value, aSlider.value);
    }

    /// <summary>
    /// Removes all listeners on these events, not only those Init added.
    /// </summary>
    public void Unload() {
        simpleNotificationButton.onClick.RemoveAllListeners();
        bigIconNotificationButton.onClick.RemoveAllListeners();
        actionsNotificationButton.onClick.RemoveAllListeners();
        clearAllNotificationButton.onClick.RemoveAllListeners();
        rSlider.onValueChanged.RemoveAllListeners();
        gSlider.onValueChanged.RemoveAllListeners();
        bSlider.onValueChanged.RemoveAllListeners();
        aSlider.onValueChanged.RemoveAllListeners();
    }

}
