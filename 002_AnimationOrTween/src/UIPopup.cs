using System.Collections;
using UnityEngine;

/// <summary>
/// Usage:
/// popup.SetClickDelegate(delegate(UIPopupState state){
/// Debug.Log("user click:" + (state == UIPopupState.OK ? "OK" : "Cancel"));
/// });
/// </summary>

public enum UIPopupState
{
	/// <summary>
	/// OK
	/// </summary>
	OK,
	/// <summary>
	/// Cancel
	/// </summary>
	Cancel
}

/// <summary>
/// 点击事件的代理方法
/// </summary>
/// <param name='state'>
/// ok和关闭按钮的状态
/// </param>
public delegate void ClickDelegate (UIPopupState state);

/**
 * 消息框组件
 */
[AddComponentMenu("NGUI/Interaction/Ex/Popup")]
public class UIPopup:MonoBehaviour
{
	/// <summary>
	/// ok按钮
	/// </summary>
	public UIEventListener OkButton;
	
	/// <summary>
	/// cancel按钮
	/// </summary>
	public UIEventListener CancelButton;
	
	/// <summary>
	/// cover按钮
	/// </summary>
	public UIEventListener CloseButton;
	
	/// <summary>
	/// 该消息框显示的文字
	/// </summary>
	public UILabel contentLabel;
	
	/// <summary>
	/// 点击cover按钮时自动关闭该消息框
	/// </summary>
	public bool autoClose = true;
	
	/// <summary>
	/// 正文文字
	/// </summary>
	public string content;	
	
	/// <summary>
	/// ok按钮上的文字
	/// </summary>
	public string okText = "ok";	
	
    /// <summary>
	/// cover按钮上的文字
    /// </summary>
	public string closeText = "cancel";
	
    /// <summary>
	/// ok按钮上的文字label
	/// </summary>
	public UILabel okLabel;	
	
    /// <summary>
	/// cover按钮上的文字label
    /// </summary>
	public UILabel closeLabel;
	
	/// <summary>
	/// Set by SetClickDelegate. While it is null, clicks only log a warning.
	/// </summary>
	private ClickDelegate onClickEvent;
	
    void Start ()
    {	
		if (OkButton) {
			// Assigning replaces any handler already on the listener rather than adding to it.
			OkButton.onClick = onSubmitClicked;
		}
		
		if (CancelButton) {
			CancelButton.onClick = onCancelClicked;
		}		
        
		if (CloseButton) {
			CloseButton.onClick = onCoverClicked;
		}
		
		if (contentLabel) {
			contentLabel.text = content;
		}
		
		if (okLabel) {
			okLabel.text = okText;
		}

		if (closeLabel) {
			closeLabel.text = closeText;
		}
    }
	
	void OnDestroy ()
	{
		// Handlers are cleared so listeners that outlive the popup no longer call into it.
		if (OkButton) OkButton.onClick = null;
		if (CancelButton) CancelButton.onClick = null;
		if (CloseButton) CloseButton.onClick = null;
		
		OkButton = null;
		CancelButton = null;
		CloseButton = null;
		contentLabel = null;
		okLabel = null;
		closeLabel = null;
	}
	
	/// <summary>
	/// 设置该对话框的回调
	/// </summary>
	/// <param name="del"></param>
	public void SetClickDelegate (ClickDelegate del)
	{
		// Replaces any earlier callback. Null leaves only the warning.
		onClickEvent = del;
	}
	
	/// <summary>
	/// Whens the ok button take the click event.
	/// </summary>
	/// <param name="go">Go.</param>
	private void onSubmitClicked (GameObject go)
	{
		// The fade starts first. The object is destroyed 0.5 s later, so the callback runs while
		// the popup still exists.
		animateDestroy ();		
		callDelegte(UIPopupState.OK);
	}
	
	/// <summary>
	/// Whens the cancel button take the click event.
	/// </summary>
	/// <param name="go">Go.</param>
	private void onCancelClicked (GameObject go)
	{
		animateDestroy ();	
		callDelegte(UIPopupState.Cancel);
	}
	
	/// <summary>
	/// Whens the cover button take the click event.
	/// </summary>
	/// <param name="go">Go.</param>
	private void onCoverClicked (GameObject go)
	{
		// With autoClose off, cover clicks do nothing and no callback runs.
		if (autoClose) {
			animateDestroy ();
			// A cover click reports Cancel if a cancel button is assigned. Otherwise, as with a
			// single-button popup, it reports OK.
			if(CancelButton != null){
				callDelegte(UIPopupState.Cancel);				
			}else{
				callDelegte(UIPopupState.OK);
			}
		}
	}
	
	private void animateDestroy ()
	{
		// The popup answers once: the buttons' handlers are cleared as it starts to go.
		if (OkButton) OkButton.onClick = null;
		if (CancelButton) CancelButton.onClick = null;
		if (CloseButton) CloseButton.onClick = null;
		
		// Only active widgets are found. Each tweens toward transparent white over 0.5 s with
		// ease-in.
		UIWidget[] targets = GetComponentsInChildren<UIWidget>();
		Color color = new Color (1f, 1f, 1f, 0f);
		float time = 0.5f;
		foreach (UIWidget o in targets) {
			TweenColor tc = TweenColor.Begin (o.gameObject, time, color);
			tc.method = UITweener.Method.EaseIn;
			tc.Play (true);		
		}
		// The wait equals the tween time, so destruction follows the end of the fade.
		StartCoroutine (OnAnimateDestroyFinished (time));
	}
	
	IEnumerator OnAnimateDestroyFinished (float time)
	{
		yield return new WaitForSeconds (time);
		Object.Destroy (gameObject);
	}
	
	/// <summary>
	/// 调用回调方法
	/// </summary>
	/// <param name='state'>
	/// OK or Cancel.
	/// </param>
	private void callDelegte (UIPopupState state)
	{
		if (onClickEvent != null) {
			onClickEvent (state);
		} else {
			UnityEngine.Debug.LogWarning (jg.ID ());
		}
	}
}
