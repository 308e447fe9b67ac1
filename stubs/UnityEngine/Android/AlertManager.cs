// Stands in for the Java class com.fenbemex.AlertManager (the native dialogs of AndroidAlertMain): it
// records each dialog and stays open until a test or check picks a button; the pick reaches the
// "AndroidAlert" object as On<Button>ButtonPressed on the player loop.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Android
{
    [JavaClass("com.fenbemex.AlertManager")]
    public static class AlertManager
    {
        static AlertManager()
        {
            PlayerLoop.Resetting += () => Dialogs.Clear();
        }

        public static List<AlertDialog> Dialogs { get; } = new List<AlertDialog>();

        public static AlertDialog Open => Dialogs.LastOrDefault(d => d.Answer == null);

        public static void ShowAlertOk(string title, string message, string okText, Activity activity)
        {
            Dialogs.Add(new AlertDialog { Title = title, Message = message, OkText = okText });
        }

        public static void ShowAlertOkCancel(string title, string message, string okText, string cancelText, Activity activity)
        {
            Dialogs.Add(new AlertDialog { Title = title, Message = message, OkText = okText, CancelText = cancelText });
        }

        public static void ShowAlertOkCancelNeutral(string title, string message, string okText, string cancelText,
            string neutralText, Activity activity)
        {
            Dialogs.Add(new AlertDialog
            {
                Title = title, Message = message, OkText = okText, CancelText = cancelText, NeutralText = neutralText
            });
        }

        // Presses a button of the open dialog; false when no dialog is open or it has no such button.
        public static bool Pick(AlertButton button)
        {
            var dialog = Open;
            if (dialog == null || dialog.TextOf(button) == null)
            {
                return false;
            }
            dialog.Answer = button;
            MainLoopQueue.Post(() => GameObject.Find("AndroidAlert")
                ?.SendMessage("On" + button + "ButtonPressed", null, SendMessageOptions.RequireReceiver));
            return true;
        }
    }
}
