// Stands in for the native share plugin: the share sheet is not opened, the request is written to
// the engine's log.
using UnityEngine;

public static class SocialNetworks
{
	public static void ShareURL(string title, string url) { Engine.Log("share " + title + " " + url); }
}
