// Stand-in for the person at the mouse and keyboard (Unity engine input devices and the screen): the renderer draws nothing,
// so typed lines (standard input, or any TextReader) act on the scene in the frame loop, and "screens" prints what would be
// seen - the active objects with a text or a control, by path. A placeholder made for a serialized field is named after the
// field without its "m_", and a path may name it either way ("LoginUI/m_loginButton" or "LoginUI/loginButton"); an
// instantiated object may be named without its "(Clone)" (named with it, only an instance matches); "name#2" names the
// second active child of that name.
//   click <path>          a left click on the object (pointer down, up, then click: e.g. Button.onClick)
//   rightclick <path>     a right click on the object
//   type <path> <text>    selects the InputField, sets its text, then ends the edit (onValueChanged, onEndEdit); a key
//                         pressed next goes to the selected field; a Slider's value
//   key <KeyCode>         presses and releases a key (Return, Escape, Tab...)
//   drag <path> [<path>]  drags the object and drops it in place (its IBeginDragHandler, IDragHandler, IEndDragHandler
//                         components); with a second path, drops it on that object half a second later (the mouse is over
//                         it: a world object seen through the main camera, a UI object where it is on the screen)
//   screens               prints the active objects with their texts and controls (greyed-out ones marked "disabled", a
//                         slider with its value)
//   quit                  Application.Quit()
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class TypedInput
    {
        static TextWriter s_out = Console.Out;

        /// <summary>Reads lines from `input` on a background thread; each runs on the frame loop. Answers go to `output`.</summary>
        public static void Start(TextReader input, TextWriter output)
        {
            s_out = output;
            new Thread(() => Read(input)) { IsBackground = true, Name = "TypedInput" }.Start();
        }

        static void Read(TextReader input)
        {
            string line;
            while ((line = input.ReadLine()) != null)
            {
                var command = line.Trim();
                if (command.Length == 0) continue;
                var done = new ManualResetEventSlim();
                KeyCode released = KeyCode.None;
                EngineLoop.Post(() =>
                {
                    try { released = Execute(command); }
                    finally { done.Set(); }
                });
                done.Wait();
                if (s_drop != null)
                {
                    // the drop, once the frames have seen the mouse over the target for as long as a person's drag takes
                    int dragged = Time.frameCount;
                    while (Time.frameCount < dragged + 2 || !DropDue) Thread.Sleep(5);
                    var drop = new ManualResetEventSlim();
                    EngineLoop.Post(() => { try { Drop(); } finally { drop.Set(); } });
                    drop.Wait();
                }
                if (released == KeyCode.None) continue;
                int frame = Time.frameCount;
                while (Time.frameCount == frame) Thread.Sleep(5);
                EngineLoop.Post(() => Input.SetKey(released, false));
            }
        }

        /// <summary>Runs one typed line now (on the frame loop's thread); returns the key it left pressed, if any.</summary>
        public static KeyCode Execute(string line)
        {
            var words = line.Trim().Split(new[] { ' ' }, 2);
            var rest = words.Length > 1 ? words[1].Trim() : string.Empty;
            switch (words[0].ToLowerInvariant())
            {
                case "click":
                    Click(rest);
                    return KeyCode.None;
                case "rightclick":
                    Click(rest, PointerEventData.InputButton.Right);
                    return KeyCode.None;
                case "type":
                    var parts = rest.Split(new[] { ' ' }, 2);
                    Type(parts[0], parts.Length > 1 ? parts[1] : string.Empty);
                    return KeyCode.None;
                case "key":
                    KeyCode key;
                    if (!Enum.TryParse(rest, true, out key)) { s_out.WriteLine("no key named '{0}'", rest); return KeyCode.None; }
                    Input.SetKey(key, true);
                    return key;
                case "drag":
                    var paths = rest.Split(new[] { ' ' }, 2);
                    if (paths.Length > 1) Drag(paths[0], paths[1].Trim());
                    else Drag(rest);
                    return KeyCode.None;
                case "screens":
                    s_out.Write(Screens());
                    return KeyCode.None;
                case "quit":
                    Application.Quit();
                    return KeyCode.None;
                default:
                    s_out.WriteLine("commands: click <path> | rightclick <path> | drag <path> [<path>] | type <path> <text> | key <KeyCode> | screens | quit");
                    return KeyCode.None;
            }
        }

        public static bool Click(string path, PointerEventData.InputButton button = PointerEventData.InputButton.Left)
        {
            var go = Find(path);
            if (go == null) { s_out.WriteLine("no active object at '{0}'", path); return false; }
            var data = new PointerEventData(EventSystem.current) { button = button };
            // as a mouse click: pressed, released, then clicked
            var pressed = ExecuteEvents.Execute(go, data, ExecuteEvents.pointerDownHandler);
            pressed |= ExecuteEvents.Execute(go, data, ExecuteEvents.pointerUpHandler);
            if (!ExecuteEvents.Execute(go, data, ExecuteEvents.pointerClickHandler) && !pressed)
                s_out.WriteLine("'{0}' takes no click", path);
            return true;
        }

        public static bool Drag(string path)
        {
            var go = Find(path);
            if (go == null) { s_out.WriteLine("no active object at '{0}'", path); return false; }
            var data = new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Left, dragging = true };
            var dragged = ExecuteEvents.Execute(go, data, ExecuteEvents.beginDragHandler);
            dragged |= ExecuteEvents.Execute(go, data, ExecuteEvents.dragHandler);
            data.dragging = false;
            dragged |= ExecuteEvents.Execute(go, data, ExecuteEvents.endDragHandler);
            if (!dragged) s_out.WriteLine("'{0}' takes no drag", path);
            return true;
        }

        static GameObject s_dragged, s_target;
        static Action s_drop;
        static float s_dragTime;

        /// <summary>How long a drag holds the mouse over its target before the drop (game time).</summary>
        public const float DragSeconds = 0.5f;

        /// <summary>True once the drag begun has held long enough to be dropped.</summary>
        public static bool DropDue { get { return Time.time >= s_dragTime + DragSeconds; } }

        /// <summary>Begins dragging the object at the first path and moves the mouse over the one at the second; Drop ends it.</summary>
        public static bool Drag(string from, string to)
        {
            var dragged = Find(from);
            var target = Find(to);
            if (dragged == null || target == null) { s_out.WriteLine("no active object at '{0}'", dragged == null ? from : to); return false; }
            s_dragged = dragged;
            s_target = target;
            s_dragTime = Time.time;
            var data = new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Left, position = ScreenPoint(dragged) };
            ExecuteEvents.Execute(dragged, data, ExecuteEvents.beginDragHandler);
            Input.mousePosition = ScreenPoint(target);
            foreach (var c in target.GetComponents<MonoBehaviour>()) Messages.Call(c, "OnMouseEnter", null);
            data.position = Input.mousePosition;
            ExecuteEvents.Execute(dragged, data, ExecuteEvents.dragHandler);
            s_drop = Drop;
            return true;
        }

        /// <summary>Drops what Drag took where the mouse is.</summary>
        public static void Drop()
        {
            s_drop = null;
            if (s_dragged == null) return;
            var data = new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Left, position = Input.mousePosition };
            ExecuteEvents.Execute(s_dragged, data, ExecuteEvents.dragHandler);
            ExecuteEvents.Execute(s_dragged, data, ExecuteEvents.endDragHandler);
            if (s_target != null)
                foreach (var c in s_target.GetComponents<MonoBehaviour>()) Messages.Call(c, "OnMouseExit", null);
            s_dragged = s_target = null;
        }

        /// <summary>Where the object is on the screen: a UI object's position, a world object through the main camera.</summary>
        static Vector3 ScreenPoint(GameObject go)
        {
            var camera = Camera.main;
            for (var t = go.transform; t != null; t = t.parent)
                if (t.gameObject.m_components.Exists(c => c is Canvas)) camera = null;
            if (camera == null) return go.transform.position;
            return camera.WorldToScreenPoint(go.transform.position);
        }

        public static bool Type(string path, string text)
        {
            var go = Find(path);
            var slider = go == null ? null : go.GetOwnComponent(typeof(Slider)) as Slider;
            float number;
            if (slider != null && float.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number))
            {
                slider.value = number; // as dragging its handle there
                return true;
            }
            var field = go == null ? null : go.GetComponent<InputField>();
            if (field == null) { s_out.WriteLine("no active input field at '{0}'", path); return false; }
            if (EventSystem.current != null) EventSystem.current.SetSelectedGameObject(go);
            field.text = text;
            field.onEndEdit.Invoke(field.text);
            return true;
        }

        /// <summary>The active object at the path: its first name is any active object's, the next ones children's.</summary>
        public static GameObject Find(string path)
        {
            var names = path.Trim('/').Split('/');
            foreach (var go in EngineLoop.AllGameObjects())
            {
                if (!go.activeInHierarchy || !Matches(go.name, names[0])) continue;
                var found = Descend(go.transform, names, 1);
                if (found != null) return found;
            }
            return null;
        }

        static GameObject Descend(Transform t, string[] names, int index)
        {
            if (index == names.Length) return t.gameObject;
            // "name#3": the third active child of that name (objects made from one template are named alike)
            int nth = 0, hash = names[index].LastIndexOf('#');
            var name = hash > 0 && int.TryParse(names[index].Substring(hash + 1), out nth) ? names[index].Substring(0, hash) : names[index];
            var numbered = nth > 0;
            foreach (Transform child in t)
                if (child.gameObject.activeInHierarchy && Matches(child.name, name) && (!numbered || --nth == 0))
                {
                    var found = Descend(child, names, index + 1);
                    if (found != null || numbered) return found;
                }
            return null;
        }

        static bool Matches(string name, string typed)
        {
            if (typed.EndsWith("(Clone)")) return name == typed; // an instance, not the template it was made from
            if (name.EndsWith("(Clone)")) name = name.Substring(0, name.Length - "(Clone)".Length);
            return name == typed || typed.StartsWith("m_") && name == typed.Substring(2);
        }

        /// <summary>Every active object that shows a text or takes input, by path: "path [Button]", "path: text".</summary>
        public static string Screens()
        {
            var sb = new StringBuilder();
            foreach (var go in EngineLoop.AllGameObjects())
                if (go.transform.parent == null && go.activeInHierarchy) Print(go.transform, go.name, sb);
            return sb.ToString();
        }

        static void Print(Transform t, string path, StringBuilder sb)
        {
            var go = t.gameObject;
            var controls = new List<string>();
            string text = null;
            foreach (var c in go.GetComponents<Component>())
            {
                var b = c as Behaviour;
                if (b != null && !b.isActiveAndEnabled) continue;
                if (c is InputField) text = ((InputField)c).text;
                else if (c is Text && text == null) text = ((Text)c).text;
                else if (c is Slider) text = ((Slider)c).value.ToString(System.Globalization.CultureInfo.InvariantCulture);
                if (c is Selectable) controls.Add(((Selectable)c).IsInteractable() ? c.GetType().Name : c.GetType().Name + " disabled");
            }
            if (controls.Count > 0 || !string.IsNullOrEmpty(text))
            {
                sb.Append(path);
                if (controls.Count > 0) sb.Append(" [").Append(string.Join(", ", controls.ToArray())).Append(']');
                if (!string.IsNullOrEmpty(text)) sb.Append(": ").Append(text.Replace("\n", " "));
                sb.AppendLine();
            }
            foreach (Transform child in t)
                if (child.gameObject.activeInHierarchy) Print(child, path + "/" + child.name, sb);
        }
    }
}
