// Stand-in for Unity's engine: UnityEngine.Component (a part of a GameObject) and Behaviour (a
// component that can be enabled; Awake / OnEnable / OnDisable are sent from here).
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        [NonSerialized] internal GameObject m_gameObject;

        public GameObject gameObject => m_gameObject;
        public Transform transform => m_gameObject?.m_transform;
        public override string name
        {
            get => m_gameObject != null ? m_gameObject.name : m_name;
            set { if (m_gameObject != null) m_gameObject.name = value; else m_name = value; }
        }

        public T GetComponent<T>() => m_gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => m_gameObject.GetComponents<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => m_gameObject.GetComponentsInChildren<T>(includeInactive);

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => m_gameObject.SendMessage(methodName, value, options);
        public void SendMessage(string methodName, SendMessageOptions options) => m_gameObject.SendMessage(methodName, null, options);

        // Destroying a component: OnDisable, OnDestroy, then it leaves its GameObject.
        internal override void DestroyNow()
        {
            if (m_destroyed) return;
            if (this is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
            if (this is Behaviour b)
            {
                b.TurnOff();
                if (b.m_awoken) Engine.Send(b, Engine.Msg.OnDestroy);
            }
            m_destroyed = true;
            m_gameObject?.m_components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        bool m_enabled = true;
        /// <summary>
        /// Unity's Behaviour exposes isActiveAndEnabled, which this stub does not; m_on holds the
        /// equivalent state instead.
        /// </summary>
        [NonSerialized] internal bool m_awoken, m_on, m_started;

        public bool enabled
        {
            get => m_enabled;
            set { if (m_enabled == value) return; m_enabled = value; Refresh(); }
        }

        internal void Refresh()
        {
            if (m_destroyed || m_gameObject == null) return;
            bool active = m_gameObject.activeInHierarchy;
            if (active && !m_awoken)
            {
                m_awoken = true;
                Engine.Send(this, Engine.Msg.Awake);
                if (m_destroyed) return;
                active = m_gameObject.activeInHierarchy;
            }
            bool on = active && m_enabled;
            if (on && !m_on) { m_on = true; Engine.Send(this, Engine.Msg.OnEnable); }
            else if (!on && m_on) { m_on = false; Engine.Send(this, Engine.Msg.OnDisable); }
            if (!active && this is MonoBehaviour mb) Engine.StopCoroutines(mb, null);
        }

        internal void TurnOff()
        {
            if (m_on) { m_on = false; Engine.Send(this, Engine.Msg.OnDisable); }
            if (this is MonoBehaviour mb) Engine.StopCoroutines(mb, null);
        }
    }
}
