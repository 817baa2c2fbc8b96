/*
 * Keeps a shadow on the ground beneath objectToShadow, growing and fading it as the object rises.
 * Awake bakes baseScale into the scale once, and Update scales from that stored value so the
 * growth never compounds.
 */
using System;
using UnityEngine;

[Serializable]
public class shadowAligner : MonoBehaviour
{
	public GameObject objectToShadow;

	public float baseScale;

	public float sizeToVanishAt;

	public float heightDifference;

	private Vector3 currentScale;

	private float currentAlpha;

	public virtual void Awake()
	{
		transform.localScale *= baseScale;
		currentScale = transform.localScale;
	}

	public virtual void Update()
	{
		if (objectToShadow)
		{
			Vector3 shadowPosition = transform.position;
			shadowPosition.x = objectToShadow.transform.position.x;
			shadowPosition.y = 0.001f;
			shadowPosition.z = objectToShadow.transform.position.z;
			transform.position = shadowPosition;
			// This is one plus the target's height above the shadow. Alpha becomes 2 minus this
			// value when it exceeds 1, else 0. Example: a target at y 0.501 gives 1.5, so the
			// shadow scales 1.5x with alpha 0.5.
			heightDifference = objectToShadow.transform.position.y - transform.position.y;
			heightDifference += 1f;
			transform.localScale = currentScale * heightDifference;
			currentAlpha = 2f - heightDifference;
			if (currentAlpha < 1f)
			{
				Color color = transform.renderer.material.color;
				color.a = 1f - (heightDifference - 1f);
				transform.renderer.material.color = color;
			}
			else
			{
				Color color = transform.renderer.material.color;
				color.a = 0f;
				transform.renderer.material.color = color;
			}
		}
		else
		{
			// With no target, the shadow is made fully transparent and left where it is.
			Color color = transform.renderer.material.color;
			color.a = 0f;
			transform.renderer.material.color = color;
		}
	}
}
