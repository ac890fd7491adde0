/*
 * Two seconds after Start, freezes game time and shows the education panel together with the pause
 * backdrop.
 */
using UnityEngine;
using System.Collections;

public class educmonetization : MonoBehaviour
{
public GameObject PanelEducation;
public GameObject PauseFon;

void Start(){
StartCoroutine("EducCor");
}

IEnumerator EducCor()
{
	yield return new WaitForSeconds(2);
	Time.timeScale = 0;
	NGUITools.SetActive(PanelEducation, true);
	NGUITools.SetActive(PauseFon, true);
}
}
