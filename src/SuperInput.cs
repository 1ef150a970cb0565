using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// this class is supplied to the InputSystem to replace the default input
/// </summary>
public class SuperInput : BaseInput
{
    /// <summary>
    /// Set on Ctrl+F5 and never cleared, so from then on all input comes from RecordManager.
    /// </summary>
    private bool m_isReplay = false;
    private Event m_testEvent = new Event();
    /// <summary>
    /// Ctrl+F1 starts recording, Ctrl+F5 opens the replay file list and Ctrl+Space toggles pause.
    /// These read Input directly, so they still work during replay.
    /// </summary>
    void Update()
    {
        if(Input.GetKey(KeyCode.LeftControl)&&Input.GetKeyDown(KeyCode.F1))
        {
            RecordManager.instance.StartRecord();
        }

        if(Input.GetKey(KeyCode.LeftControl) && Input.GetKeyDown(KeyCode.F5))
        {
            RecordManager.instance.StartRelpay();
            m_isReplay = true;
        }

        if(Input.GetKey(KeyCode.LeftControl) && Input.GetKeyDown(KeyCode.Space))
        {
            RecordManager.instance.isPause = !RecordManager.instance.isPause;
        }
    }
   

    /// <summary>
    /// Gets the state of a mouse button
    /// </summary>
    public override bool GetMouseButtonDown(int button)
    {
        
        // The button index is ignored during replay; only the left button is recorded.
        if(m_isReplay)
        {
            return RecordManager.instance.GetMouseButtonDown();
        }

        return base.GetMouseButtonDown(button);
    }

    /// <summary>
    /// See if the mouse button is pressed
    /// </summary>
    public override bool GetMouseButtonUp(int button)
    {
        if(m_isReplay)
        {
            return RecordManager.instance.GetMouseButtonUp();
        }
        return base.GetMouseButtonUp(button);
    }

    /// <summary>
    /// The current mouse position on screen
    /// </summary>
    public override Vector2 mousePosition
    {
        get
        {
            if(m_isReplay)
            {
                return RecordManager.instance.GetMousePosition();
            }
            return base.mousePosition;
        }
    }

    /// <summary>
    /// The scroll position for this mouse
    /// </summary>
    public override Vector2 mouseScrollDelta
    {
        get
        {
            if(m_isReplay)
            {
                return RecordManager.instance.GetMouseScrollDelta();
            }
            return base.mouseScrollDelta;
        }
    }

    /// <summary>
    /// how many touches are on the device currently
    /// </summary>
    public override int touchCount
    {
        get
        {
            if(m_isReplay)
            {
                return RecordManager.instance.GetTouchCount();
            }
            return base.touchCount;
        }
    }

    /// <summary>
    /// See if a button was called; I believe this maps to keys on the keyboard.
    /// </summary>
    public override bool GetButtonDown(string buttonName)
    {
        if(m_isReplay)
        {
            return RecordManager.instance.GetButtonDown(buttonName);
        }
        return base.GetButtonDown(buttonName);
    }
}
