using System;
using UnityEngine;

/// <summary>
/// Класс, для открытия нативных алертов под андроидом. Работает по принципу подключения .aar библиотеки
/// </summary>
public class AndroidAlertMain : MonoBehaviour
{
    /// <summary>
    /// Fully qualified Java class name in the bundled .aar; CallStatic resolves it at runtime, so
    /// renaming it on either side breaks every alert.
    /// </summary>
    private const string PackageClassName = "com.fenbemex.AlertManager";
    /// <summary>
    /// These events are shared by every alert shown, so a subscriber must remove itself once its
    /// dialog is answered or it fires again for later dialogs.
    /// </summary>
    public event Action                  OkButtonPressed     = null;
    public event Action                  CancelButtonPressed = null;
    public event Action                  NeutralButtonPressed = null;

    public static AndroidAlertMain Instance
    {
        get
        {
            // The lookup is by object name, so the name must stay "AndroidAlert": with another
            // name every access would create a new object. If an object with this name exists
            // without this component, null is returned.
            GameObject inst = GameObject.Find("AndroidAlert");
            if (inst == null)
            {
                inst = new GameObject("AndroidAlert");
                return inst.AddComponent<AndroidAlertMain>();
            }
            else
            {
                return inst.GetComponent<AndroidAlertMain>();
            }
        }
    }

    /// <summary>
    /// Нативный алерт только с кнопкой Ок
    /// </summary>
    /// <param name="title">Заголовок окна </param>
    /// <param name="message">Основной текст</param>
    /// <param name="buttonText">Текст на кнопке</param>
    public void ShowAlertOk(string title, string message, string buttonText)
    {
        AndroidJavaClass alertManagerClass = new AndroidJavaClass(PackageClassName);
        // Arguments must match the Java method's parameters in count, type and order; the activity
        // always comes last.
        alertManagerClass.CallStatic("ShowAlertOk", title, message, buttonText, GetActivity());
    }

    /// <summary>
    /// Нативный алерт с кнопками Ок и Отмена
    /// </summary>
    /// <param name="title">Заголовок окна</param>
    /// <param name="message">Основной текст</param>
    /// <param name="okText">Текст на кнопке Ок</param>
    /// <param name="cancelText">Текст на кнопке Отмена</param>
    public void ShowAlertOkCancel(string title, string message, string okText, string cancelText)
    {
        AndroidJavaClass alertManagerClass = new AndroidJavaClass(PackageClassName);
        alertManagerClass.CallStatic("ShowAlertOkCancel", title, message, okText, cancelText, GetActivity());
    }
    
    /// <summary>
    /// Нативный алерт с кнопками Ок, Отмена и Позже
    /// </summary>
    /// <param name="title">Заголовок окна</param>
    /// <param name="message">Основной текст</param>
    /// <param name="okText">Текст на кнопке Ок</param>
    /// <param name="cancelText">Текст на кнопке Отмена</param>
    /// <param name="neutralText"> Текст на кнопке Позже</param>
    public void ShowAlertOkCancelNeutral(string title, string message, string okText, string cancelText, string neutralText)
    {
        AndroidJavaClass alertManagerClass = new AndroidJavaClass(PackageClassName);
        alertManagerClass.CallStatic("ShowAlertOkCancelNeutral", title, message, okText, cancelText, neutralText, GetActivity());
    }

    /// <summary>
    /// Обработчик нажатия кнопки Ок
    /// </summary>
    private void OnOkButtonPressed()
    {
        // With no subscribers the button press is simply ignored.
        if (OkButtonPressed != null)
        {
            OkButtonPressed();
        }
    }
    
    /// <summary>
    /// Обработчик нажатия кнопки Отмена
    /// </summary>
    private void OnCancelButtonPressed()
    {
        if (CancelButtonPressed != null)
        {
            CancelButtonPressed();
        }
    }
    
    /// <summary>
    /// Обработчик нажатия кнопки Позже
    /// </summary>
    private void OnNeutralButtonPressed()
    {
        if (NeutralButtonPressed != null)
        {
            NeutralButtonPressed();
        }
    }

    private static AndroidJavaObject GetActivity()
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        // The native dialog is built on the current Unity activity.
        return unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
    }
}
