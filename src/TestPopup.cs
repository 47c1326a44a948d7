using UnityEngine;

public class TestPopup : PopupBase
{
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Hides the base method with new, so it runs only when called through a TestPopup reference.
    /// </summary>
    protected new void SetPopupData(PopupArgs args)
    {
        base.SetPopupData(args); //一応呼んどく

    
    }
}
