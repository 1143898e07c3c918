/*
 * Holds an animator and a level index; Update and OnFadeComplete are both empty.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelChanger : MonoBehaviour {

    public Animator animator;
    public int levelToLoad;

    void Update ()
    {
    }

	public void OnFadeComplete ()
    {
	}
}
