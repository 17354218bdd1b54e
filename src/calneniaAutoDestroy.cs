/*
 * Destroys this object destroyTime seconds after it starts, through a coroutine started by its
 * method name.
 */
using UnityEngine;
using System.Collections;

public class calneniaAutoDestroy : MonoBehaviour 
{
	public	float	destroyTime;

	// Use this for initialization
	void Start () 
	{
		StartCoroutine( "doDestroy" );
	}

	IEnumerator	doDestroy()
	{
		yield return new WaitForSeconds( destroyTime );
		Destroy( gameObject );
	}
}
