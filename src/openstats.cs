/*
 * Toggles a group of three stat objects on click, so that at most one group is open among objects
 * tagged Stats.
 */
using UnityEngine;

public class openstats : MonoBehaviour
{
    public GameObject StatsDamage;
    public GameObject StatsHealth;
    public GameObject StatsCountWar;
    /// <summary>
    /// Starts true, so the first click hides the group rather than opening it.
    /// </summary>
    public bool isopen= true;

    void OnClick()
    {
        if (!isopen)
        {
            // Opening first hides every Stats-tagged group and clears its flag, this one included
            // if it is tagged, and then shows this group.
            GameObject[] allstats = GameObject.FindGameObjectsWithTag("Stats");

            foreach (GameObject currStats in allstats)
            {
                openstats currhover = currStats.GetComponent<openstats>();
                currhover.isopen = false;
                NGUITools.SetActive(currhover.StatsDamage, false);
                NGUITools.SetActive(currhover.StatsHealth, false);
                NGUITools.SetActive(currhover.StatsCountWar, false);
            }


            NGUITools.SetActive(StatsDamage, true);
            NGUITools.SetActive(StatsHealth, true);
            NGUITools.SetActive(StatsCountWar, true);
            isopen = true;

        }
        else
        {
            // Always true here, so a click on an open group hides it.
            if (isopen)
            {
                NGUITools.SetActive(StatsDamage, false);
                NGUITools.SetActive(StatsHealth, false);
                NGUITools.SetActive(StatsCountWar, false);
                isopen = false;
            }
        }
    }
}
