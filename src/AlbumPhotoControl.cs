/*
 * Shows the chosen album photo in landscape and lets the user post it to Facebook with a caption.
 * SharePhoto logs in with publish permission when needed before opening the caption dialog;
 * confirming rotates the image, uploads it with the caption, and Cleanup restores portrait before
 * switching screens.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using Facebook;

public class AlbumPhotoControl : MonoBehaviour {
	
	[SerializeField] private GameObject photo;
	[SerializeField] private GameObject shareDialog;

	void Show()
	{	
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		
		photo.GetComponent<Image>().sprite = AppData.albumThumbs[AppData.currentOverlay];
		shareDialog.SetActive(false);
	}

	void Hide()
	{
		
	}
	
	public void SharePhoto()
	{
			Handheld.SetActivityIndicatorStyle( AndroidActivityIndicatorStyle.Large);
			if (FB.IsLoggedIn) ShowFBDialog();
			else FB.LogInWithPublishPermissions("publish_actions", LoginCallback);
	}
	
	void LoginCallback(FBResult res)
	{
		// If login did not succeed, the dialog stays closed.
		if (FB.IsLoggedIn) ShowFBDialog();
	}

	void ShowFBDialog()
	{	
		shareDialog.SetActive(true);
	}
	
	public void CancelShare()
	{
		FinishShare();
	}
	
	public void ConfirmShare()
	{
		shareDialog.SetActive(false);
		Handheld.StartActivityIndicator();

		// share to fb
		Texture2D bm = photo.GetComponent<Image>().sprite.texture;
		
		// Width and height are swapped: destination (x, y) reads source column y, row
		// flip.width-1-x, a quarter turn. For example, a 4x3 source gives a 3x4 texture, and
		// destination (0,0) reads source row 2, column 0.
		Texture2D flip = new Texture2D(bm.height, bm.width);
		Color32[] pixels = bm.GetPixels32();
		Color32[] flipped = new Color32[pixels.Length];
		
		for (int x = 0; x < flip.width; x++) {
			for (int y = 0; y < flip.height; y++) {
				flipped[x + y * flip.width] = pixels[y + flip.height * (flip.width - 1 - x)];
			}
		}
		
		flip.SetPixels32(flipped);
		flip.Apply();
		
		byte[] thumbnail = flip.EncodeToJPG(80);
		Destroy(flip);
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddBinaryData("image", thumbnail);
		
		string message = shareDialog.GetComponent<InputField>().text;
		
		// Adds the link only when the caption still contains the exact title text.
		if (message.Contains("WALKING CINEMA: POSTS FROM GLOUCESTER"))
		{
			message = message.Replace("WALKING CINEMA: POSTS FROM GLOUCESTER", "WALKING CINEMA: POSTS FROM GLOUCESTER (http://tour.example/film)");
		}
		
		wwwForm.AddField("message", message);
		
		FB.API("me/photos", HttpMethod.POST, ShareCallback, wwwForm);
	}
	
	void ShareCallback(FBResult res)
	{
		Debug.Log("FB Postcard shared: " + res.Error);
		FinishShare();
	}
	
	
	void FinishShare()
	{
		StartCoroutine(Cleanup("map"));
	}
	
	public void HandleBack()
	{
		StartCoroutine(Cleanup("album"));
	}
	
	IEnumerator Cleanup(string nextScreen)
	{
		Camera.main.SendMessage("ShowBlocker");
		
		Screen.orientation = ScreenOrientation.Portrait;
		// Pauses behind the blocker after the orientation request, before the indicator stops and
		// the screen changes.
		yield return new WaitForSeconds(0.2f);
		
		Handheld.StopActivityIndicator();
		
		Camera.main.SendMessage("ChangeScreen", nextScreen);
	}
}
