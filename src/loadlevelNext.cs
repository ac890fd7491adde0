/*
 * Loads the scene at build index Zone plus one; after level 4 that is index 5.
 */
using UnityEngine;

public class loadlevelNext : MonoBehaviour
{
void OnClick()
{
        Application.LoadLevel(globalcontroller.Zone + 1);  
}
}
