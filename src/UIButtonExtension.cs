/*
 * Implements a Unity UI button with extra pointer feedback and click throttling. Pointer handlers
 * set the down and inside flags, then call Down, Up, Enter, Exit or Press, which fire the matching
 * UnityEvents. Down also starts a long-press coroutine and a scale-down animation and brightens
 * the graphic through its material, and Up reverses these. Clicks are dropped when they come too
 * soon after the last accepted click of this button or of any button. A Lua function set through
 * SetLuaEventCallback is told the name of each down, up, enter and exit event.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using LuaInterface;

public class UIButtonExtension : Selectable, IPointerClickHandler, ISubmitHandler, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler
{
    #region Events
    [System.Serializable]
    public class ButtonClickedEvent : UnityEvent { }
    #endregion
    #region Field
	/// <summary>
	/// Holds the last accepted click time in real seconds; -1 lets the first click through.
	/// </summary>
	private float onPressTime = -1;
	/// <summary>
	/// Zero means not yet captured; scale stores transform.localScale here on its first run.
	/// </summary>
	private Vector3 normalScale = Vector3.zero;
	
	/// <summary>
	/// If true, onLongClick repeats every onLongWaitTime seconds while held; otherwise it fires
	/// once per press.
	/// </summary>
	public bool onLongContinue = false;
	public float onLongWaitTime = 1f;

	public bool onPressScale = true;
	/// <summary>
	/// This is the absolute scale while pressed, not a factor of the resting scale.
	/// </summary>
	public Vector3 onPressScaleValue = new Vector3(0.9f, 0.9f, 0.9f);
	[HideInInspector]
	public float scaleAnimTime = 0.1f;

	public bool onPressBrightness = true;
	/// <summary>
	/// Written to the material's _PressBrightness on press; Up writes 1 back.
	/// </summary>
	public float onPressBrightnessValue = 1.5f;
	
	public float onPressWaitTime = 0.1f;

	/// <summary>
	/// Static, so shared by every button: after any accepted click, all buttons ignore clicks for
	/// this many real seconds.
	/// </summary>
	public static float onPressGlobalWaitTime = 0.3f;
	private static float onPressGlobalTime = -1;
	
	public float onDisabledBrightnessValue = 0.9f;
	public float onDisabledSaturationValue = 0.1f;

    [SerializeField]
    private ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
	[SerializeField]
	private ButtonClickedEvent m_OnLongClick = new ButtonClickedEvent();
	[SerializeField]
	private ButtonClickedEvent m_OnDown = new ButtonClickedEvent();
	[SerializeField]
	private ButtonClickedEvent m_OnUp = new ButtonClickedEvent();
	[SerializeField]
	private ButtonClickedEvent m_OnEnter = new ButtonClickedEvent();
	[SerializeField]
	private ButtonClickedEvent m_OnExit = new ButtonClickedEvent();

	private LuaFunction luaEventCallback;
	/// <summary>
	/// Keeps the running long-press coroutine so Up can stop it.
	/// </summary>
	private System.Collections.IEnumerator growing;
	private Material pressMaterial;
    #endregion
    #region Get & Set
	public bool isDown {
		get {
			return isPointerDown;
		}
	}
	
	public bool isEnter {
		get {
			return isPointerInside;
		}
	}

    public ButtonClickedEvent onClick
    {
        get { return m_OnClick; }
        set { m_OnClick = value; }
    }

	public ButtonClickedEvent onLongClick
	{
		get { return m_OnLongClick; }
		set { m_OnLongClick = value; }
	}

	public ButtonClickedEvent onDown
	{
		get { return m_OnDown; }
		set { m_OnDown = value; }
	}

	public ButtonClickedEvent onUp
	{
		get { return m_OnUp; }
		set { m_OnUp = value; }
	}

	public ButtonClickedEvent onEnter
	{
		get { return m_OnEnter; }
		set { m_OnEnter = value; }
	}

	public ButtonClickedEvent onExit
	{
		get { return m_OnExit; }
		set { m_OnExit = value; }
	}
	#endregion
    #region Method
	protected UIButtonExtension()
	{
	}

	protected override void Awake()
	{
		base.Awake();
	}

    /// <summary>
    /// Only one Lua function is held, and a new one replaces the previous.
    /// </summary>
    public void SetLuaEventCallback(LuaFunction func)
    {
        ClearLuaEventCallback();
        luaEventCallback = func;
    }

    public void ClearLuaEventCallback()
    {
        luaEventCallback = null;
    }
	
	private void Press()
	{
		if (!IsActive() || !IsInteractable())
			return;

		//防止全局快速点击切界面
		if (Time.realtimeSinceStartup - onPressGlobalTime < onPressGlobalWaitTime)
		{
			return;
		}

		if(Time.realtimeSinceStartup - onPressTime < onPressWaitTime)
			return;
		// Both stamps use real time, so the throttle still works while Time.timeScale is zero. For
		// example, a click accepted at 10.0 s blocks clicks on every button until 10.3 s. With the
		// default values, the per-button 0.1 s wait never blocks anything the global wait lets
		// through.
		onPressGlobalTime = Time.realtimeSinceStartup;
		onPressTime = Time.realtimeSinceStartup;
		m_OnClick.Invoke();
	}

	private void Down(){
		if (!IsActive() || !IsInteractable()){
			return;
		}
		
		m_OnDown.Invoke();
		// StartCoroutine runs grow at once up to its first yield. This sets downTime before the
		// scale coroutine started next reads it.
		StartCoroutine(growing = grow());
		if (onPressScale){
			StartCoroutine(scale(true));
		}
		
		if (onPressBrightness){
			SetLight(onPressBrightnessValue);
		}
	}
	
	private void Up(){
		// Requires isDown, which is why OnPointerUp calls Up before clearing isPointerDown.
		if (!IsActive() || !IsInteractable() || !isDown){
			return;
		}
		
		m_OnUp.Invoke();
		// Ends the long-press timer, also when the pointer leaves while held.
		if (growing != null) StopCoroutine(growing);
		StartCoroutine(scale(false));
		SetLight(1f);
	}
	
	private void Enter(){
		if (!IsActive()){
			return;
		}
		
		m_OnEnter.Invoke();
	}
	
	private void Exit(){
		if (!IsActive() || !isEnter){
			return;
		}
		
		m_OnExit.Invoke();
	}
	
	private void LongClick(){
		if (!IsActive() || !isDown){
			return;
		}
		
		m_OnLongClick.Invoke();
	}
	
	private bool isPointerDown = false;
	private bool isPointerInside = false;

	private float downTime = 0;
	private System.Collections.IEnumerator grow(){
		downTime = Time.time;
		
		// Polls once per frame while held. After a long click with onLongContinue, downTime is
		// reset and the loop rechecks at once, then yields because no time has passed. With
		// onLongWaitTime 1, a press held for 2.5 s fires onLongClick twice.
		while (isDown){
			if (Time.time - downTime > onLongWaitTime){
				LongClick();
				
				if (onLongContinue){
					downTime = Time.time;
					continue;
				}else{
					break;
				}
			}else{
				yield return null;
			}
		}
	}
	
	private System.Collections.IEnumerator scale(bool press){
		if (normalScale == Vector3.zero){
			normalScale = transform.localScale;
		}
		
		if (press){
			// Interpolates from the resting scale to onPressScaleValue over scaleAnimTime seconds
			// counted from downTime. For a resting scale of 1, a target of 0.9 and 0.1 s, the
			// scale is 0.95 at 0.05 s. A release ends the loop, and Up's scale(false) call snaps
			// back to the resting scale.
			Vector3 changeScale = onPressScaleValue - normalScale;
			
			while (isDown){
				if (Time.time - downTime < scaleAnimTime){
					transform.localScale = normalScale + changeScale*(Time.time - downTime)/scaleAnimTime;
					yield return null;
				}else {
					transform.localScale = onPressScaleValue;
					break;
				}
			}
		}else{
			transform.localScale = normalScale;
		}
	}

	private void SetLight(float brightness) {
		// The material's shader must expose _PressBrightness; 1 is the normal level. It is set on
		// the button's own copy, so buttons sharing a material do not brighten together.
		if (pressMaterial == null){
			pressMaterial = new Material(targetGraphic.material);
			targetGraphic.material = pressMaterial;
		}
		pressMaterial.SetFloat("_PressBrightness", brightness);
	}

    protected override void OnDisable()
    {
        // A button disabled while held gets its resting scale and brightness back. Clearing the
        // flags ends the grow and scale loops and keeps a re-enabled button from starting pressed.
        if (isPointerDown){
            if (normalScale != Vector3.zero) transform.localScale = normalScale;
            SetLight(1f);
        }
        isPointerDown = false;
        isPointerInside = false;
        base.OnDisable();
    }

    protected override void OnDestroy()
    {
        Destroy(pressMaterial);
        base.OnDestroy();
    }

	#region IPointerClickHandler
	public virtual void OnPointerClick(PointerEventData eventData)
	{
		if (eventData.button != PointerEventData.InputButton.Left)
			return;

		Press();
	}
	#endregion
	#region IPointerDownHandler
	public override void OnPointerDown (PointerEventData eventData)
	{
		if (eventData.button != PointerEventData.InputButton.Left)
			return;


		// The flag is set before Down so the grow and scale loops, which run only while isDown,
		// actually start.
		isPointerDown = true;
		Down();

		base.OnPointerDown(eventData);
		if (luaEventCallback != null)
        {
			// The Lua callback's first argument is the event name; only Down also passes the
			// screen position.
			luaEventCallback.Call<string, Vector2>("Down", eventData.position);
		}
    }
    #endregion
    #region IPointerUpHandler
    public override void OnPointerUp (PointerEventData eventData)
	{
		if (eventData.button != PointerEventData.InputButton.Left)
			return;

		Up();
		isPointerDown = false;
		base.OnPointerUp(eventData);

        if (luaEventCallback != null)
        {
            luaEventCallback.Call<string>("Up");
        }
	}
	#endregion
	#region IPointerEnterHandler
	public override void OnPointerEnter (PointerEventData eventData)
	{
		base.OnPointerEnter(eventData);
		isPointerInside = true;

		Enter();
		
		// Re-entering while still held fires onDown again and restarts the press effects and
		// long-press timer that OnPointerExit's call to Up ended.
		if (isDown){
			Down();
		}

		if (luaEventCallback != null)
        {
            luaEventCallback.Call<string>("Enter");
        }
	}
	#endregion
	#region IPointerExitHandler
	public override void OnPointerExit (PointerEventData eventData)
	{
		// Exit and Up run before isPointerInside is cleared, since Exit requires isEnter.
		// isPointerDown stays set, so the press can resume on re-entry.
		Exit();
		Up();
		
		isPointerInside = false;
		base.OnPointerExit(eventData);

		if (luaEventCallback != null)
        {
            luaEventCallback.Call<string>("Exit");
        }
	}
	#endregion
	#region ISubmitHandler
    public virtual void OnSubmit(BaseEventData eventData)
    {
        Press();

        // if we get set disabled during the press
        // don't run the coroutine.
        if (!IsActive() || !IsInteractable())
            return;

        // A keyboard or gamepad submit shows the Pressed state for colors.fadeDuration unscaled
        // seconds. OnFinishSubmit then returns to whatever selection state is current.
        DoStateTransition(SelectionState.Pressed, false);
        StartCoroutine(OnFinishSubmit());
    }

    private System.Collections.IEnumerator OnFinishSubmit()
    {
        var fadeTime = colors.fadeDuration;
        var elapsedTime = 0f;

        while (elapsedTime < fadeTime)
        {
            elapsedTime += Time.unscaledDeltaTime;
            yield return null;
        }

        DoStateTransition(currentSelectionState, false);
    }
    #endregion
    #endregion
}
