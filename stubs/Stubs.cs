// Plain stand-ins for the Unity engine, the game (FistVR) and BepInEx, which are not rebuilt: only what is called.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine
{
    public struct Vector3 { public static Vector3 zero; }
    public struct Quaternion { public static Quaternion identity; }
    public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }
    public class Object
    {
        static readonly List<Object> made = new List<Object>();
        public Object() { made.Add(this); }
        /// <summary>
        /// Gives the most recently constructed T, or null if none. Unity instead searches only
        /// active objects in loaded scenes.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Object => (T)made.FindLast(o => o is T);
    }
    public class Component : Object { public GameObject gameObject; }
    public class Transform { public Transform parent; public Vector3 localPosition; public Quaternion localRotation; }
    public class MonoBehaviour : Component { }
    public class Collider : Component { public bool enabled = true; public bool isTrigger; }
    public class SphereCollider : Collider { }
    public class Rigidbody : Component { }
    public class GameObject : Object
    {
        public Transform transform = new Transform();
        public GameObject gameObject => this;
        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            // Only a public Awake is found and invoked. Unity also calls a non-public Awake, and
            // then OnEnable.
            type.GetMethod("Awake")?.Invoke(component, null);
            return component;
        }
        public T AddComponent<T>() where T : Component => (T)this.AddComponent(typeof(T));
    }
}

namespace FistVR
{
    public struct HandInput { public float FingerCurl_Thumb, FingerCurl_Index, FingerCurl_Middle, FingerCurl_Ring, FingerCurl_Pinky; }
    public class FVRViveHand : MonoBehaviour { public HandInput Input; public FVRPhysicalObject CurrentInteractable; public FVRQuickBeltSlot CurrentHoveredQuickbeltSlot; public void Start() { } }
    public class FVRQuickBeltSlot { public FVRPhysicalObject CurObject; }
    public class FVRPhysicalObject : MonoBehaviour { public FVRQuickBeltSlot m_quickbeltSlot; }
    public class FVRFireArmMagazine : FVRPhysicalObject { }
    public class Handgun : FVRPhysicalObject { public FVRFireArmMagazine Magazine; public virtual void UpdateInteraction(FVRViveHand hand) { } }
}

namespace BepInEx
{
    public class BaseUnityPlugin : MonoBehaviour { }
    public class BepInPlugin : Attribute { public BepInPlugin(string GUID, string Name, string Version) { } }
}
