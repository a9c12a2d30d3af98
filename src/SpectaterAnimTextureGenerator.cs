/*
 * Builds tinted copies of texture sets, one request at a time. AddGeneratorQueue appends a
 * request, and Update starts the Generator coroutine when the queue has entries and none is
 * running. Generator loads every texture under the path, tints one per frame, hands the list to
 * the callback and removes the request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpectaterAnimTextureGenerator:MonoBehaviour
{
	List<Frame> frames = new List<Frame>();
	public bool generating { get; private set; }
	
	void Awake()
	{
		generating = false;
	}
	
	public void AddGeneratorQueue(Action<List<Texture2D> > action, string path, Color clothupColor, float intensity = 1)
	{
		frames.Add(new Frame
		{
			action = action,
			path = path,
			intensity = intensity,
			clothupColor = clothupColor
		});
	}
	void Update()
	{
		if (frames.Count > 0 && !generating)
		{
			generating = true;
			StartCoroutine(Generator());
		}
	}
	
	IEnumerator Generator()
	{
		Texture2D[] tempTexs = ResourceManager.Instance.LoadAll<Texture2D>(frames[0].path);
		List<Texture2D> texs = new List<Texture2D>();
		for (int i = 0 ; i < tempTexs.Length ; i++)
		{
			// Waits for the end of a frame before each texture, so the per-pixel copies are spread
			// over frames.
			yield return new WaitForEndOfFrame();
			texs.Add(GenTexture(tempTexs[i], frames[0].clothupColor, frames[0].intensity));
		}
		frames[0].action(texs);
		frames.RemoveAt(0);
		generating = false;
		Debug.Log("Over anim tex");
	}
	
	Texture2D GenTexture(Texture2D tex, Color colorupColor, float intensity = 1)
	{
		Texture2D newTex = new Texture2D(tex.width, tex.height);
		newTex.name = tex.name;
		for (int i = 0 ; i < tex.width ; i++)
		{
			for (int j = 0 ; j < tex.height ; j++)
			{
				Color c = tex.GetPixel(i, j);
				// Only fully opaque pixels are tinted, as color × pixel × intensity with alpha
				// included; gray 0.5 with red (1,0,0) and intensity 2 gives (1,0,0).
				if (c.a >= 1)
				{
					Color c2 = colorupColor * c;
					c2 *= intensity;
					newTex.SetPixel(i, j, c2);
				}
				else
				{
					newTex.SetPixel(i, j, c);
				}
			}
		}
		newTex.Apply();
		return newTex;
	}
	
	class Frame
	{
		public Action<List<Texture2D> > action;
		public string path;
		public Color clothupColor;
		public float intensity = 1;
	}
}
