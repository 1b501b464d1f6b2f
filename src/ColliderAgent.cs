/*
 * Passes the physics messages Unity sends to this GameObject on to C# events, so other code can
 * react to collisions and triggers by subscribing instead of adding its own component. Each
 * handler raises its event only when something is subscribed and the argument is not null. The
 * null check on the event keeps a message with no subscribers from throwing.
 */
using UnityEngine;

public class ColliderAgent : MonoBehaviour
{
    public void OnCollisionEnter(Collision collision)
    {
        if (onCollisionEnter != null && null != collision)
            onCollisionEnter(collision);
    }

    public void OnCollisionStay(Collision collision)
    {
        if (onCollisionStay != null && null != collision)
            onCollisionStay(collision);
    }

    public void OnCollisionExit(Collision collision)
    {
        if (onCollisionExit != null && null != collision)
            onCollisionExit(collision);
    }

    public void OnTriggerEnter(Collider other)
    {
        if (onTriggerEnter != null && null != other)
            onTriggerEnter(other);
    }

    public void OnTriggerStay(Collider other)
    {
        if (onTriggerStay != null && null != other)
            onTriggerStay(other);
    }

    public void OnTriggerExit(Collider other)
    {
        if (onTriggerExit != null && null != other)
            onTriggerExit(other);
    }

    /// <summary>
    /// Unity sends this only for a CharacterController on this object that hits a collider during a
    /// Move.
    /// </summary>
    public void OnControllerColliderHit(ControllerColliderHit hit)
    {
        if (onControllerColliderHit != null && null != hit)
            onControllerColliderHit(hit);
    }

    public delegate void OnCollisionEnter_CallBack(Collision collider);
    public delegate void OnCollisionStay_CallBack(Collision collision);
    public delegate void OnCollisionExit_CallBack(Collision collision);
    public delegate void OnTriggerEnter_CallBack(Collider collider);
    public delegate void OnTriggerStay_CallBack(Collider collision);
    public delegate void OnTriggerExit_CallBack(Collider collision);
    /// <summary>
    /// The hit arrives as object, so subscribers cast it back to ControllerColliderHit.
    /// </summary>
    public delegate void OnControllerColliderHit_Callback(object hit);

    /// <summary>
    /// Every event starts with no subscribers; code attaches with += and detaches with -=.
    /// </summary>
    public event OnCollisionEnter_CallBack onCollisionEnter = null;
    public event OnCollisionStay_CallBack onCollisionStay = null;
    public event OnCollisionExit_CallBack onCollisionExit = null;
    public event OnTriggerEnter_CallBack onTriggerEnter = null;
    public event OnTriggerStay_CallBack onTriggerStay = null;
    public event OnTriggerExit_CallBack onTriggerExit = null;
    public event OnControllerColliderHit_Callback onControllerColliderHit = null;
}
