/*
 * Loads the scene whose build index is Level plus one, so a Level of 3 opens index 4.
 */
using UnityEngine;

public class loadlevel : MonoBehaviour
{
public int Level;
void OnClick()
{
   Application.LoadLevel(Level+1);
}
}
