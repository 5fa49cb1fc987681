using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    [SerializeField]
    private GameObject bar;
    void Start()
    {

    }

    void Update()
    {

    }

    public void PlayBtnClick()
    {
        StartCoroutine(LoadYourAsyncScene());
      
        
    }

    // The coroutine runs on its own at the same time as Update().
    IEnumerator LoadYourAsyncScene()
    {
        // The Application loads the Scene in the background at the same time as the current Scene.
        //This is particularly good for creating loading screens.
        AsyncOperation asyncLoad = SceneManager.LoadSceneAsync(1);
        // Holding activation keeps progress from going above 0.9, so the bar fills at most to 0.9
        // until activation is allowed.
        asyncLoad.allowSceneActivation = false;

        //Wait until the last operation fully loads to return anything
        while (!asyncLoad.isDone)
        {
              bar.transform.localScale = new Vector3(asyncLoad.progress, 1f, 1f);

            //Check if the load has finished
            if (asyncLoad.progress >= 0.9f)
            {
                 // Once activation is allowed, the load can finish and isDone ends the loop.
                 asyncLoad.allowSceneActivation = true;
            }

            yield return null;
        }
    }



}
