// A plain stand-in for the Unity engine, not Unity itself: only the engine members that the
// game's code calls, so that it builds and runs outside the editor.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            // As in Unity, a component's Awake runs when it is added.
            MethodInfo awake = typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            awake?.Invoke(component, null);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }

            return default(T);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    /// <summary>Stands for the controller asset: its name and its layer-0 states, true for a state with a clip.</summary>
    public class RuntimeAnimatorController : Object
    {
        public readonly Dictionary<string, bool> states = new Dictionary<string, bool>();

        public RuntimeAnimatorController(string name)
        {
            this.name = name;
        }
    }

    public struct AnimatorStateInfo
    {
        public string state;
        public float normalizedTime;

        public bool IsName(string name)
        {
            return state == name;
        }
    }

    public class Animator : Component
    {
        public RuntimeAnimatorController runtimeAnimatorController;
        public float speed = 1f;
        private AnimatorStateInfo current;

        public static int StringToHash(string name)
        {
            return name.GetHashCode();
        }

        public bool HasState(int layer, int stateHash)
        {
            return layer == 0 && runtimeAnimatorController.states.Keys.Any(state => StringToHash(state) == stateHash);
        }

        public void Play(string stateName, int layer, float normalizedTime)
        {
            if (layer == 0 && runtimeAnimatorController.states.ContainsKey(stateName))
            {
                current = new AnimatorStateInfo { state = stateName, normalizedTime = normalizedTime };
            }
        }

        public void SetLayerWeight(int layer, float weight)
        {
            // Weights blend layers on screen; with no renderer there is nothing to blend.
        }

        public int GetCurrentAnimatorClipInfoCount(int layer)
        {
            return layer == 0 && current.state != null && runtimeAnimatorController.states[current.state] ? 1 : 0;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
        {
            return layer == 0 ? current : default(AnimatorStateInfo);
        }
    }

    public static class Mathf
    {
        public static float Min(float a, float b)
        {
            return a < b ? a : b;
        }
    }
}
