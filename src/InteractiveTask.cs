/*
 * Marks a playback step as interactive; Start and Update are empty.
 */
using UnityEngine;


public class InteractiveTask : MonoBehaviour
{
	
	void Start()
	{

	}
	
	
	void Update ()
	{

		
	}
	

}
