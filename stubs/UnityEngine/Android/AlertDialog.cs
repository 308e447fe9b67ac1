// A native alert dialog that the AlertManager stand-in has shown: its texts and, once picked, the answer.
namespace UnityEngine.Android
{
    public enum AlertButton
    {
        Ok,
        Cancel,
        Neutral
    }

    public sealed class AlertDialog
    {
        public string Title;
        public string Message;
        public string OkText;
        public string CancelText;
        public string NeutralText;
        public AlertButton? Answer;

        public string TextOf(AlertButton button) =>
            button == AlertButton.Ok ? OkText : button == AlertButton.Cancel ? CancelText : NeutralText;
    }
}
