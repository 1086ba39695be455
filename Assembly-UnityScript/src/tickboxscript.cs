/*
 * Three radio-style boxes share registry.performance. A click on one writes its own value (1, 2 or
 * 3) and saves it under the performance key. Every box redraws its sprite from the shared value
 * each frame, so the box that was ticked before shows unticked on the next Update.
 */
using UnityEngine;

[System.Serializable]
public class tickbox1 : MonoBehaviour
{
    public registry registry;
    public Sprite sprite1;
    public Sprite sprite2;

    public virtual void Start()
    {

    }
    public virtual void Update()
    {
        // In this box sprite2 is the ticked image and sprite1 the unticked one. The other two
        // boxes use yes and no instead.
        if(registry.performance == 1) GetComponent<SpriteRenderer>().sprite = sprite2;
        else GetComponent<SpriteRenderer>().sprite = sprite1;
    }
    public virtual void OnMouseDown()
    {
        registry.performance = 1;
        PlayerPrefs.SetInt("performance", registry.performance);
        // PlayerPrefs.Save writes the choice to storage at once instead of waiting for the
        // application to quit.
        PlayerPrefs.Save();
        Debug.Log(registry.performance);
    }
}
//******************************
//** 2 **
//******************************
//******************************
//** 2 **
//******************************
//******************************

[System.Serializable]
public class tickbox2 : MonoBehaviour
{
    /// <summary>
    /// Same registry instance as the other boxes, so all three read and write one performance
    /// value.
    /// </summary>
    public registry registry;
    public Sprite yes;
    public Sprite no;

    public virtual void Start()
    {

    }
    public virtual void Update()
    {
        // Shows yes only while performance is exactly 2.
        if (registry.performance == 2) GetComponent<SpriteRenderer>().sprite = yes;
        else GetComponent<SpriteRenderer>().sprite = no;
    }
    public virtual void OnMouseDown()
    {
        registry.performance = 2;
        PlayerPrefs.SetInt("performance", registry.performance);
        PlayerPrefs.Save();
        Debug.Log(registry.performance);
    }
}
//******************************
//** 3 **
//******************************
//******************************
//** 3 **
//******************************
//******************************

[System.Serializable]
public class tickbox3 : MonoBehaviour
{
    public registry registry;
    public Sprite yes;
    public Sprite no;

    public virtual void Start()
    {

    }
    public virtual void Update()
    {
        // Shows yes only while performance is exactly 3.
        if (registry.performance == 3) GetComponent<SpriteRenderer>().sprite = yes;
        else GetComponent<SpriteRenderer>().sprite = no;
    }
    public virtual void OnMouseDown()
    {
        // Clicking an already ticked box still writes and saves the same value again.
        registry.performance = 3;
        PlayerPrefs.SetInt("performance", registry.performance);
        PlayerPrefs.Save();
        Debug.Log(registry.performance);
    }
}
