/*
 * Game components are driven as the engine would drive them. Each test builds a small GameObject
 * tree, sends Start, Update, LateUpdate or OnDrawGizmos through SendMessage or calls handlers
 * directly, then checks transforms, the values given to subscribers, or what Debug wrote while a
 * Log captured the console. Screen size, internetReachability and batteryLevel are static, and a
 * value a test sets stays for later tests. So the camera tests set the screen size again rather
 * than count on the default.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class ComponentTests
{
    [Fact]
    public void BoneScalerScalesABoneTwoLevelsDownUntilItIsDeleted()
    {
        // head sits two levels down, under body, so the scaler has to find bones by name below its
        // object's direct children.
        GameObject dog = new GameObject("Dog");
        GameObject body = new GameObject("body");
        GameObject head = new GameObject("head");
        body.transform.parent = dog.transform;
        head.transform.parent = body.transform;
        BoneScaler scaler = dog.AddComponent<BoneScaler>();

        // Bones are only registered here. The local scales are asserted only after LateUpdate has
        // run.
        scaler.AddSacleBone("head", 2f);
        scaler.AddSacleBone("body", 3f);
        dog.SendMessage("LateUpdate");
        Assert.Equal(2f, head.transform.localScale.y);
        Assert.Equal(3f, body.transform.localScale.z);

        // After DelScaleBone, the next LateUpdate puts head back to scale 1, so deleting a bone
        // resets it as well as dropping it.
        scaler.DelScaleBone("head");
        dog.SendMessage("LateUpdate");
        Assert.Equal(1f, head.transform.localScale.y);
        // Clear resets body to 1 at once, with no LateUpdate. A scale of 5 set by hand afterwards
        // survives LateUpdate, so a cleared bone is left alone.
        scaler.Clear();
        Assert.Equal(1f, body.transform.localScale.z);
        body.transform.localScale = new Vector3(5f, 5f, 5f);
        dog.SendMessage("LateUpdate");
        Assert.Equal(5f, body.transform.localScale.x);
    }

    [Fact]
    public void BoneScalerLogsAnUnknownBone()
    {
        GameObject dog = new GameObject("Dog");
        using (Log log = new Log())
        {
            dog.AddComponent<BoneScaler>().AddSacleBone("tail", 2f);
            // An unknown name goes to Debug.LogError, which writes to the error stream that
            // Log.Error captures.
            Assert.Contains("bone not found:tail", log.Error);
        }
    }

    /// <summary>
    /// Subtracting the zone position removes the translation first. MultiplyVector then undoes only
    /// rotation and scale, which gives the world point in the zone's local frame.
    /// </summary>
    static Vector3 Local(Transform zone, Vector3 world)
    {
        return zone.worldToLocalMatrix.MultiplyVector(world - zone.position);
    }

    [Fact]
    public void CameraZoneKeepsTheCameraInARotatedZoneOnAWideScreen()
    {
        Screen.width = 2340;
        Screen.height = 1080;
        Camera camera = new GameObject("Camera").AddComponent<Camera>();
        camera.transform.position = new Vector3(30f, 9f, -10f);
        GameObject zoneObject = new GameObject("Zone");
        zoneObject.transform.position = new Vector3(1f, 0f, 1f);
        zoneObject.transform.rotation = Quaternion.Euler(0f, 45f, 0f);
        CameraZone zone = zoneObject.AddComponent<CameraZone>();
        zone.Zone = new Vector3(20f, 4f, 10f);
        zone.camera = camera;
        zone.Enabled = true;
        zoneObject.SendMessage("Start");
        zoneObject.SendMessage("Update");

        // X narrowed by (2340 - 1920) * 0.015 = 6.3
        Vector3 local = Local(zoneObject.transform, camera.transform.position);
        // The usable width is 20 - 6.3 = 13.7. The camera starts outside the zone on every axis,
        // so it lands on the half-extents 13.7 / 2 = 6.85, 4 / 2 = 2 and 10 / 2 = 5.
        Assert.Equal(6.85f, local.x, 3);
        Assert.Equal(2f, local.y, 3);
        Assert.Equal(5f, local.z, 3);

        // Moves are applied along the zone's local axes and then clamped: 6.85 - 4 = 2.85 and 5 -
        // 3 = 2, both still inside.
        zone.MoveCamera(-4f, 0f, -3f);
        local = Local(zoneObject.transform, camera.transform.position);
        Assert.Equal(2.85f, local.x, 3);
        Assert.Equal(2f, local.z, 3);

        // A move to 2 - 10 = -8 is clamped to the bottom face at -2.
        zone.MoveCamera(0f, -10f, 0f);
        Assert.Equal(-2f, Local(zoneObject.transform, camera.transform.position).y, 3);
    }

    [Fact]
    public void CameraZoneResetsOnTheCameraAndDrawsBothBoxes()
    {
        Screen.width = 2340;
        Screen.height = 1080;
        Camera camera = new GameObject("Camera").AddComponent<Camera>();
        camera.transform.position = new Vector3(3f, 2f, 1f);
        GameObject zoneObject = new GameObject("Zone");
        CameraZone zone = zoneObject.AddComponent<CameraZone>();
        zone.Zone = new Vector3(20f, 4f, 10f);
        zone.camera = camera;
        // Enabled is still false, so Update leaves the zone at the origin even though Reset has
        // not been asked for.
        zoneObject.SendMessage("Update");
        Assert.Equal(0f, zoneObject.transform.position.x);

        zone.Enabled = true;
        // Reset moves the zone onto the camera's x of 3 and is cleared within the same Update, so
        // it acts only once.
        zone.Reset = true;
        zoneObject.SendMessage("Update");
        Assert.False(zone.Reset);
        Assert.Equal(3f, zoneObject.transform.position.x);
        using (Log log = new Log())
        {
            // Both boxes are drawn at (0, 0, 0) although the zone now sits at x 3. Red is the full
            // 20-wide zone and yellow is the 13.7-wide area left on the 2340-pixel screen.
            zoneObject.SendMessage("OnDrawGizmos");
            Assert.Contains("DrawWireCube (0.00, 0.00, 0.00) (20.00, 4.00, 10.00) " + Color.red, log.Out);
            Assert.Contains("DrawWireCube (0.00, 0.00, 0.00) (13.70, 4.00, 10.00) " + Color.yellow, log.Out);
        }
    }

    [Fact]
    public void ColliderAgentsPassEachMessageToTheirSubscribers()
    {
        GameObject ball = new GameObject("Ball");
        ColliderAgent agent = ball.AddComponent<ColliderAgent>();
        List<object> got = new List<object>();
        // The same list collects from all seven events, so got records the order in which they
        // fire.
        agent.onCollisionEnter += c => got.Add(c);
        agent.onCollisionStay += c => got.Add(c);
        agent.onCollisionExit += c => got.Add(c);
        agent.onTriggerEnter += c => got.Add(c);
        agent.onTriggerStay += c => got.Add(c);
        agent.onTriggerExit += c => got.Add(c);
        agent.onControllerColliderHit += c => got.Add(c);
        Collision collision = new Collision();
        ControllerColliderHit hit = new ControllerColliderHit();
        Collider wall = new GameObject("Wall").AddComponent<Collider>();
        agent.OnCollisionEnter(collision);
        agent.OnCollisionStay(collision);
        agent.OnCollisionExit(collision);
        agent.OnTriggerEnter(wall);
        agent.OnTriggerStay(wall);
        agent.OnTriggerExit(wall);
        // This is the only message sent through SendMessage, with the hit as its argument.
        ball.SendMessage("OnControllerColliderHit", hit);
        // Null collisions and colliders reach no subscriber, because the expected list holds only
        // the seven non-null calls, in call order.
        agent.OnCollisionEnter(null);
        agent.OnTriggerExit(null);
        Assert.Equal(new object[] { collision, collision, collision, wall, wall, wall, hit }, got);

        ColliderAgent2D agent2D = ball.AddComponent<ColliderAgent2D>();
        // This trigger comes before any subscriber, so it must pass without error. The coin after
        // it reaches onCollision2DEnter as the eighth entry, and the null adds none.
        agent2D.OnTriggerEnter2D(new GameObject("Coin").AddComponent<Collider2D>());
        Collider2D coin = new GameObject("Coin").AddComponent<Collider2D>();
        agent2D.onCollision2DEnter += c => got.Add(c);
        agent2D.OnTriggerEnter2D(coin);
        agent2D.OnTriggerEnter2D(null);
        Assert.Same(coin, got[7]);
        Assert.Equal(8, got.Count);
    }

    [Fact]
    public void DragAgentPassesTheDragMessagesToTheirSubscribers()
    {
        DragAgent drag = new GameObject("Card").AddComponent<DragAgent>();
        List<string> got = new List<string>();
        drag.onBeginDragHandler += e => got.Add("begin");
        drag.onDragHandler += e => got.Add("drag");
        drag.onEndDragHandler += e => got.Add("end");
        drag.onDropHandle += e => got.Add("drop");
        PointerEventData pointer = new PointerEventData();
        ((IBeginDragHandler)drag).OnBeginDrag(pointer);
        ((IDragHandler)drag).OnDrag(pointer);
        ((IEndDragHandler)drag).OnEndDrag(pointer);
        ((IDropHandler)drag).OnDrop(pointer);
        // A direct OnDrop with null adds no entry, so got ends with a single drop.
        drag.OnDrop(null);
        Assert.Equal(new[] { "begin", "drag", "end", "drop" }, got);
    }

    [Fact]
    public void WayPathBuildsSegmentsAndTheShownOnesAreDrawn()
    {
        WayPath path = new WayPath();
        Vector3 a = new Vector3(0f, 0f, 0f), b = new Vector3(1f, 0f, 0f), c = new Vector3(1f, 0f, 2f);
        // Three points make two segments, each running from one point to the next. GetVectorArray
        // gives the shared middle point back only once.
        path.SetPath(new List<Vector3> { a, b, c });
        Assert.Equal(2, path.m_WayPath.Count);
        Assert.Equal(new[] { a, b, c }, path.GetVectorArray());
        // AddPoint appends a third segment that begins at the last end point c, which takes the
        // array to four points.
        path.AddPoint();
        Assert.Equal(c, path.m_WayPath[2].Begin);
        Assert.Equal(4, path.GetVectorArray().Length);

        WayPath single = new WayPath();
        // A single point still makes one segment from b to b, so the array holds b twice.
        single.SetPath(new List<Vector3> { b });
        Assert.Equal(new[] { b, b }, single.GetVectorArray());

        GameObject road = new GameObject("Road");
        ConnectedLinePointsObjects lines = road.AddComponent<ConnectedLinePointsObjects>();
        // The path is set back to three points after AddPoint, so exactly two lines are expected
        // from it.
        path.SetPath(new List<Vector3> { a, b, c });
        WayPath hidden = new WayPath();
        hidden.Show = false;
        lines.m_Paths.Add(path);
        lines.m_Paths.Add(hidden);
        using (Log log = new Log())
        {
            road.SendMessage("OnDrawGizmos");
            // Splitting on '\n' leaves a '\r' at each line end where WriteLine writes "\r\n", and
            // StartsWith tolerates that.
            string[] drawn = log.Out.Trim().Split('\n');
            Assert.Equal(2, drawn.Length);
            Assert.StartsWith("Gizmos.DrawLine (0.00, 0.00, 0.00) (1.00, 0.00, 0.00)", drawn[0]);
            Assert.StartsWith("Gizmos.DrawLine (1.00, 0.00, 0.00) (1.00, 0.00, 2.00)", drawn[1]);
        }
    }

    [Fact]
    public void DevInfoAnswersTimeNetworkAndBattery()
    {
        // The local time comes as 24-hour HH:mm.
        Assert.Matches(@"^([01]\d|2[0-3]):[0-5]\d$", DevInfo.GetLocalTime());
        DateTime now = DateTime.Now;
        TimeSpan left = TimeSpan.ParseExact(DevInfo.GetNextDayLocalTime(), @"hh\:mm", null);
        // The result is the hours and minutes left until midnight. The gap to the exact remainder
        // must be 0 to 1.1 minutes, which covers the dropped seconds and the clock moving between
        // the two reads.
        Assert.InRange((now.Date.AddDays(1) - now - left).TotalMinutes, 0, 1.1);
        // Local area maps to NETWORK_WIFI, carrier data to NetWork_3G_4G, and not reachable to
        // NETWORK_UNAVAILABLE.
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Assert.Equal(DevInfo.NetWorkType.NETWORK_WIFI, DevInfo.GetNetWorkType());
        Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
        Assert.Equal(DevInfo.NetWorkType.NetWork_3G_4G, DevInfo.GetNetWorkType());
        Application.internetReachability = NetworkReachability.NotReachable;
        Assert.Equal(DevInfo.NetWorkType.NETWORK_UNAVAILABLE, DevInfo.GetNetWorkType());
        SystemInfo.batteryLevel = 0.25f;
        Assert.Equal(0.25f, DevInfo.GetBatteryLevel());
    }

    [Fact]
    public void DontDestroyOnLoadMarksItsObjectAtStart()
    {
        GameObject manager = new GameObject("GameManager");
        manager.AddComponent<DontDestroyOnLoad>();
        // Adding the component marks nothing yet. The object joins keptOnSceneLoad only when Start
        // runs.
        Assert.DoesNotContain(manager, UnityEngine.Object.keptOnSceneLoad);
        manager.SendMessage("Start");
        Assert.Contains(manager, UnityEngine.Object.keptOnSceneLoad);
    }
}
