/*
 * Makes the crowd visible on Awake by enabling every Renderer found on theGodDamnCrowd and its
 * children.
 */
using System;
using UnityEngine;

[Serializable]
public class turnTheCrowdOn : MonoBehaviour
{
	public GameObject theGodDamnCrowd;

	public virtual void Awake()
	{
		showCrowd();
	}

	public virtual void showCrowd()
	{
		UnityEngine.Component[] componentsInChildren = theGodDamnCrowd.GetComponentsInChildren(typeof(Renderer));
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			((Renderer)componentsInChildren[i]).enabled = true;
		}
	}
}
