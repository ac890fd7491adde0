/*
 * Holds a unit's or building's health, scales it at Start by tag, draws it on a child NGUI slider
 * and applies the tag's death effects. Enemy health scales with agression, while bases and
 * barracks scale with Zone times 0.1. At zero or below, it updates the shared globalcontroller and
 * Events counters, may spawn units through spawnmobs, and destroys itself.
 */
using UnityEngine;

public class mobhealth : MonoBehaviour
{
public float MaxHealth;
private float HealthCoeff;
public float CurHealth;
public float width;
public float height;
public float ScaleX;
public float ScaleY;
private tk2dSpriteAnimator anim;
public GameObject UIBar;
private GameObject sli;
public GameObject SpawnAfterDestroy;

void Start()
{
        // Zone 5 gives 0.5, so a base with MaxHealth 200 starts at 100.
        HealthCoeff = globalcontroller.Zone * 0.1f;	

		if(gameObject.tag == "Enemy"){
        MaxHealth = globalcontroller.agression * MaxHealth;
		}

		if(gameObject.tag == "EnemyBase"){
        MaxHealth = HealthCoeff * MaxHealth;
		}

		if(gameObject.tag == "EnemyBarrack"){
        MaxHealth = HealthCoeff * MaxHealth;
		}
                
		if(gameObject.tag == "PlayerBase"){
        MaxHealth = HealthCoeff * MaxHealth;
		}

		if(gameObject.tag == "PlayerBarrack"){
        MaxHealth = HealthCoeff * MaxHealth;
		}

		if(gameObject.tag == "EnemyBarrackSpawn"){
        MaxHealth = HealthCoeff * MaxHealth;
		}        
        CurHealth = MaxHealth;
	// The bar prefab is added as a child so it moves with the unit; width and height set its
	// offset.
	sli = NGUITools.AddChild(gameObject, UIBar);
	sli.transform.localScale = new Vector3(ScaleX, ScaleY, 0);
	sli.transform.localPosition = new Vector3(width,height,0);
	anim = GetComponent<tk2dSpriteAnimator>();	
}
void Update(){
	var UISlider = sli.GetComponent<UISlider>();    
	// Set every frame from the ratio; for example, 30 of 60 shows half.
	UISlider.value = CurHealth/MaxHealth;  
    if (CurHealth <= 0)
    {
      if(gameObject.tag == "Enemy"){
       globalcontroller.points += 1;
	   Events.points++;
	   Events.enemies++;
	  }
      if(gameObject.tag == "EnemyBase"){
	   globalcontroller.basedown = 1;
	   Events.bases++;
	  }
      if(gameObject.tag == "EnemyBarrack"){
          // Each destroyed enemy barrack raises agression by 0.5, which toughens enemies started
          // afterwards and changes the spawnmobs counts.
          globalcontroller.agression += 0.5f;
          globalcontroller.points += 10;
		  Events.points += 10;
		  Events.barraks++;
	  }
      if(gameObject.tag == "PlayerBase"){
	   globalcontroller.playerbasedown = 1;
	  }
	  if(gameObject.tag == "PlayerBarrack"){
		// Three calls, each spawning according to the current agression.
		spawnmobs();
		spawnmobs();
		spawnmobs();
	   }
   	  if(gameObject.tag == "EnemyBarrackSpawn"){
          globalcontroller.agression += 0.5f;
          globalcontroller.points += 10;
		  Events.points += 10;
		  Events.barraks++;		  
		spawnmobs();
		spawnmobs();

	  }	  
		// Destroy takes effect at the end of the frame, and Update is not called again, so the
		// rewards above run once per death.
		Destroy(gameObject);

    }
}

void spawnmobs()
{
	var go = SpawnAfterDestroy;
	var pos = new Vector3(transform.position.x,transform.position.y+Random.Range(-3, 3),transform.position.z);
	// Agression 1 spawns one copy, 1.5 spawns two, and 2 or more spawns three; any other value
	// spawns none. All copies share one position, offset in y by an integer from -3 to 2.
	if(globalcontroller.agression == 1){		
		Instantiate(go, pos,transform.rotation);
	}
	if(globalcontroller.agression == 1.5){
		Instantiate(go, pos, transform.rotation);
		Instantiate(go, pos, transform.rotation);
	}
	if(globalcontroller.agression >= 2){
		Instantiate(go, pos, transform.rotation);
		Instantiate(go, pos, transform.rotation);
		Instantiate(go, pos, transform.rotation);
}
}
}
