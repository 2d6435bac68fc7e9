// Main menu back key: opens the rate-us dialog (not yet rated) or the quit dialog; isRatus holds while one is open.
using UnityEngine;

public class EscapeScript : MonoBehaviour
{
	public static bool isRatus;//a menu dialog is open: the menu buttons ignore taps
	public GameObject rateDialog;
	public GameObject quitDialog;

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
