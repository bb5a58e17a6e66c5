/*
 * Title screen: starts achievements on launch, loads the Main scene with a one-second fade on the
 * first tap only, and opens an external privacy policy page.
 */
using UnityEngine;

public class StartMain : MonoBehaviour
{
    [SerializeField]
    private Achievement achievement;

    private bool isLoading;

    private void Start()
    {
        isLoading = false;
        achievement.AchievementStart();
    }

    public void ScreenTap()
    {
        if (!isLoading)
        {
            FadeManager.Instance.LoadLevel("Main", 1f);
            isLoading = true;
        }
    }

    public void ShowPrivacyPolicy()
    {
        Application.OpenURL(@"http://telrovex.blog.fc2.com/blog-entry-16.html");
    }
}
