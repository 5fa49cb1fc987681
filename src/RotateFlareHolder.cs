/*
 * Spins this object each frame about three axes at fixed rates in degrees per second.
 */
using UnityEngine;

public class RotateFlareHolder : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        transform.Rotate(Vector3.down * Time.deltaTime * 60.0f);
        transform.Rotate(Vector3.left * Time.deltaTime * 30.0f);
        transform.Rotate(Vector3.back * Time.deltaTime * 12.0f);
    }
}
