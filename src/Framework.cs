/*
 * Supplies the small UI, service and event layer the pop-up relies on. Service calls post to
 * GameServer and pass its reply to the callback synchronously, before they return. BaseUI wires
 * clicks by attaching a ClickListener and setting its onClick, so a later OnPointerClick runs that
 * handler. EventCenter keeps one multicast delegate per event type, and Broadcast invokes every
 * listener combined under that type with its arguments.
 */
using System;
using System.Collections.Generic;
using Soduko.Interface;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Soduko.Interface { public delegate void CallBack<T>(T arg); }
namespace Soduko.Tool
{
    /// <summary>
    /// Gives null when the reply has no "status" key, and throws InvalidCastException when obj is
    /// not JsonData.
    /// </summary>
    public static class CommonUtil { public static string getStatus(object obj) => ((LitJson.JsonData)obj)["status"]?.ToString(); }
    public static class UnityHelper { public static Transform Find(Transform parent, string path) => parent.Find(path); }
}
namespace Soduko.Service
{
    public class Chapter { public int chapterId, unLockWay; }
    public static class UserService { public static void findUserMoneyByUserId(MonoBehaviour mono, Dictionary<string, object> param, CallBack<object> callBack) => callBack(GameServer.Post("findUserMoneyByUserId", param)); }
    public static class CourseService { public static void saveCourseChapterUnlock(MonoBehaviour mono, Dictionary<string, object> param, CallBack<object> callBack) => callBack(GameServer.Post("saveCourseChapterUnlock", param)); }
}
namespace UIFrameWork
{
    public enum UIFormType { Normal }
    public enum UIFormShowMode { Normal }
    public enum UIFormLucenyType { ImPenetrable }
    public class BaseUI : MonoBehaviour
    {
        public (UIFormType type, UIFormShowMode mode, UIFormLucenyType lucenyType) currentUIType;
        public void RigisterBtnOnClick(Transform btn, CallBack<PointerEventData> onClick) => btn.gameObject.AddComponent<ClickListener>().onClick = onClick;
        public void RigisterBtnOnClick(string path, CallBack<PointerEventData> onClick) => RigisterBtnOnClick(transform.Find(path), onClick);
        public void CloseUI() => gameObject.SetActive(false);
    }
    /// <summary>
    /// A listener whose onClick was never set throws NullReferenceException when clicked.
    /// </summary>
    public class ClickListener : MonoBehaviour, IPointerClickHandler { public CallBack<PointerEventData> onClick; public void OnPointerClick(PointerEventData eventData) => onClick(eventData); }
    public class UIManager { public static UIManager instance = new(); public void ShowTips(string tips) => Debug.Log(tips); }
}
public enum eEventType { PURCHASE_ACCEPT, PURCHASE_SUCCEED }
public static class EventCenter
{
    static Dictionary<eEventType, Delegate> listeners = new();
    /// <summary>
    /// Combining with null yields the listener itself. A listener whose delegate type differs from
    /// those already stored makes Combine throw ArgumentException.
    /// </summary>
    public static void AddListener(eEventType type, Delegate listener) => listeners[type] = Delegate.Combine(listeners.GetValueOrDefault(type), listener);
    /// <summary>
    /// Throws KeyNotFoundException for a type never added. Removing the last listener leaves the
    /// key mapped to null.
    /// </summary>
    public static void RemoveListener(eEventType type, Delegate listener) => listeners[type] = Delegate.Remove(listeners[type], listener);
    /// <summary>
    /// Does nothing without listeners. DynamicInvoke spreads args as parameters, so Program's
    /// single Chapter needs listeners taking one Chapter-compatible parameter.
    /// </summary>
    public static void Broadcast(eEventType type, params object[] args) => listeners.GetValueOrDefault(type)?.DynamicInvoke(args);
}
public class Debuger : Debug { }
