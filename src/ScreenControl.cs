/*
 * Switches screens by name: each active screen gets Hide, then only screens with that name are
 * activated and get Show; the blocker, raised by ShowBlocker, is cleared.
 */
using UnityEngine;

public class ScreenControl : MonoBehaviour
{
	[SerializeField] private GameObject[] screens;
	[SerializeField] private GameObject blocker;

	void ChangeScreen(string name)
	{
		foreach (GameObject screen in screens)
			if (screen.activeSelf) screen.SendMessage("Hide");
		foreach (GameObject screen in screens)
		{
			screen.SetActive(screen.name == name);
			if (screen.activeSelf) screen.SendMessage("Show");
		}
		blocker.SetActive(false);
	}

	void ShowBlocker()
	{
		blocker.SetActive(true);
	}
}
