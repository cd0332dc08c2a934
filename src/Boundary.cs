/*
 * Three serializable classes each hold a min and max Vector2 pair, both starting at zero; they are
 * identical in shape and share no code.
 */
using System;

using UnityEngine;

[Serializable]
public class CannonBoundary
{
	public Vector2 min;

	public Vector2 max;

	public CannonBoundary()
	{
		min = Vector2.zero;
		max = Vector2.zero;
	}
}

[Serializable]
public class LeftBoundary
{
	public Vector2 min;

	public Vector2 max;

	public LeftBoundary()
	{
		min = Vector2.zero;
		max = Vector2.zero;
	}
}

[Serializable]
public class Boundary
{
	public Vector2 min;

	public Vector2 max;

	public Boundary()
	{
		min = Vector2.zero;
		max = Vector2.zero;
	}
}
