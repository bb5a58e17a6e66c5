/*
 * Rating prompt: either choice returns to the home window, and accepting also opens the game's
 * store page.
 */
using UnityEngine;

public class Hyouka : MonoBehaviour
{
    [SerializeField]
    private MenuBase menuBase;

    public void HyoukaButton(bool isHyouka)
    {
        menuBase.CheckWindow("Home");
        if (isHyouka)
        {
            Application.OpenURL(@"market://details?id=com.telrovex.touhougensouboueikiplus");
        }
    }
}
