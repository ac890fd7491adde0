/*
 * Shows a level-select checkbox as checked when the saved completion flag for its level equals 1.
 * Start picks the key for Level and asks Events for the stored int, and the callback swaps the
 * unchecked object for the checked one. The keys are the same ones globalcontroller.SaveLevel
 * writes when a level is won.
 */
using UnityEngine;

public class levelset01checkbox : MonoBehaviour
{
/// <summary>
/// Shown by default and hidden only once the flag reads 1.
/// </summary>
public GameObject CheckBox;
public GameObject CheckBoxChecked;
/// <summary>
/// Level number from 1 to 20; any other value leaves both objects as they are.
/// </summary>
public int Level;
void Start()
{
        // Only the key differs between cases; each callback does the same swap.
        switch (Level)
{
        case 1:
            // The swap runs inside the callback, whenever Events supplies the value.
            Events.LoadIntValue("lvlOne", value =>
            {
                // Any value other than 1 leaves the unchecked box showing.
                if (value == 1)
                {
					NGUITools.SetActive(CheckBoxChecked, true);
					NGUITools.SetActive(CheckBox, false);					
                }
            });
            break;
        case 2:
            Events.LoadIntValue("lvlTwo", value =>
            {
                 if (value == 1)
                {
					NGUITools.SetActive(CheckBoxChecked, true);
					NGUITools.SetActive(CheckBox, false);									
                }
            });
            break;
        case 3:
            Events.LoadIntValue("lvlThree", value =>
            {
                 if (value == 1)
                {
					NGUITools.SetActive(CheckBoxChecked, true);
					NGUITools.SetActive(CheckBox, false);					
                }
            });
            break;
        case 4:
            Events.LoadIntValue("lvlFour", value =>
            {
                 if (value == 1)
                {
					NGUITools.SetActive(CheckBoxChecked, true);
					NGUITools.SetActive(CheckBox, false);					
                }
            });
            break;
        case 5:
            Events.LoadIntValue("lvlFive", value =>
            {
                 if (value == 1)
                {
					NGUITools.SetActive(CheckBoxChecked, true);
					NGUITools.SetActive(CheckBox, false);					
                }
            });
            break;
        case 6:
            Events.LoadIntValue("lvlSix", value =>
            {
                if (value == 1)
                {
					NGUITools.SetActive(CheckBoxChecked, true);
					NGUITools.SetActive(CheckBox, false);					
                }
            });
            break;
        case 7:
            Events.LoadIntValue("lvlSeven", value =>
            {
                 if (value == 1)
                {
					NGUITools.SetActive(CheckBoxChecked, true);
					NGUITools.SetActive(CheckBox, false);					
                }
            });
            break;
        case 8:
            Events.LoadIntValue("lvlEight", value =>
            {
                 if (value == 1)
                {
					NGUITools.SetActive(CheckBoxChecked, true);
					NGUITools.SetActive(CheckBox, false);					
                }
            });
            break;
        case 9:
            Events.LoadIntValue("lvlNine", value =>
            {
                 if (value == 1)
                {
					NGUITools.SetActive(CheckBoxChecked, true);
					NGUITools.SetActive(CheckBox, false);					
                }
            });
            break;
        case 10:
            Events.LoadIntValue("lvlTen", value =>
            {
                 if (value == 1)
                {
					NGUITools.SetActive(CheckBoxChecked, true);
					NGUITools.SetActive(CheckBox, false);					
                }
            });
            break;
        case 11:
            Events.LoadIntValue("lvlEleven", value =>
            {
                if (value == 1)
                {
					NGUITools.SetActive(CheckBoxChecked, true);
					NGUITools.SetActive(CheckBox, false);					
                }
            });
            break;
        case 12:
            // Key spelled exactly as SaveLevel writes it for level 12; a change here must be made
            // there too.
            Events.LoadIntValue("lvlTwelwe", value =>
            {
                 if (value == 1)
                {
					NGUITools.SetActive(CheckBoxChecked, true);
					NGUITools.SetActive(CheckBox, false);					
                }
            });
            break;
        case 13:
            Events.LoadIntValue("lvlThirteen", value =>
            {
                 if (value == 1)
                {
					NGUITools.SetActive(CheckBoxChecked, true);
					NGUITools.SetActive(CheckBox, false);					
                }
            });
            break;
        case 14:
            Events.LoadIntValue("lvlFourteen", value =>
            {
                 if (value == 1)
                {
					NGUITools.SetActive(CheckBoxChecked, true);
					NGUITools.SetActive(CheckBox, false);					
                }
            });
            break;
        case 15:
            // Key spelled exactly as SaveLevel writes it for level 15; both places must stay
            // identical.
            Events.LoadIntValue("lvlFifthteen", value =>
            {
                 if (value == 1)
                {
					NGUITools.SetActive(CheckBoxChecked, true);
					NGUITools.SetActive(CheckBox, false);					
                }
            });
            break;
        case 16:
            Events.LoadIntValue("lvlSixteen", value =>
            {
                if (value == 1)
                {
					NGUITools.SetActive(CheckBoxChecked, true);
					NGUITools.SetActive(CheckBox, false);					
                }
            });
            break;
        case 17:
            // Key spelled exactly as SaveLevel writes it for level 17; both places must stay
            // identical.
            Events.LoadIntValue("lvlSeveteen", value =>
            {
                 if (value == 1)
                {
					NGUITools.SetActive(CheckBoxChecked, true);
					NGUITools.SetActive(CheckBox, false);					
                }
            });
            break;
        case 18:
            Events.LoadIntValue("lvlEighteen", value =>
            {
                 if (value == 1)
                {
					NGUITools.SetActive(CheckBoxChecked, true);
					NGUITools.SetActive(CheckBox, false);					
                }
            });
            break;
        case 19:
            // Lowercase n, matching SaveLevel's key for level 19; both places must stay identical.
            Events.LoadIntValue("lvlnineteen", value =>
            {
                 if (value == 1)
                {
					NGUITools.SetActive(CheckBoxChecked, true);
					NGUITools.SetActive(CheckBox, false);					
                }
            });
            break;
        // Level 20 is the last case handled; a further level needs a new key both here and in
        // SaveLevel.
        case 20:
            Events.LoadIntValue("lvlTwenty", value =>
            {
                 if (value == 1)
                {
					NGUITools.SetActive(CheckBoxChecked, true);
					NGUITools.SetActive(CheckBox, false);					
                }
            });
            break;
}
}
}
