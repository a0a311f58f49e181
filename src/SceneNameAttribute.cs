/*
 * Inspector attribute for string fields holding a scene name; enableOnly defaults to true.
 */
using UnityEngine;

public class SceneNameAttribute : PropertyAttribute
{
	public int selectedValue;
	public bool enableOnly = true;

	public SceneNameAttribute(bool enableOnly=true)
	{
		this.enableOnly = enableOnly;
	}
}
