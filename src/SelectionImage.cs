using UnityEngine;

public class SelectionImage : MonoBehaviour
{
    GameObject GameManager;

    // Use this for initialization
    void Start ()
    {
        GameManager = GameObject.FindGameObjectWithTag("GameManager");
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public void OnClickButton(int myNumber)
    {
        Debug.Log(this.gameObject.name + " Was Clicked.");
        // OptionNum must be set before Replacement runs, so keep this order.
        GameManager.GetComponent<GameManager>().OptionNum = myNumber;
        GameManager.GetComponent<GameManager>().Replacement();
    }
}
