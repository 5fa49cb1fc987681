/*
 * Lets a UI element be dragged under the pointer and snaps it back to its start on release. A
 * rightward drag of more than 125 units reports myNumber to the GameManager and asks it to run
 * Replacement.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MoveSelection : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
{
    public int myNumber;
    public int Value;
    public Transform t;
    GameObject GameManager;

    private Vector3 startPos;

    void Start()
    {
        GameManager = GameObject.FindGameObjectWithTag("GameManager");
    }


    void Update()

    {
    }

    private void OnEnable()
    {
        t = GetComponent<Transform>();
    }

    public void OnBeginDrag(PointerEventData data)
    {
        print(" OnBeginDrag");
        startPos = transform.position;
    }

    public void OnDrag(PointerEventData data)
    {
        print(" OnDrag");
        // Pointer position is in screen pixels, so the threshold below is in screen units.
        transform.position = Input.mousePosition;
    }

    public void OnEndDrag(PointerEventData data)
    {
        var distance = transform.position.x - startPos.x;
        print(distance);
        // Only rightward motion counts: a drag of 200 units to the left gives -200 and does
        // nothing.
        if (distance > 125)
        {
            GameManager.GetComponent<GameManager>().OptionNum = myNumber;
            GameManager.GetComponent<GameManager>().Replacement();
        }

        transform.position = startPos;
    }

    private void OnDisable()
    {

    }
}
