/*
 * Runs one level: Awake publishes the level number through the static Zone, Start resets the
 * shared static counters and pushes the configured stats onto the warrior objects, and Update
 * keeps the money label, camera and HUD in step each frame. Other scripts change the statics
 * directly: mobhealth sets basedown or playerbasedown to 1 when a base dies and adds points, and
 * the buy scripts spend points and set the Added flags. FixedUpdate turns the first base loss into
 * a delayed win or fail screen, which freezes time and saves progress.
 */
using UnityEngine;

public class globalcontroller : MonoBehaviour
{
public int StartMoney = 5;
/// <summary>
/// Static so mobhealth and loadlevelNext can read the current level without a reference; set in
/// Awake from CurrentZoneID.
/// </summary>
public static int Zone=0;
public int CurrentZoneID;
public UILabel Points;
public UILabel ZoneNumber;
/// <summary>
/// Shared money counter: mobhealth adds kill rewards and the buy scripts subtract costs.
/// </summary>
public static int points;
public GameObject PanelGameFail;
public GameObject PanelGameWin;
public static int basedown = 0;
public static int playerbasedown = 0;
public GameObject WhiteFon;
/// <summary>
/// Multiplier that rises by 0.5 for each destroyed enemy barrack; mobAI and mobhealth use it to
/// scale damage, health and spawn counts.
/// </summary>
public static float agression = 1.0f;
public UILabel Agression;
public int DefaultArgession = 1;
public GameObject WarriorSimple;
public int WarriorSimpleDamage = 10;
public int WarriorSimpleHealth = 50;
public GameObject WarriorTank;
public int WarriorTankDamage = 7;
public int WarriorTankHealth = 70;
public GameObject DonateDD;
public int DonateDDDamage = 20;
public int DonateDDHealth = 70;
public GameObject DonateTank;
public int DonateTankDamage = 15;
public int DonateTankHealth = 90;
public static int WarriorSimpleAdded = 0;
public static int WarriorTankAdded = 0;
public static int DonateDDAdded = 0;
public static int DonateTankAdded = 0;
public UILabel Message;
public GameObject canvas;
GameObject bottom;
GameObject top;
GameObject top_right;
/// <summary>
/// Latch so only the first base loss schedules an end screen.
/// </summary>
bool _gameEnded;
void Awake()
{
	var Music = GameObject.FindGameObjectWithTag("menumusic");
        Destroy(Music);
	// Set in Awake so Zone is ready before the Start methods of objects loaded with the scene read
	// it, such as mobhealth's health scaling.
	Zone=CurrentZoneID;
	ZoneNumber.text="Level "+CurrentZoneID;
}
void Start() 
{
    // Stores this scene's build index; loadlevelnearstart reads it back to resume play.
    Events.SaveIntValue("LastLevel", Application.loadedLevel);
	// Statics survive scene loads, so every shared counter is reset here before play.
	WarriorSimpleAdded = 0;
	WarriorTankAdded = 0;
	DonateDDAdded = 0;
	DonateTankAdded = 0;
	Time.timeScale = 1;
	// Writes the inspector stats onto the mobhealth and WarriorAI components of each of the four
	// warrior objects.
	var mobhealthWarriorSimpleScript = WarriorSimple.GetComponent<mobhealth>();
	var WarriorAIWarriorSimpleScript = WarriorSimple.GetComponent<WarriorAI>();		
	mobhealthWarriorSimpleScript.MaxHealth = WarriorSimpleHealth;
	WarriorAIWarriorSimpleScript.damage = WarriorSimpleDamage; 
	var mobhealthWarriorTankScript = WarriorTank.GetComponent<mobhealth>();
	var WarriorAIWarriorTankScript = WarriorTank.GetComponent<WarriorAI>();	
	mobhealthWarriorTankScript.MaxHealth = WarriorTankHealth;
	WarriorAIWarriorTankScript.damage = WarriorTankDamage;
	var mobhealthDonateDDScript = DonateDD.GetComponent<mobhealth>();	
	var WarriorAIDonateDDScript = DonateDD.GetComponent<WarriorAI>();	
	mobhealthDonateDDScript.MaxHealth = DonateDDHealth;
	WarriorAIDonateDDScript.damage=DonateDDDamage;	
	var mobhealthDonateTankScript = DonateTank.GetComponent<mobhealth>();
	var WarriorAIDonateTankScript = DonateTank.GetComponent<WarriorAI>();
	mobhealthDonateTankScript.MaxHealth = DonateTankHealth;
	WarriorAIDonateTankScript.damage = DonateTankDamage;		
	points = StartMoney;
	basedown = 0;
	playerbasedown = 0;
	agression = DefaultArgession;
    // Found by name once; Update toggles them every frame, so all three must exist in the scene.
    bottom = GameObject.Find("Bottom");
	top = GameObject.Find("Top");
	top_right = GameObject.Find("TopRight");
}
void Update() 
{
	Points.text = points + "";
	// Forces the tk2d camera's zoom and position every frame, overriding any other change made to
	// them.
	var Camera = GameObject.FindObjectOfType<tk2dCamera>();
	if(Camera != null)
	{
		Camera.CameraSettings.orthographicPixelsPerMeter = 14.21f;
		Camera.gameObject.transform.position = new Vector3(2,-0.1f,-11.3f);
	}
	// GameObject.Find only returns active objects, so these are non-null only while the matching
	// panel is shown.
	var PanelEscape = GameObject.Find("PanelEsc");
	var PanelWin = GameObject.Find("PanelGameWin");
	var PanelFail = GameObject.Find("PanelGameFail");	
	// While any of the three panels is shown, the canvas is visible and the three HUD groups are
	// hidden; otherwise the reverse.
	if (PanelEscape != null || PanelWin != null || PanelFail != null){
		canvas.SetActive(true);		
		bottom.SetActive(false);
		top.SetActive(false);
		top_right.SetActive(false);
	}else{
		canvas.SetActive(false);
		bottom.SetActive(true);
		top.SetActive(true);
		top_right.SetActive(true);
	};
	// On the win screen, the achievements and leaderboard objects held by Events are switched on
	// when present.
	if (PanelWin != null){
		var Events = GameObject.FindObjectOfType<Events>();
			if(Events != null && Events.achievements_obj != null && Events.leaderboard_obj != null)
			{
				Events.achievements_obj.SetActive(true);
				Events.leaderboard_obj.SetActive(true);
			}			
	};  
	UILabel[] labels;
        // Scans every UILabel each frame and swaps three fixed texts for English ones, so labels
        // that appear later are also caught.
        labels = GameObject.FindObjectsOfType<UILabel>();
        foreach (UILabel label in labels)
        {
			if (label.text == "Игра\n Завершена"){label.text = "Game\nOver";};        
			if (label.text == "Игровая \nпауза"){label.text = "Pause";};        
			if (label.text == "Уровень\nПройден"){label.text = "Level\nComplete";};        
		}	
}
void FixedUpdate()
{
	// Fail is tested first, so if both bases fall in the same step, the fail screen is the one
	// shown.
	if (playerbasedown == 1 && !_gameEnded)
	{
		_gameEnded = true;
		// The one-second Invoke delay runs on game time, which is still 1 at this point.
		Invoke("EndGameFail",1);
	};
	if (basedown == 1&& !_gameEnded)
	{
		_gameEnded = true;
		Invoke("EndGameWin",1);
	};
	Agression.text= agression+"";
}
void EndGameFail()
{
	Time.timeScale = 0;
		NGUITools.SetActive(WhiteFon, true);
          NGUITools.SetActive(PanelGameFail, true);
		  Events.SaveGame("",null);
}
void EndGameWin()
{
	// Marks the level complete first, then freezes time and shows the win panel.
	SaveLevel();
	Time.timeScale = 0;
		NGUITools.SetActive(WhiteFon, true);
        NGUITools.SetActive(PanelGameWin, true);
		Events.SaveGame("",null);
}
void SaveLevel()
{
	{switch(CurrentZoneID){
	case 1: Events.SaveIntValue("lvlOne", 1); break;
	case 2: Events.SaveIntValue("lvlTwo", 1); break;
	case 3: Events.SaveIntValue("lvlThree", 1); break;
	case 4: Events.SaveIntValue("lvlFour", 1); break;
	case 5: Events.SaveIntValue("lvlFive", 1); break;
	case 6: Events.SaveIntValue("lvlSix", 1); break;
	case 7: Events.SaveIntValue("lvlSeven", 1); break;
	case 8: Events.SaveIntValue("lvlEight", 1); break;
	case 9: Events.SaveIntValue("lvlNine", 1); break;
	case 10: Events.SaveIntValue("lvlTen", 1); break;
	case 11: Events.SaveIntValue("lvlEleven", 1); break;
	case 12: Events.SaveIntValue("lvlTwelwe", 1); break;
	case 13: Events.SaveIntValue("lvlThirteen", 1); break;
	case 14: Events.SaveIntValue("lvlFourteen", 1); break;
	case 15: Events.SaveIntValue("lvlFifthteen", 1); break;
	case 16: Events.SaveIntValue("lvlSixteen", 1); break;
	case 17: Events.SaveIntValue("lvlSeveteen", 1); break;
	case 18: Events.SaveIntValue("lvlEighteen", 1); break;
	case 19: Events.SaveIntValue("lvlnineteen", 1); break;
	case 20: Events.SaveIntValue("lvlTwenty", 1); break;}}
}
}
