/*
 * Copies three saved integers from PlayerPrefs into static fields when the component starts.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class SaveLoader : MonoBehaviour
{
	[NonSerialized]
	public static int sinkoudo;

	[NonSerialized]
	public static int sinkoudo2;

	[NonSerialized]
	public static int sinkoudo3;

	public virtual void Start()
	{
		// A missing key reads as 0, so a fresh save gives all three zero.
		sinkoudo = PlayerPrefs.GetInt("gamedata1");
		sinkoudo2 = PlayerPrefs.GetInt("gamedata2");
		sinkoudo3 = PlayerPrefs.GetInt("gamedata3");
	}

	public virtual void Update()
	{
	}
}
