/*
 * Keeps one list of key-and-callback registrations on a component found by name, gives each
 * registration an increasing integer id, and removes registrations by that id. BrocastEvent calls
 * every registration whose key matches. RegistEvent, BrocastEvent and RemoveEvent all work on the
 * list that Awake creates.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 本地事件通知管理器
/// </summary>
public class EventManager : MonoBehaviour
{
    
    private class EventInfo
    {
        public int id;
        public string key;
        public Action<string> action;
    }

    private static EventManager _instance = null;

    private int eventId = 0;

    private List<EventInfo> _events;

    public static EventManager GetInstance()
    {
        // Creates the component on the first call. AddComponent is called on whatever Find
        // returns, so the scene must hold a GameObject named "GameManager".
        if (_instance == null)
        {
            _instance = GameObject.Find("GameManager").AddComponent<EventManager>();
        }

        return _instance;
    }

    // Use this for initialization
    void Awake()
    {
        _events = new List<EventInfo>();
    }


    /// <summary>
    /// 注册一个本地消息通知
    /// </summary>
    /// <param name="key"></param>
    /// <param name="action"></param>
    /// <returns></returns>
    public int RegistEvent(string key, Action<string> action)
    {
        EventInfo info = new EventInfo();
        info.id = eventId;
        info.key = key;
        info.action = action;

        _events.Add(info);

        // Ids start at 0 and rise by one per call, so the first registration returns 0 and the
        // second returns 1. The same key may be registered many times, and each registration gets
        // its own id.
        this.eventId++;

        return eventId-1;
    }

    public void BrocastEvent(string key, string param)
    {
        // Runs over a copy, so a handler that removes itself does not make the loop skip the next.
        EventInfo[] events = _events.ToArray();
        for (int i=0;i<events.Length;i++)
        {
            // Keys match by string value, and a null action is skipped. A handler added during a
            // broadcast is not in the copy, so it is first called on the next broadcast.
            if (events[i].key == key)
            {
                events[i].action?.Invoke(param);
            }
        }
    }


    public void RemoveEvent(int id)
    {
        int index = -1;
        for (int i=0;i<_events.Count;i++)
        {
            if (_events[i].id == id)
            {
                index = i;
                break;
            }
        }

        // An unknown or already removed id leaves the list unchanged.
        if (index != -1)
        {
            _events.RemoveAt(index);
        }
    }
}
