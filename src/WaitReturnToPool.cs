using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 等待结束后返回对象池
/// </summary>
public class WaitReturnToPool : MonoBehaviour
{
    public System.Action overAct;


    public int waitTime;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Cancels any pending wait first, so repeated calls restart it; a waitTime of 0 or less
    /// invokes nothing.
    /// </summary>
    public void Check()
    {
        StopAllCoroutines();
        if (waitTime > 0)
        {
            StartCoroutine(waitReturn());
        }
    }

    IEnumerator waitReturn()
    {
        yield return new WaitForSeconds(waitTime);
        overAct?.Invoke();
    }
}
