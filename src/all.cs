/*
 * BaseMono gives derived behaviours virtual Unity message methods to override, plus a simple
 * timer. IsTimeGetTime resets releaseTime, and IsTimeTrigger, polled afterwards, reports when time
 * seconds have passed. With the flag set it compares real time against the stored start; otherwise
 * it adds Time.deltaTime on each call, so it measures scaled time only when called once per frame.
 * WaitForUpdate is a yield instruction that never holds a coroutine.
 */
using System;
using UnityEngine;


using UnityEngine.Events;


/// <summary>
/// 用于计时运行
/// </summary>
[System.Serializable]
public class BaseMono : MonoBehaviour
{
    [HideInInspector]
    public float releaseTime;

    public void IsTimeGetTime(bool _isTimeScale)
    {
        //使用TimeScale计时时间
        if (_isTimeScale)
        {
            releaseTime = Time.realtimeSinceStartup;
        }
        else
        {
            releaseTime = 0f;
        }
    }

    public bool IsTimeTrigger(bool _isTimeScale, float time)
    {
        //使用TimeScale计时时间
        if (_isTimeScale)
        {
            // Stays true once reached, e.g. reset at 10.0 with time 2 gives true from 12.0 on.
            if (Time.realtimeSinceStartup - releaseTime >= time)
            {
                return true;
            }
        }
        else
        {
            // Each call adds one frame's delta, e.g. 60 calls at 0.02 reach 1.2.
            releaseTime += Time.deltaTime;
            if (releaseTime >= time)
            {
                return true;
            }
        }
        return false;
    }

    public virtual void Awake()
    {

    }
    public virtual void OnEnable()
    {

    }
    public virtual void OnDisable()
    {

    }

    public virtual void FixedUpdate()
    {

    }

    public virtual void OnGUI()
    {

    }

    public virtual void Start()
    {
    }
    public virtual void OnDestroy()
    {

    }
    public virtual void Update()
    {
    }
    public virtual void LateUpdate()
    {

    }

    public virtual void OnTriggerEnter(Collider other)
    {

    }
    public virtual void OnCollisionEnter(Collision collisionInfo)
    {

    }
    public virtual void OnTriggerEnter2D(Collider2D c)
    {

    }
    public virtual void OnBecameInvisible()
    {

    }
    public virtual void OnDrawGizmos()
    {

    }

}
public class WaitForUpdate : CustomYieldInstruction
{
    /// <summary>
    /// Returning false lets a coroutine resume the first time this is checked.
    /// </summary>
    public override bool keepWaiting { get { return false; } }
}
