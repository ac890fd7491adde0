using UnityEngine;

public class loadlevelNext : MonoBehaviour
{
int nextlevel;

void OnClick()
{
        // Relies on scene indices following zone IDs, so zone N loads scene N+1.
        nextlevel = globalcontroller.Zone + 1;
        Application.LoadLevel(nextlevel);  
}
}
