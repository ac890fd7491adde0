/*
 * Drives an enemy that walks left until a warrior enters its radius, then closes in and hits that
 * target's mobhealth on a cooldown. findtarget picks the nearest collider on the warrior layers.
 * When the target is lost, for example because it was destroyed, the mob goes back to walking and
 * searching.
 */
using UnityEngine;

public class mobAI : MonoBehaviour
{
/// <summary>
/// Hides the inherited transform property; filled in Awake so it is set before Update runs.
/// </summary>
private Transform transform;
private Transform currenttarget;
public float speed;
private float startTime;
private Vector3 endpoint;
private Vector3 currentpos;
public float distance;
private bool attack;
public float attackradius = 20;
private float damage;
public float DefaultDamage = 5;
public LayerMask WarriorLayerMask;
private tk2dSpriteAnimator anim;

void Awake()
{
transform = gameObject.transform;
}

/// <summary>
/// Starts at 0.5, so the first hit lands about half a second after reaching a target; later hits
/// wait reloadCooldown.
/// </summary>
float reloadTimer = 0.5f;
public float reloadCooldown = 2f;

void Start() 
{
        startTime = Time.time;
        anim = GetComponent<tk2dSpriteAnimator>();	
        // Fixed at Start: with DefaultDamage 5 and agression 1.5, the product 7.5 rounds to 8.
        // Later agression changes don't affect this mob.
        damage = Mathf.Round(DefaultDamage*globalcontroller.agression);
}

void Update()
{
    if (currenttarget == null)
    {
        transform.Translate(-speed*Time.deltaTime,0,0);    
        anim.Play("Walk");        
        findtarget();
    }
    else
    {
        currentpos = transform.position;        
        endpoint = new Vector3(currenttarget.position.x, currenttarget.position.y, currenttarget.position.z);
        distance = Vector3.Distance(currentpos, endpoint);
        if (distance > 2)
        {
			anim.Play("Walk");
        // Moves a fraction Time.deltaTime / speed of the remaining gap, so here a larger speed
        // gives a slower approach.
        transform.position = Vector3.Lerp(currentpos, endpoint, Time.deltaTime / speed);
        }
        else
        {    
			anim.Play("Attack");            
            // The timer is not reset when the target leaves range, so a partly run cooldown
            // carries over to the next target.
            if (reloadTimer > 0)
            {
                reloadTimer -= Time.deltaTime;
            }
            if (reloadTimer <= 0)
            {
                var mobhealth = currenttarget.GetComponent<mobhealth>();
                mobhealth.CurHealth -= damage;
                reloadTimer = reloadCooldown;
            } 
        }
    }
}

void findtarget()
{
    // Returns colliders on the warrior layers; the loop then keeps the closest one within
    // attackradius, or null if there is none.
    var targets = Physics.OverlapSphere(transform.position, attackradius, WarriorLayerMask.value);
    Transform candidate;
    float candidateDistance;
    Transform closest = null;
    var position = transform.position;
    var minDist = float.MaxValue;
    foreach (var target in targets)
    {
        candidate = target.transform;
        candidateDistance = Vector3.Distance(position, candidate.position);
        if (candidateDistance < attackradius && candidateDistance < minDist)
        {
            closest = candidate;
            minDist = candidateDistance;
        }
    }
    currenttarget = closest;
}
}
