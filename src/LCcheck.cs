using UnityEngine;

public class LCcheck : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Onclick()
    {
        // Play resumes only when the connection check passes; otherwise the panel stays and the
        // game stays at its current time scale.
        if (Save.Instance.CheckCon())
        {
            Time.timeScale = 1.0f;
            Destroy(gameObject);
        }

    }
}
