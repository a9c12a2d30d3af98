/*
 * Tests whether a pointer or screen point lies over UI, through one shared static instance. There
 * are three ways to check: the current EventSystem's own check by pointer id, a raycast through
 * all raycasters of the current EventSystem, or a raycast through the GraphicRaycaster of a single
 * canvas.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ClickIsOverUI {

	public static ClickIsOverUI Instance = new ClickIsOverUI ();

	public bool IsPointerOverUIObject(int fingerID)
	{
		// fingerID is the touch id; for the mouse Unity expects -1.
		return EventSystem.current.IsPointerOverGameObject(fingerID);
	}


	public bool IsPointerOverUIObject(Vector2 screenPosition)
	{
		PointerEventData eventDataCurrentPosition = new PointerEventData(EventSystem.current);
		eventDataCurrentPosition.position = new Vector2(screenPosition .x , screenPosition.y );
		
		List<RaycastResult> results = new List<RaycastResult>();
		EventSystem.current.RaycastAll(eventDataCurrentPosition, results);

		// A hit from any raycaster counts as over UI.
		return results.Count > 0;
	}

	public bool IsPointerOverUIObject(Canvas canvas, Vector2 screenPosition)
	{
		PointerEventData eventDataCurrentPosition = new PointerEventData(EventSystem.current);
		eventDataCurrentPosition.position = screenPosition; 

		// The canvas needs a GraphicRaycaster component for this check to work.
		GraphicRaycaster gr = canvas.gameObject.GetComponent<GraphicRaycaster> ();
		List<RaycastResult> results = new List<RaycastResult>();
		gr.Raycast (eventDataCurrentPosition, results);

		return results.Count > 0;
	}
}
