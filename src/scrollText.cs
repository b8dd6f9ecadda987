using UnityEngine;

/// <summary>
/// Resizes its own rect each frame to fit the text height plus a margin.
/// </summary>
public class scrollText : MonoBehaviour {

     RectTransform rt;
     UnityEngine.UI.Text txt;
     public float myInt = 20;
     
     // Use this for initialization
     void Start () {
          
          rt = gameObject.GetComponent<RectTransform>();
          txt = gameObject.GetComponent<UnityEngine.UI.Text>();
     }
     
     // Update is called once per frame
     void Update () {
          
          // Width is kept; height becomes preferredHeight plus myInt, so 180 of text with myInt 20
          // gives 200.
          rt.sizeDelta = new Vector2(rt.rect.width, txt.preferredHeight + myInt);
     }

}
