/*
 * Turns Unity lifecycle, trigger, visibility, gizmo and mouse messages into optional Action fields
 * that other code can assign. Each override runs the BaseMono behaviour first and then invokes its
 * callback only when one is set. The StartCoroutine overloads delay a callback by scaled or real
 * time.
 */
using System.Collections;
using UnityEngine;

public class MonoComponent : BaseMono {
	public System.Action OnFixedUpdate;
	public System.Action OnDestroyAct;
	public System.Action OnUpdate;
	public System.Action OnGUIAct;
	public System.Action OnLateUpdate;
	public System.Action OnGizmos;
	public System.Action<Collider2D> TriigerEnter2D;
	public System.Action BecameInvisble;
	public System.Action OnMouseEnterAct;
	public System.Action OnMouseExitAct;
	public System.Action OnMouseDownAct;
	public System.Action OnMouseUpAsButtonAct;
	public override void FixedUpdate()
	{
		// The base behaviour runs before the callback, the same order every override here uses.
		base.FixedUpdate();
		if (OnFixedUpdate != null)
			OnFixedUpdate();
	}

	public override void Update()
	{
		base.Update();
		if (OnUpdate != null)
			OnUpdate();
	}

	public override void LateUpdate()
	{
		base.LateUpdate();
		if (OnLateUpdate != null)
			OnLateUpdate();
	}

	public override void OnGUI()
	{
		base.OnGUI();
		if (OnGUIAct != null)
			OnGUIAct();
	}

	public override void OnTriggerEnter2D(Collider2D c)
	{
		base.OnTriggerEnter2D(c);
		if (TriigerEnter2D != null)
			TriigerEnter2D(c);
	}

	public override void OnBecameInvisible()
	{
		base.OnBecameInvisible();
		if (BecameInvisble != null)
			BecameInvisble();
	}

	public override void OnDrawGizmos()
	{
		base.OnDrawGizmos();
		if (OnGizmos != null)
			OnGizmos();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		if (OnDestroyAct != null)
			OnDestroyAct();
	}

	/// <summary>
	/// The callback always receives null as its argument.
	/// </summary>
	public void StartCoroutine(float time, System.Action<object> method)
	{
		StartCoroutine(WaitForSecondsCoroutineParam(time, method, null));
	}

	public void StartCoroutineRealTime(float time, System.Action<object> method)
	{
		StartCoroutine(WaitForSecondsRealTimeCoroutineParam(time, method, null));
	}

	/// <summary>
	/// Real-time waits ignore Time.timeScale, so a delay of 1 still takes one second while the game
	/// is paused.
	/// </summary>
	IEnumerator WaitForSecondsRealTimeCoroutineParam(float time, System.Action<object> method, object param)
	{
		// A delay of exactly 0 waits for the end of the current frame instead of returning at
		// once.
		if (time == 0)
		{
			yield return new WaitForEndOfFrame();
		}
		else
		{
			yield return new WaitForSecondsRealtime(time);
		}
		method(param);
	}

	IEnumerator WaitForSecondsCoroutineParam(float time, System.Action<object> method, object param)
	{
		if (time == 0)
		{
			yield return new WaitForEndOfFrame();
		}
		else
		{
			yield return new WaitForSeconds(time);
		}
		method(param);
	}
        
	/// <summary>
	/// The mouse handlers have no base call and are plain Unity messages that Unity sends to this
	/// component.
	/// </summary>
	void OnMouseEnter()
	{
		if (OnMouseEnterAct != null)
			OnMouseEnterAct();
	}

	void OnMouseExit()
	{
		if (OnMouseExitAct != null)
			OnMouseExitAct();
	}

	void OnMouseDown()
	{
		if (OnMouseDownAct != null)
			OnMouseDownAct();
	}

	void OnMouseUpAsButton()
	{
		if (OnMouseUpAsButtonAct != null)
			OnMouseUpAsButtonAct();
	}
}
