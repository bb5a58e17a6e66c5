using UnityEngine;

/// <summary>
/// Shares a short message about the game through a tweet link.
/// </summary>
public class Tweet : MonoBehaviour
{
    public void TweetButton()
    {
        Application.OpenURL("https://twitter.com/intent/tweet?text=" + System.Uri.EscapeDataString("タップで敵を倒す放置シューティングをプレイ中！"));
    }
}
