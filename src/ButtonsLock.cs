/*
 * Locks an ability button whose save flag is false by turning off its animation and clicks and
 * showing the lock sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonsLock : MonoBehaviour {

    public Sprite lockSprite;
    public int numb;
	
	void Start () {
	
	}

    void Awake()
    {
        // numb indexes Save.Instance.abilities, so it must be in range, and Save.Instance must
        // exist before this Awake runs.
        if (!Save.Instance.abilities[numb])
        {
            GetComponent<Animator>().enabled = false;
            GetComponent<Button>().interactable = false;
            GetComponent<Button>().enabled = false;
            gameObject.GetComponent<Image>().sprite = lockSprite;
        }
    }

	void Update () {
	
	}
}
