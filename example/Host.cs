// The start: it does the engine's part.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	/// <summary>
	/// Builds the scene under the camera, then reads each input line as a tap sent to the active
	/// screen.
	/// </summary>
	public static void Main(string[] photos)
	{
		// One thumb per argument, matching the one slot per argument made below.
		AppData.albumThumbs = photos.Select(Photo).ToArray();
		GameObject camera = Camera.main = new("camera");
		GameObject album = new("album", camera);
		foreach (string photo in photos)
			new GameObject("photo", new GameObject("slot", album), new Image());
		album.AddComponent<AlbumControl>(album);
		GameObject albumphoto = new("albumphoto", camera);
		albumphoto.AddComponent<AlbumPhotoControl>(new GameObject("photo", albumphoto, new Image()),
			new GameObject("shareDialog", albumphoto, new InputField()));
		camera.AddComponent<ScreenControl>(new[] { album, albumphoto, new GameObject("map", camera) },
			new GameObject("blocker", camera));
		camera.SendMessage("ChangeScreen", "album");

		// The empty first line prints the starting state without sending anything; the end of
		// input stops the loop.
		for (string line = ""; line != null; line = Console.ReadLine())
		{
			string[] tap = line.Split(' ');
			if (line != "")
				camera.children.First(screen => screen.activeSelf).SendMessage(tap[0], tap.Length > 1 ? int.Parse(tap[1]) : null);
			Console.WriteLine(Screen.orientation + ":" + Shown(camera));
		}
	}

	// "4x2": a photo whose pixel i has red i; "-": none.
	static Sprite Photo(string size)
	{
		if (size == "-") return null;
		int[] sides = size.Split('x').Select(int.Parse).ToArray();
		Texture2D texture = new(sides[0], sides[1]);
		// Red is i cut to a byte: "4x2" gives reds 0 to 7.
		texture.SetPixels32(Enumerable.Range(0, sides[0] * sides[1]).Select(i => new Color32 { r = (byte)i }).ToArray());
		return new Sprite { name = size, texture = texture };
	}

	static string Shown(Transform item)
	{
		Image image = item.GetComponent<Image>();
		// Inactive items print nothing, children included; a disabled image prints "-", an enabled
		// one its sprite's name.
		return !item.activeSelf ? "" : " " + (image == null ? item.name : image.enabled ? image.sprite?.name : "-")
			+ string.Concat(item.children.Select(Shown));
	}
}
