/*
 * Resumes play from the build index that globalcontroller saved as LastLevel when a level started.
 */
using UnityEngine;

public class loadlevelnearstart : MonoBehaviour
{
void OnClick()
{
		Events.LoadIntValue("LastLevel", val =>
            {
                // A value of 21 opens ArtSet01, 0 or 1 opens Set01Zone01, and 2 to 20 loads that
                // index directly; any other value loads nothing.
                if (val == 21)
                {
					Application.LoadLevel("ArtSet01");
                }else if(val == 0 || val == 1)
				{
					Application.LoadLevel("Set01Zone01");
				}else if(val > 1 && val < 21)
				{
					Application.LoadLevel(val);
				};
            });
}
}
