/*
 * Keeps a music player playing across scene loads, and destroys this object when more than one
 * instance is found.
 */
using UnityEngine;

public class musicplayforever : MonoBehaviour
{
void Start(){
	if(FindObjectsOfType<musicplayforever>().Length > 1){
        Destroy(gameObject);}

    GetComponent<AudioSource>().Play();

    DontDestroyOnLoad(gameObject);
}
}
