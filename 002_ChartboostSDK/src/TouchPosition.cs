/*
 * Names nine screen positions: top, middle and bottom, then left and right variants.
 */
using UnityEngine;
public enum TouchPosition
{
	Top,
	Middle,
	Bottom,
	TopLeft,
	TopRight,
	MiddleLeft,
	MiddleRight,
	BottomLeft,
	BottomRight,
}
