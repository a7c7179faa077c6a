/*
 * Spins the object about its local z axis at 20 degrees per second.
 */
using UnityEngine;

public class Rotate : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        transform.Rotate(0f, 0f, 10f * Time.deltaTime * 2f, Space.Self);
    }
}
