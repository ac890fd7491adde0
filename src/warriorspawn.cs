/*
 * Recharges warrior spawn charges over time and spends one charge per click to create a warrior
 * near SpawnPoint. Update schedules a one-second tick while the charge is below the maximum, and
 * it mirrors the counts and the progress into the UI.
 */
using UnityEngine;

public class warriorspawn : MonoBehaviour 
{
	private int time2;
	public UILabel maxWarLabel;
	public UILabel currWarLabel;
	public int currwar; 
	public int maxwar = 1;	

	public GameObject WarRespProgressBar;
	public GameObject WarriorType;

	GameObject warclone;
	public Vector3 SpawnPoint;
	Vector3 SpawnPointWar;
		
	void Update () 
	{	
		maxWarLabel.text = "" +maxwar; 
		currWarLabel.text = "" +currwar;

		if(!IsInvoking ("counttime2") && (currwar!=maxwar)) 
			{
				Invoke("counttime2", 1f); //обратный отсчет, до получения заряда.
			}

		// time2 must reach 4, so four ticks, before one charge is added; the clamp below then
		// keeps currwar at or below maxwar.
		if(time2 >3) //если счетчик больше 3
			{
				time2 = 0;
				addwar(); //восстанавливаем боезаряд.
			}
		if(currwar>maxwar)
			{
				currwar = maxwar;
			}

		// Maps ticks to progress: 1 gives about 0, 2 about 0.33 and 3 about 0.67.
		WarRespProgressBar.GetComponent<UISlider>().value = time2 *0.333f - 0.3333f;

	}
	void counttime2()
	{
			time2 ++;
	}

	void addwar()
	{
		currwar++;
	}

	void OnClick () 
	{
			if(currwar >0) // Если есть заряд создаём юнита
			{	
				currwar--;
				// The integer Random.Range returns -5 to 4, which shifts the spawn point
				// vertically.
				SpawnPointWar = new Vector3(SpawnPoint.x, SpawnPoint.y + Random.Range (-5,5), SpawnPoint.z);
				warclone = Instantiate(WarriorType,SpawnPointWar,transform.rotation) as GameObject;
				warclone.tag ="Player";
			}
	}
}
