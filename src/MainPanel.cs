/*
 * Shows a hand object for 2.8 seconds every five seconds while isHand stays true. If isHand was
 * set false, that cycle hides the hand and resets isHand.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MainPanel : MonoBehaviour
{
    public GameObject hand;
    public bool isHand = true;
    

   
    void Start()
    {
        StartCoroutine("CheckHand");
    }




    void Update()
    {





    }




    void handDisabble()
    {
        
        hand.SetActive(false);
    }




    IEnumerator CheckHand()
    {

        yield return new WaitForSeconds(5f);

        if (isHand)
        {
            hand.SetActive(true);
            Invoke("handDisabble", 2.8f);
        }
        else
        {
            isHand = true;
            handDisabble();
        }



        // The coroutine restarts itself, so the cycle repeats for as long as this object runs
        // coroutines.
        StartCoroutine("CheckHand");
    }
}
