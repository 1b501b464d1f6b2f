/*
 * Once Start runs, its GameObject is kept when a new scene loads.
 */
using UnityEngine;

/// <summary>
/// 标记该物体在场景加载时不被销毁
/// </summary>
public class DontDestroyOnLoad : MonoBehaviour
{
    private void Start()
    {
        DontDestroyOnLoad(this.gameObject);
    }

    private void Update()
    {

    }
}
