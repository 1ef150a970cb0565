/*
 * Event-system input module that reads input through SuperInput so recorded values can stand in
 * for live ones. In normal play Process runs touch, left-mouse and navigation handling and then
 * has RecordManager sample the frame; during replay Process does nothing and RecordManager.Read
 * drives the same steps through MutiProcess once per due record. ProcessMouseEvent handles only
 * the left button and remembers the object under it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

[AddComponentMenu("Event/SuperInputModule")]
public class SuperInputModule : StandaloneInputModule
{
    /// <summary>
    /// When the Application boots, take the standard Input Module and replace it w/ a SuperInput object.
    /// </summary>
    void Awake()
    {
        // inputOverride makes the base module read from SuperInput instead of Unity's Input, which
        // is what lets replay substitute values.
        inputOverride = gameObject.AddComponent<SuperInput>();
    }
    /// <summary>
    /// Processes one step of replayed input
    /// </summary>

    public void MutiProcess()
    {
        // Same steps as Process but without the replay check or the Write call, so replayed input
        // is not recorded again.
        if (!eventSystem.isFocused)
            return;

        bool usedEvent = SendUpdateEventToSelectedObject();

        if (!ProcessTouchEvents() && input.mousePresent)
        {
            ProcessMouseEvent(0);
        }

        if (eventSystem.sendNavigationEvents)
        {
            if (!usedEvent)
                usedEvent |= SendMoveEventToSelectedObject();

            if (!usedEvent)
                SendSubmitEventToSelectedObject();
        }
    }

    private GameObject m_myCurrentFocusedGameObject;
    public override void Process()
    {
        // Live frames are skipped during replay so real input cannot mix with recorded input.
        if(RecordManager.instance.isReplaying)
        {
            return;
        }
        if (!eventSystem.isFocused)
            return;

        bool usedEvent = SendUpdateEventToSelectedObject();

        if (!ProcessTouchEvents() && input.mousePresent)
        {
            ProcessMouseEvent(0);
        }

        if (eventSystem.sendNavigationEvents)
        {
            if (!usedEvent)
                usedEvent |= SendMoveEventToSelectedObject();

            if (!usedEvent)
                SendSubmitEventToSelectedObject();
        }

        //记录;
        RecordManager.instance.Write();
    }

    /// <summary>
    /// Basically, copy (trimmed) from the Base version, but only the left button is processed
    /// </summary>
    protected void ProcessMouseEvent(int id)
    {
        var mouseData = GetMousePointerEventData(id);
        var leftButtonData = mouseData.GetButtonState(PointerEventData.InputButton.Left).eventData;

        // Kept for GetCurrentFocusedGameObject: the left button's current raycast target.
        m_myCurrentFocusedGameObject = leftButtonData.buttonData.pointerCurrentRaycast.gameObject;

        // Process the first mouse button fully
        ProcessMousePress(leftButtonData);
        ProcessMove(leftButtonData.buttonData);
        ProcessDrag(leftButtonData.buttonData);    
        
        var strOld = JsonUtility.ToJson(leftButtonData.buttonData, true);

        var strRemove = JsonUtility.ToJson(leftButtonData.buttonData, false);

        // Scroll goes to the nearest IScrollHandler up the hierarchy of the object under the
        // pointer, only when the delta is non-zero.
        if (!Mathf.Approximately(leftButtonData.buttonData.scrollDelta.sqrMagnitude, 0.0f))
        {
            var scrollHandler = ExecuteEvents.GetEventHandler<IScrollHandler>(leftButtonData.buttonData.pointerCurrentRaycast.gameObject);
            ExecuteEvents.ExecuteHierarchy(scrollHandler, leftButtonData.buttonData, ExecuteEvents.scrollHandler);
        }
    }

    protected GameObject GetCurrentFocusedGameObject()
    {
        return m_myCurrentFocusedGameObject;
    }

    /// <summary>
    /// Do the same thing as the parent, skipping indirect touches.
    /// </summary>
    /// <returns></returns>
    bool ProcessTouchEvents()
    {
        // input is the SuperInput override, so during replay touchCount is the recorded count.
        for (int i = 0; i < input.touchCount; ++i)
        {
            Touch touch = input.GetTouch(i);

            if (touch.type == TouchType.Indirect)
                continue;

            bool released;
            bool pressed;
            var pointer = GetTouchPointerEventData(touch, out pressed, out released);

            ProcessTouchPress(pointer, pressed, released);

            // A released touch drops its pointer data instead of moving or dragging.
            if (!released)
            {
                ProcessMove(pointer);
                ProcessDrag(pointer);
            }
            else
                RemovePointerData(pointer);
        }
        // True when any touch exists, which makes the caller skip mouse processing that frame.
        return input.touchCount > 0;
    }
}
