using UnityEngine;

/*
 * Izvrsavanje come-back metode -> izlaz iz play moda
 */

public class Wrong : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }

    /*
     * Izlaz iz igrice
     */

    public void Exit()
    {
        // Has no effect in the Unity editor; only a built player closes.
        Application.Quit();
    }
}
