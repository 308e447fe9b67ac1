// The device's input for the Player: typed commands, one a line, each carried out between frames through the
// stand-ins' own entry points (EventSystem, EasyTouch, Input, the app's focus and pause, the alert dialogs).
using System;
using System.Globalization;
using System.Linq;
using Cinemachine;
using DRARITEC.ElreVex.Controllers;
using HedgehogTeam.EasyTouch;
using UnityEngine;
using UnityEngine.Android;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Player
{
    public static class Commands
    {
        public const string Help = "frames N | tap PATH | touch PATH | touch X Y | hold PATH N | hold X Y N | swipe X1 Y1 X2 Y2"
                                   + " | pinch D | slide PATH VALUE | key NAME | type PATH TEXT"
                                   + " | focus off|on | pause on|off | pick ok|cancel|neutral | show";

        // Carries out one line; what can't be carried out is printed and the run goes on.
        public static void Execute(string line)
        {
            string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0].StartsWith("#"))
            {
                return;
            }
            Console.Out.WriteLine("> " + line.Trim());
            string why = Run(words[0], words.Skip(1).ToArray());
            if (why != null)
            {
                Console.Out.WriteLine("! " + why);
            }
        }

        private static string Run(string command, string[] args)
        {
            string rest = string.Join(" ", args);
            switch (command)
            {
                case "frames" when args.Length == 1 && int.TryParse(args[0], out int frames):
                    GamePlayer.Run(frames);
                    return null;
                case "tap" when args.Length > 0:
                    GameObject target = GameObject.Find(rest);
                    if (target == null)
                    {
                        return "no such object: " + rest;
                    }
                    EasyTouch.FeedUI(target);
                    return null;
                case "touch" when args.Length == 2 && TryPoint(args, 0, out Vector2 point):
                    EasyTouch.Feed(EasyTouch.EvtType.On_SimpleTap, point);
                    return null;
                case "touch" when args.Length > 0:
                    string why = ScreenPoint(rest, out Vector2 at);
                    if (why == null)
                    {
                        EasyTouch.Feed(EasyTouch.EvtType.On_SimpleTap, at);
                    }
                    return why;
                case "hold" when args.Length == 3 && TryPoint(args, 0, out Vector2 held) && int.TryParse(args[2], out int heldFrames):
                    Hold(held, heldFrames);
                    return null;
                case "hold" when args.Length > 1 && int.TryParse(args[args.Length - 1], out int holdFrames):
                    string whyNot = ScreenPoint(string.Join(" ", args.Take(args.Length - 1)), out Vector2 pathPoint);
                    if (whyNot == null)
                    {
                        Hold(pathPoint, holdFrames);
                    }
                    return whyNot;
                case "swipe" when args.Length == 4 && TryPoint(args, 0, out Vector2 from) && TryPoint(args, 2, out Vector2 to):
                    EasyTouch.Feed(EasyTouch.EvtType.On_Swipe, to, to - from);
                    return null;
                case "pinch" when args.Length == 1 && float.TryParse(args[0], NumberStyles.Float, CultureInfo.InvariantCulture, out float delta):
                    EasyTouch.Feed(EasyTouch.EvtType.On_Pinch, new Vector2(Screen.width / 2f, Screen.height / 2f), default, 2, delta);
                    return null;
                case "slide" when args.Length > 1 && float.TryParse(args[args.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out float slid):
                    return Slide(string.Join(" ", args.Take(args.Length - 1)), slid);
                case "key" when args.Length == 1 && Enum.TryParse(args[0], true, out KeyCode key):
                    Input.SetKeyDown(key);
                    GamePlayer.Run(1);
                    return null;
                case "type" when args.Length > 1:
                    InputField field = GameObject.Find(args[0])?.GetComponent<InputField>();
                    if (field == null)
                    {
                        return "no input field: " + args[0];
                    }
                    field.text = string.Join(" ", args.Skip(1));
                    return null;
                case "focus" when rest == "on" || rest == "off":
                    PlayerLoop.ApplicationFocus(rest == "on");
                    return null;
                case "pause" when rest == "on" || rest == "off":
                    PlayerLoop.ApplicationPause(rest == "on");
                    return null;
                case "pick" when Enum.TryParse(rest, true, out AlertButton button):
                    return AlertManager.Pick(button) ? null : "no open dialog with a " + rest + " button";
                case "show":
                    Show();
                    return null;
                default:
                    return "can't do that; commands: " + Help;
            }
        }

        // A world object's screen point through the touch camera.
        private static string ScreenPoint(string path, out Vector2 point)
        {
            point = default;
            GameObject touched = GameObject.Find(path);
            Camera camera = EasyTouch.instance.touchCameras.Select(c => c.camera).FirstOrDefault(c => c != null && c.isActiveAndEnabled) ?? Camera.main;
            if (touched == null || camera == null)
            {
                return touched == null ? "no such object: " + path : "no touch camera";
            }
            point = camera.WorldToScreenPoint(touched.transform.position);
            return null;
        }

        // A finger held still for N frames, then lifted.
        private static void Hold(Vector2 point, int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                EasyTouch.Feed(EasyTouch.EvtType.On_TouchDown, point);
                GamePlayer.Run(1);
            }
            EasyTouch.Feed(EasyTouch.EvtType.On_TouchUp, point);
        }

        // A drag on a slider to the point of that value along it, from its left edge.
        private static string Slide(string path, float value)
        {
            Slider slider = GameObject.Find(path)?.GetComponent<Slider>();
            if (slider == null)
            {
                return "no slider at: " + path;
            }
            var rect = (RectTransform)slider.transform;
            float along = (value - slider.minValue) / (slider.maxValue - slider.minValue);
            EventSystem.Drag(slider.gameObject, new Vector2(along * (rect.offsetMax.x - rect.offsetMin.x), 0f));
            return null;
        }

        private static bool TryPoint(string[] args, int at, out Vector2 point)
        {
            bool ok = float.TryParse(args[at], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
                      & float.TryParse(args[at + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out float y);
            point = new Vector2(x, y);
            return ok;
        }

        // The visible windows with their texts, active buttons and toggles, the playable characters' positions, the cameras
        // with their live virtual cameras, the open dialog and the scheduled notifications.
        private static void Show()
        {
            foreach (Component window in GamePlayer.VisibleWindowObjects)
            {
                Console.Out.WriteLine("Window " + Path(window.transform));
                foreach (Text text in window.GetComponentsInChildren<Text>().Where(t => !string.IsNullOrEmpty(t.text)))
                {
                    Console.Out.WriteLine($"  text {Path(text.transform)}: {text.text}");
                }
                foreach (Button button in window.GetComponentsInChildren<Button>().Where(b => b.interactable))
                {
                    Console.Out.WriteLine("  button " + Path(button.transform));
                }
                foreach (Toggle toggle in window.GetComponentsInChildren<Toggle>().Where(t => t.interactable))
                {
                    Console.Out.WriteLine($"  toggle {Path(toggle.transform)}: {(toggle.isOn ? "on" : "off")}");
                }
                foreach (Slider slider in window.GetComponentsInChildren<Slider>())
                {
                    Console.Out.WriteLine($"  slider {Path(slider.transform)}: {slider.value.ToString("0.00", CultureInfo.InvariantCulture)}");
                }
            }
            foreach (PlayableCharController character in Object.FindObjectsOfType<PlayableCharController>())
            {
                Console.Out.WriteLine($"Character {Path(character.transform)} at {Format(character.transform.position)}");
            }
            foreach (CinemachineBrain brain in Object.FindObjectsOfType<CinemachineBrain>())
            {
                string live = string.Join(", ", Object.FindObjectsOfType<CinemachineVirtualCameraBase>()
                    .Where(c => CinemachineCore.Instance.IsLive(c)).Select(c => Path(c.transform)));
                Console.Out.WriteLine($"Camera {Path(brain.transform)} at {Format(brain.transform.position)}, live: {live}");
            }
            AlertDialog dialog = AlertManager.Open;
            if (dialog != null)
            {
                Console.Out.WriteLine($"Dialog: {dialog.Title}: {dialog.Message} [ok: {dialog.OkText}] [cancel: {dialog.CancelText}] [neutral: {dialog.NeutralText}]");
            }
            foreach (LocalNotification notification in UnityNotificationManager.Notifications)
            {
                Console.Out.WriteLine($"Notification {notification.Id} at {notification.FireTime:yyyy-MM-dd HH:mm:ss}: {notification.Title}: {notification.Message}");
            }
        }

        private static string Format(Vector3 v)
            => string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", v.x, v.y, v.z);

        private static string Path(Transform t) => t.parent == null ? t.name : Path(t.parent) + "/" + t.name;
    }
}
