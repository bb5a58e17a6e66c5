// Stand-in for the FadeManager asset: LoadLevel loads the scene once the fade time has passed; no fade
// is drawn.
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class FadeManager : MonoBehaviour
{
    static FadeManager instance;

    public static FadeManager Instance => instance != null && instance.live ? instance : instance = new GameObject("FadeManager").AddComponent<FadeManager>();

    public void LoadLevel(string scene, float interval)
    {
        StartCoroutine(Fade(scene, interval));
    }

    IEnumerator Fade(string scene, float interval)
    {
        yield return new WaitForSeconds(interval);
        SceneManager.LoadScene(scene);
    }
}
