// Stands in for the Java class net.agasper.unitynotification.NotificationAction: a notification button that
// sends its identifier to a method of a named GameObject when pressed.
namespace UnityEngine.Android
{
    [JavaClass("net.agasper.unitynotification.NotificationAction")]
    public sealed class NotificationAction
    {
        public string Identifier { get; private set; }
        public string Title { get; private set; }
        public string Icon { get; private set; }
        public bool Foreground { get; private set; }
        public string GameObject { get; private set; }
        public string HandlerMethod { get; private set; }

        public void SetIdentifier(string value) => Identifier = value;

        public void SetTitle(string value) => Title = value;

        public void SetIcon(string value) => Icon = value;

        public void SetForeground(bool value) => Foreground = value;

        public void SetGameObject(string value) => GameObject = value;

        public void SetHandlerMethod(string value) => HandlerMethod = value;
    }
}
