// Stand-ins for Unity, LitJson and the game's server.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json.Nodes;

namespace UnityEngine
{
    /// <summary>
    /// gameObject returns the Transform itself, unlike Unity, where it is a separate GameObject.
    /// </summary>
    public class MonoBehaviour { public Transform transform; public Transform gameObject => transform; }
    public class Transform : MonoBehaviour
    {
        public string name;
        Dictionary<string, Transform> children = new();
        List<MonoBehaviour> components = new();
        public Transform() => transform = this;
        /// <summary>
        /// An unknown path creates and caches a new child instead of giving null as Unity does. The
        /// whole path is one key, so no hierarchy is walked.
        /// </summary>
        public Transform Find(string path) => children.TryGetValue(path, out var child) ? child : children[path] = new() { name = path.Split('/')[^1] };
        /// <summary>
        /// Adds the component when none is found, unlike Unity, which returns null.
        /// </summary>
        public T GetComponent<T>() where T : MonoBehaviour, new() => components.Find(component => component is T) as T ?? AddComponent<T>();
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T { transform = this };
            components.Add(component);
            // Only a non-public Awake declared on T is run. OnEnable and Start are never called,
            // unlike Unity.
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }
        /// <summary>
        /// Only prints the value and changes no state, unlike Unity.
        /// </summary>
        public void SetActive(bool value) => Console.WriteLine($"{name} active: {value}");
    }
    public class Debug { public static void Log(object message) => Console.WriteLine(message); }
}
namespace UnityEngine.UI { public class Text : MonoBehaviour { public string text { set => Console.WriteLine($"{transform.name}: {value}"); } } }
namespace UnityEngine.EventSystems
{
    public class PointerEventData { }
    public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }
}
namespace LitJson { public class JsonData(JsonNode node) { public JsonData this[string key] => node[key] is { } value ? new(value) : null; public override string ToString() => node.ToString(); } }
/// <summary>
/// Ignores param and returns fixed replies: success with zero money for the money query, failure
/// for every other call.
/// </summary>
public static class GameServer { public static LitJson.JsonData Post(string api, Dictionary<string, object> param) => new(JsonNode.Parse(api == "findUserMoneyByUserId" ? """{"status":"success","money":{"userMoney":0}}""" : """{"status":"fail"}""")); }
