// Stand-in for the Unity player of a built game (and its Java side, com.unity3d.player.UnityPlayer):
// builds the scene, runs Awake, Start and Update, delivers UnitySendMessage, and takes the
// player's input (clicks, toggles, typing, taps) on controls named by their field path from Ui_Manager.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace com.unity3d.player
{
    public static class UnityPlayer
    {
        static readonly string[] roots = { "Ui_Manager", "InAppManager", "Level_Manager", "Audio_Manager", "Shop_Manager", "ShareManager" };
        static Dictionary<Type, Component> rootComponents;
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Builds the scene of the game assembly, then runs all Awake, then all Start.</summary>
        public static void Load()
        {
            GameObject.all.Clear();
            Time.timeScale = 1f;
            Assembly game = Assembly.Load("Game");
            rootComponents = new Dictionary<Type, Component>();
            foreach (string name in roots)
            {
                GameObject root = new GameObject(name);
                if (name == "Ui_Manager") root.tag = "Ui_Manager";
                rootComponents[game.GetType(name)] = root.AddComponent(game.GetType(name));
            }
            foreach (Component c in rootComponents.Values.ToList()) Fill(c);
            // Awake and Start run on every component, inactive or disabled ones too; Unity skips
            // Awake on inactive objects and delays Start on a disabled script until it is enabled.
            Call("Awake");
            Call("Start");
        }

        static void Fill(object target)
        {
            foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object value = f.GetValue(target);
                if (value is IList array && f.FieldType.IsArray)
                {
                    for (int i = 0; i < array.Count; i++)
                        if (array[i] == null) array[i] = Make(f.FieldType.GetElementType(), f.Name + "[" + i + "]");
                }
                else if (value == null)
                {
                    f.SetValue(target, Make(f.FieldType, f.Name));
                }
                else if (f.FieldType.IsDefined(typeof(SerializableAttribute), false) && f.FieldType.IsClass && f.FieldType != typeof(string))
                {
                    Fill(value);
                }
            }
        }

        static object Make(Type type, string name)
        {
            if (rootComponents.TryGetValue(type, out Component root)) return root;
            if (type == typeof(GameObject)) return new GameObject(name);
            if (type == typeof(AudioClip)) return new AudioClip { name = name };
            if (!typeof(Component).IsAssignableFrom(type)) return null;
            Component c = new GameObject(name).AddComponent(type);
            if (type.IsSubclassOf(typeof(MonoBehaviour)) && type.Assembly != typeof(UnityPlayer).Assembly) Fill(c);
            return c;
        }

        static void Call(string method, bool activeOnly = false)
        {
            foreach (GameObject g in GameObject.all.ToList())
                foreach (Component c in g.components.ToList())
                    if (!activeOnly || (g.activeSelf && c is Behaviour b && b.enabled))
                        c.GetType().GetMethod(method, Any, System.Type.EmptyTypes)?.Invoke(c, null);
        }

        /// <summary>Runs frames of 1/8 s for the given seconds; deltaTime follows Time.timeScale.</summary>
        public static void Frame(float seconds)
        {
            for (int i = 0; i < Math.Max(1, (int)Math.Round(seconds * 8)); i++)
            {
                Time.deltaTime = 0.125f * Time.timeScale;
                Call("Update", true);
            }
        }

        public static void UnitySendMessage(string objectName, string methodName, string arg)
        {
            // Delivers the message at once, inside the caller's call; UnitySendMessage from Java
            // queues it for Unity's main thread, so there it runs later.
            GameObject target = GameObject.Find(objectName);
            if (target == null) Debug.Log("UnitySendMessage: no object " + objectName);
            else target.SendMessage(methodName, arg);
        }

        /// <summary>The object at a field path from Ui_Manager, such as main_Gui.playLevels_Btn or
        /// setUpArmy_Gui.level_Btns.2 (an array item).</summary>
        public static object Resolve(string path)
        {
            object o = GameObject.FindGameObjectWithTag("Ui_Manager").components[1];
            foreach (string part in path.Split('.'))
            {
                o = o is IList list ? list[int.Parse(part)] : o.GetType().GetField(part, Any)?.GetValue(o);
                if (o == null) throw new ArgumentException("no control at " + path);
            }
            return o;
        }

        static T Control<T>(string path) where T : Selectable
        {
            T control = (T)Resolve(path);
            if (control.interactable && control.gameObject.activeSelf) return control;
            Debug.Log(path + " can't be used now");
            return null;
        }

        public static void Click(string path) { Control<Button>(path)?.onClick.Invoke(); }

        public static void SetToggle(string path, bool on)
        {
            Toggle t = Control<Toggle>(path);
            if (t != null) t.isOn = on;
        }

        public static void Type(string path, string text)
        {
            InputField field = Control<InputField>(path);
            if (field != null) field.text = text;
        }

        /// <summary>A touch at (x, y), seen by Input during one frame.</summary>
        public static void Tap(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.tapped = true;
            Frame(0.125f);
            Input.tapped = false;
        }
    }
}
