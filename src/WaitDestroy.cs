/*
 * Destroys its own GameObject waittime seconds of real time after Start, whatever Time.timeScale
 * is.
 */
using System.Collections;
using UnityEngine;

public class WaitDestroy : MonoBehaviour
{
	public float waittime = 0.2f;
	void Start()
	{
		StartCoroutine(waitDestroy());
	}
	IEnumerator waitDestroy()
	{
		yield return new WaitForSecondsRealtime(waittime);
		Destroy(gameObject);
	}
}
