// Main menu back key: opens the rate-us dialog (not yet rated, as stored) or the quit dialog; isRatus holds while one is open.
using UnityEngine;

public class EscapeScript : MonoBehaviour
{
	public static bool isRatus;//a menu dialog is open: the menu buttons ignore taps
	public GameObject rateDialog;
	public GameObject quitDialog;

	void Start()
	{
		AppController.alreadyRated = PlayerPrefs.GetInt("RateUs");
	}

	void Update()
	{
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			if(AppController.alreadyRated == 0)
				rateDialog.SetActive(true);
			else
				quitDialog.SetActive(true);
		}
		isRatus = rateDialog.activeInHierarchy || quitDialog.activeInHierarchy;
	}
}
