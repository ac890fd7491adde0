/*
 * Reloads the level given by globalcontroller.Zone on click, first resetting time scale, which
 * would otherwise carry over into the reloaded level.
 */
using UnityEngine;

public class restart : MonoBehaviour {
	
	void OnClick()
	{

		Time.timeScale = 1f;
		Application.LoadLevel (globalcontroller.Zone); //Перезапускаем текущий уровень
	}
}
