/*
 * On click, hides the backdrop and the given panel and resumes game time by setting timeScale back
 * to 1.
 */
using UnityEngine;

public class closepanelwhithplay : MonoBehaviour
{
public GameObject PanelToClose;
public GameObject whitefon;

void OnClick()
{

	NGUITools.SetActive(whitefon, false);
	Time.timeScale = 1;
	NGUITools.SetActive(PanelToClose, false);
}
}
