/*
 * Freezes game time two seconds after Start.
 */
using UnityEngine;
using System.Collections;

public class pause : MonoBehaviour
{
void Start(){
StartCoroutine("mypause");
}

IEnumerator mypause(){
yield return new WaitForSeconds(2);
Time.timeScale = 0;
}
}
