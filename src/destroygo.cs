/*
 * Removes its own GameObject two seconds of game time after Start.
 */
using UnityEngine;
using System.Collections;

public class destroygo : MonoBehaviour
{
void Start(){
StartCoroutine("destroyGO");
}

IEnumerator destroyGO(){
yield return new WaitForSeconds(2);
Destroy(gameObject);
}
}
