/*
 * Fills the album grid from the shared AppData thumbnails and, on a thumbnail click, stores its
 * index and asks the main camera to open the album photo screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class AlbumControl : MonoBehaviour
{	
	

	[SerializeField] private Transform thumbnailHolder;
	
	// Use this for initialization
	void Start () {
	
	}
		
	void Show()
	{
		
		for (int i = 0; i < AppData.albumThumbs.Length; i++) {
			
			Sprite thumb = AppData.albumThumbs[i];
			// Expects at least as many holder children as thumbnails, each with a child named
			// "photo".
			Image image = thumbnailHolder.GetChild(i).FindChild("photo").GetComponent<Image>();
			
			if (thumb)
			{
				image.enabled = true;
				image.sprite = thumb;
			}
			
			else
			{
				image.enabled = false;
			}
		}
		
	}
	
	void Hide()
	{
		
	}
	
	public void HandleThumbClicked(int index)
	{	
		Debug.Log("THUMB CLICKED: ");
		AppData.currentOverlay = index;
		Camera.main.SendMessage("ChangeScreen", "albumphoto");
	}
}
