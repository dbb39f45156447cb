/*
 * Forwards Unity mouse messages for this object to optional Action fields, doing nothing for any
 * field that is null.
 */
using System;
using UnityEngine;

public class MouseEvent:MonoBehaviour
{
    public Action OnMouseEnterAct;
    public Action OnMouseExitAct;
    public Action OnMouseDownAct;
    public Action OnMouseUpAct;
    public Action OnMouseOverAct;
    
    void OnMouseEnter()
    {
        if (OnMouseEnterAct != null)
            OnMouseEnterAct();
    }

    void OnMouseExit()
    {
        if (OnMouseExitAct != null)
            OnMouseExitAct();
    }
    
    void OnMouseDown()
    {
        if (OnMouseDownAct != null)
            OnMouseDownAct();
    }
    
    void OnMouseUp()
    {
        if (OnMouseUpAct != null)
            OnMouseUpAct();
    }
    
    /// <summary>
    /// Unity sends OnMouseOver on every frame while the pointer stays over the object.
    /// </summary>
    void OnMouseOver()
    {
        if (OnMouseOverAct != null)
            OnMouseOverAct();
    }
}
