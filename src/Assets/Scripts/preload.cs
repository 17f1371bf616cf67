/*
 * Loads the criki level as soon as this scene starts.
 */
using System;
using UnityEngine;

[Serializable]
public class preload : MonoBehaviour
{
	public void Start()
	{
		Application.LoadLevel("criki");
	}
	
	
	public void Update()
	{
		
	}
}
