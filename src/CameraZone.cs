/*
 * Keeps a camera inside a box that moves, turns and scales with this object. Each Update, when a
 * camera is set and Enabled, the camera's offset is taken into local space, clamped per axis to
 * half of Zone, and written back only if it was outside. The X size is shrunk by dist, which grows
 * with how much wider than 16:9 the screen is. MoveCamera pans along the box's local axes and then
 * clamps the same way.
 */
using UnityEngine;

[ExecuteInEditMode]
public class CameraZone : MonoBehaviour {
    public Vector3 Zone;
    public Camera camera;
    public bool Enabled;

    public bool Reset = false;

    Transform trans;
    float dist;

    // Use this for initialization
    void Start () {
        trans = transform;
    }
	
	// Update is called once per frame
	void Update () {
        if (camera == null) return;
        if (!Enabled) return;
        // Reset clears itself after one use and snaps the box to the camera's position and
        // rotation at unit scale.
        if (Reset) { Reset = false; ResetZone(); }

        this.VerifyCameraPos();
    }

    public void MoveCamera(float x, float y, float z)
    {
        Vector3 v3;
        v3 = camera.transform.position - transform.position;
        v3 = transform.worldToLocalMatrix.MultiplyVector(v3);
        v3.x += x;
        v3.y += y;
        v3.z += z;
        v3 = transform.localToWorldMatrix.MultiplyVector(v3);
        camera.transform.position = transform.position + v3;

        this.VerifyCameraPos();
    }

    //////////////// private

    // 验证相机位置
    void VerifyCameraPos()
    {
        // Screen sizes are ints, so this is integer math. At 2400x1080, 2400 - 1920 = 480 and dist
        // = 7.2. At 1920x1080 dist is 0, and a narrower screen gives a negative dist that widens
        // X.
        float sw = Screen.width - Screen.height * 1920 / 1080;
        dist = sw*0.015f;
 
        // 转到local坐标(不然缩放ZONE，比较结果不准确...)
        Vector3 v3 = camera.transform.position - transform.position;
        v3 = transform.worldToLocalMatrix.MultiplyVector(v3);
        bool fromOutZone = false;
        // The X width is held at zero or more, so the range never inverts. At zero, the camera is
        // pinned to the box centre on X.
        float diffF = Mathf.Max(Zone.x - dist, 0f);
        if (v3.x < -diffF * 0.5f || v3.x > diffF * 0.5f) { fromOutZone = true; v3.x = Mathf.Clamp(v3.x, -diffF * 0.5f, diffF * 0.5f); }  // 越过了X轴
        if (v3.y < -Zone.y * 0.5f || v3.y > Zone.y * 0.5f) { fromOutZone = true; v3.y = Mathf.Clamp(v3.y, -Zone.y * 0.5f, Zone.y * 0.5f); }  // 越过了Y轴
        if (v3.z < -Zone.z * 0.5f || v3.z > Zone.z * 0.5f) { fromOutZone = true; v3.z = Mathf.Clamp(v3.z, -Zone.z * 0.5f, Zone.z * 0.5f); }  // 越过了Z轴

        if (fromOutZone)
        {
            // MultiplyVector ignores translation, so the box position is added back.
            v3 = transform.localToWorldMatrix.MultiplyVector(v3);
            camera.transform.position = transform.position + v3;
        }  
    }

    void ResetZone()
    {
        transform.position = camera.transform.position;
        transform.rotation = camera.transform.rotation;
        transform.localScale = Vector3.one;
    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.red;

        Matrix4x4 m;
        m = new Matrix4x4();
        m.SetTRS(transform.position, transform.rotation, transform.localScale);
        Gizmos.matrix = m;
        Gizmos.DrawWireCube(Vector3.zero, Zone);

        Gizmos.color = Color.yellow;
        Vector3 v3 = Zone;
        // dist is only updated in VerifyCameraPos, so the yellow box shows the value from the last
        // check.
        v3.x -= dist;
        Gizmos.DrawWireCube(Vector3.zero, v3);
    }
}
