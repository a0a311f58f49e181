/*
 * Static stage-selection state shared by the buttons and kept across scene loads, with MaxNumber
 * as the cap.
 */
using UnityEngine;

public class ScenesCounts : MonoBehaviour {

	public static int ScenesNumber = 1;

	public static bool startInput;
	public static bool resetInput;

	public static int MaxNumber = 500;
}
