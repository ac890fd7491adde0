using UnityEngine;

public class WarriorAI : MonoBehaviour {
	private Transform transform;
	public float damage = 5.0f;
	private Transform currenttarget;
	private Vector3 endpoint;
	private Vector3 currentpos;
	
	
	private float reloadTimer = 1.0f;
    public float reloadCooldown = 2.0f;
	
	public float speed;
	private float startTime;

	public float distance;
	public float attackradius = 20.0f;
	public LayerMask WarriorLayerMask;
	private tk2dSpriteAnimator anim;

	void Awake() { //обязательно скохитрить с задержкой начала анимации у толпы, иначе все будет идти в ногу як гузарикі; 
        //используем awake для того чтобы сразу получить задержку, иначе задержкой будет = 0 и анимация начнется раньше времени
        reloadTimer = Random.Range(0.3f, 0.7f);
		// This field hides Component.transform, so it must be set here before Update or findtarget
		// use it.
		transform = gameObject.transform;
    }
	
	// Use this for initialization
	void Start () {
		startTime = Time.time;
		anim = GetComponent<tk2dSpriteAnimator>();
	}
	
	
	// Update is called once per frame
	void Update () {

		// In Unity a destroyed target compares equal to null, so the warrior goes back to walking
		// and searching.
		if (currenttarget == null) { //цели нет - идем
				transform.Translate(speed * Time.deltaTime, 0, 0);
			anim.Play("Walk");
				findtarget();
				} else { //цель есть - побежали
			currentpos = transform.position;
			endpoint = new Vector3 (currenttarget.position.x, currenttarget.position.y, currenttarget.position.z);
			distance = Vector3.Distance(currentpos,endpoint);
			// Within 2 units the warrior strikes. Farther away it keeps closing in.
			if (distance > 2) {
				// Each frame this covers deltaTime/speed of the remaining gap, so a larger speed
				// runs slower. At speed 2 and 60 fps that is about 0.8% per frame, and Lerp clamps
				// at the target.
				transform.position = Vector3.Lerp (currentpos, endpoint,Time.deltaTime / speed);
				anim.Play("Run");
			} else {
				//анимация меча
				anim.Play("Attack");
				//звук меча
				if(GetComponent<AudioSource>().isPlaying == false) {
					GetComponent<AudioSource>().Play();
				}
				//--- наносим урон
				//юниту таймер, кулдаун - количество секунд между ударами
				if(reloadTimer > 0) {
										reloadTimer -= Time.deltaTime;
                                    }
                                    // This is checked apart from the decrement so a hit lands on
                                    // the frame the timer reaches zero. The first hit waits for
                                    // the random Awake delay, later ones for reloadCooldown.
                                    if (reloadTimer <= 0)
                                    {
										//бьем моба
										mobhealth mobhp = currenttarget.GetComponent<mobhealth>();
									    // The target must carry a mobhealth, or this throws.
									    mobhp.CurHealth -= damage;
									    reloadTimer = reloadCooldown;
									    }
				}

		}
	
	}
	
	/// <summary>
	/// Leaves currenttarget null when nothing on WarriorLayerMask is in range.
	/// </summary>
	void findtarget() {
		Collider[] Targets = Physics.OverlapSphere(transform.position, attackradius, WarriorLayerMask.value);
		if (Targets.Length == 0) {
			return;
		}
		Transform nTarget;
		Transform nearestTarget = null;
		Vector3 myPos = transform.position;
		float distanceToTarget;
		float nearestDistance = float.MaxValue;
		foreach (Collider targetCollider in Targets) {
			nTarget = targetCollider.transform;
			distanceToTarget = Vector3.Distance(myPos, nTarget.position);
			// OverlapSphere tests collider bounds, so a centre can lie beyond attackradius. Such
			// colliders are skipped.
			if (distanceToTarget < attackradius && distanceToTarget < nearestDistance) {
				nearestTarget = nTarget;
				nearestDistance = distanceToTarget;
			}
		}
			currenttarget = nearestTarget;
			}
}
