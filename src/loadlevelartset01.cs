/*
 * Loads the ArtSet01 scene when clicked.
 */
using UnityEngine;

public class loadlevelartset01 : MonoBehaviour
{
void OnClick()
{
	Application.LoadLevel("ArtSet01");
}
}
