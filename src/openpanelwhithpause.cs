/*
 * On click, shows the backdrop and the given panel and freezes game time.
 */
using UnityEngine;

public class openpanelwhithpause : MonoBehaviour
{
public GameObject PanelToOpen;
public GameObject whitefon;

void OnClick(){	
	NGUITools.SetActive(whitefon, true);
	Time.timeScale = 0;
	NGUITools.SetActive(PanelToOpen, true);
}
}
