/*
 * On start, loads the Main scene asynchronously in a coroutine started by name, so the string must
 * match ChangeScene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class MiddleGameScene : MonoBehaviour {

    void Start ()
    {
        ChangeSceneWithString();
    }

    IEnumerator ChangeScene()
    {
        AsyncOperation op = Application.LoadLevelAsync("Main");
        yield return op;
    }

    public void ChangeSceneWithString()
    {

        StartCoroutine("ChangeScene");
    }
   
}
