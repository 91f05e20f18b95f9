/*
 * Spins the object in -45 degree steps around Z every periodSec seconds, with each coroutine
 * starting the next one after its wait.
 */
using UnityEngine;
using System.Collections;

public class LoadingDotsRotate : MonoBehaviour 
{
    public float periodSec = 0.16f;
    
	public LoadingDotsRotate()
    {
    }
	
    void Awake()
    {
        StartCoroutine(Rotate45());
    }

    private IEnumerator Rotate45()
    {
        transform.Rotate(new Vector3(0, 0, 1), -45);

        yield return new WaitForSeconds(periodSec);

        StartCoroutine(Rotate45());
    }
}
