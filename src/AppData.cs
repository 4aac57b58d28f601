/*
 * Static album thumbnails, filled by the host, and an overlay index.
 */
using UnityEngine;

public static class AppData
{
	public static Sprite[] albumThumbs;
	public static int currentOverlay;
}
