/*
 * Raises onCollision2DEnter when a non-null 2D collider enters this trigger, despite the event's
 * collision name.
 */
using UnityEngine;

public class ColliderAgent2D : MonoBehaviour {

    public delegate void OnTriggerEnter2D_CallBack(Collider2D collider);

    public event OnTriggerEnter2D_CallBack onCollision2DEnter = null;
    public void OnTriggerEnter2D(Collider2D other)
    {
        if (onCollision2DEnter != null && null != other)
            onCollision2DEnter(other);
    }
}
