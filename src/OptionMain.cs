/*
 * Declares the Options enum of settings panels and a public field of that type; OnEnable and
 * WindowFlag have empty bodies.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionMain : MonoBehaviour
{
    public enum Options
    {
        option,
        reset,
        bgm,
        bossbgm,
        zukan,
        bosszukan,
        credit,
        help
    }

    public Options options;

    void OnEnable()
    {
    }

    public void WindowFlag(Options option)
    {
    }
}
