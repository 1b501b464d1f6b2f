/*
 * Each block builds its own objects, drives one or a few components through them and logs what
 * changed, so values can be compared before and after each message. Messages follow the engine's
 * order, with a component's Start before its first Update, and device values such as Screen size,
 * battery level and reachability are assigned before the calls that follow them. In the Lua block,
 * LuaBinder.Bind has to run before any C# object is set as a global, because LuaState fixes an
 * object's metatable the first time the object is pushed and keeps reusing that userdata
 * afterwards.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using LuaInterface;

// Does the engine's part: builds the scene's objects, sets what the device would give, sends the engine's messages,
// then starts the Lua VM and runs the game's script from LuaConst.luaDir.
static class Program
{
    static void Main()
    {
        // BoneScaler
        GameObject dog = new GameObject("Dog");
        GameObject body = new GameObject("body");
        GameObject head = new GameObject("head");
        // The hierarchy is Dog → body → head, so head is a grandchild of Dog and not one of its
        // direct children.
        body.transform.parent = dog.transform;
        head.transform.parent = body.transform;
        BoneScaler scaler = dog.AddComponent<BoneScaler>();
        scaler.AddSacleBone("head", 1.5f);
        // LateUpdate is sent by hand, so the log after it shows head's localScale once the
        // component's LateUpdate has run.
        dog.SendMessage("LateUpdate");
        Debug.Log("BoneScaler head scale after LateUpdate: " + head.transform.localScale);
        scaler.DelScaleBone("head");
        // No LateUpdate is sent between DelScaleBone and this log, so it shows whatever
        // DelScaleBone itself left on head.
        Debug.Log("BoneScaler head scale after DelScaleBone: " + head.transform.localScale);
        // No transform named tail exists under Dog, so this passes a name that matches nothing in
        // the hierarchy, and nothing is logged after it.
        scaler.AddSacleBone("tail", 2f);

        // CameraZone on a 2340x1080 screen
        Screen.width = 2340;
        Screen.height = 1080;
        GameObject cameraObject = new GameObject("Main Camera");
        Camera camera = cameraObject.AddComponent<Camera>();
        camera.transform.position = new Vector3(20f, 0f, 0f);
        GameObject zoneObject = new GameObject("Zone");
        // A 90 degree turn about y maps the zone's local x axis to world -z and its local z axis
        // to world +x.
        zoneObject.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        CameraZone zone = zoneObject.AddComponent<CameraZone>();
        zone.Zone = new Vector3(16f, 4f, 10f);
        zone.camera = camera;
        zone.Enabled = true;
        // Start is sent once, after camera, Zone and Enabled are assigned and before the first
        // Update, which is the order the engine uses.
        zoneObject.SendMessage("Start");
        zoneObject.SendMessage("Update");
        Debug.Log("CameraZone camera clamped into the zone: " + camera.transform.position);
        // MoveCamera is called directly with no Update after it, so the log shows the position
        // straight after the call.
        zone.MoveCamera(0f, 0f, -3f);
        Debug.Log("CameraZone camera after MoveCamera(0, 0, -3): " + camera.transform.position);
        zoneObject.SendMessage("OnDrawGizmos");
        zone.Reset = true;
        // Reset is set and then an Update is sent; the log reads the zone object's own position,
        // not the camera's.
        zoneObject.SendMessage("Update");
        Debug.Log("CameraZone zone after Reset: " + zoneObject.transform.position);

        // ColliderAgent, ColliderAgent2D and DragAgent
        GameObject ball = new GameObject("Ball");
        ColliderAgent agent = ball.AddComponent<ColliderAgent>();
        agent.onCollisionEnter += c => Debug.Log("ColliderAgent collision enter reached the subscriber");
        agent.onTriggerExit += c => Debug.Log("ColliderAgent trigger exit from " + c.name);
        agent.onControllerColliderHit += hit => Debug.Log("ColliderAgent controller hit " + hit);
        agent.OnCollisionEnter(new Collision());
        // The collision subscriber above never reads its argument, so what a null collision does
        // is decided only inside the agent.
        agent.OnCollisionEnter(null);
        // The trigger subscriber reads c.name, so the collider is put on an object named Wall to
        // give it a name.
        agent.OnTriggerExit(new GameObject("Wall").AddComponent<Collider>());
        // The hit goes through SendMessage as its one argument, unlike the direct handler calls
        // above.
        ball.SendMessage("OnControllerColliderHit", new ControllerColliderHit());
        ColliderAgent2D agent2D = ball.AddComponent<ColliderAgent2D>();
        agent2D.onCollision2DEnter += c => Debug.Log("ColliderAgent2D 2D trigger enter from " + c.name);
        agent2D.OnTriggerEnter2D(new GameObject("Coin").AddComponent<Collider2D>());
        DragAgent drag = ball.AddComponent<DragAgent>();
        drag.onBeginDragHandler += e => Debug.Log("DragAgent begin drag");
        drag.onDragHandler += e => Debug.Log("DragAgent drag");
        drag.onEndDragHandler += e => Debug.Log("DragAgent end drag");
        drag.onDropHandle += e => Debug.Log("DragAgent drop");
        // One PointerEventData is passed through begin, drag, end and drop in the order a drag
        // produces them, each reached through its handler interface.
        PointerEventData pointer = new PointerEventData();
        ((IBeginDragHandler)drag).OnBeginDrag(pointer);
        ((IDragHandler)drag).OnDrag(pointer);
        ((IEndDragHandler)drag).OnEndDrag(pointer);
        ((IDropHandler)drag).OnDrop(pointer);

        // WayPath and ConnectedLinePointsObjects
        GameObject road = new GameObject("Road");
        ConnectedLinePointsObjects lines = road.AddComponent<ConnectedLinePointsObjects>();
        WayPath path = new WayPath();
        // Three points give two segments: 1 along x, then 2 along z; the path is added to m_Paths
        // before OnDrawGizmos is sent.
        path.SetPath(new List<Vector3> { new Vector3(0f, 0f, 0f), new Vector3(1f, 0f, 0f), new Vector3(1f, 0f, 2f) });
        lines.m_Paths.Add(path);
        Debug.Log("WayPath points: " + string.Join(" ", path.GetVectorArray()));
        road.SendMessage("OnDrawGizmos");

        // DevInfo
        SystemInfo.batteryLevel = 0.8f;
        Debug.Log("DevInfo local time " + DevInfo.GetLocalTime() + ", to midnight " + DevInfo.GetNextDayLocalTime() + ", battery " + DevInfo.GetBatteryLevel());
        // Enum.GetValues yields each NetworkReachability member, and each one is assigned before
        // GetNetWorkType is called, so there is one log line per member.
        foreach (NetworkReachability reachability in Enum.GetValues(typeof(NetworkReachability)))
        {
            Application.internetReachability = reachability;
            Debug.Log("DevInfo " + reachability + ": " + DevInfo.GetNetWorkType());
        }

        // DontDestroyOnLoad
        GameObject manager = new GameObject("GameManager");
        manager.AddComponent<DontDestroyOnLoad>();
        // Start is sent by hand; the log then checks keptOnSceneLoad for this exact object.
        manager.SendMessage("Start");
        Debug.Log("DontDestroyOnLoad: GameManager survives a scene load: " + UnityEngine.Object.keptOnSceneLoad.Contains(manager));

        // PurchaseManager: the store stand-in answers unpaid
        GameObject shop = new GameObject("Shop");
        PurchaseManager purchases = shop.AddComponent<PurchaseManager>();
        Debug.Log("PurchaseManager starts, then a product is clicked:");
        shop.SendMessage("Start");
        purchases.OnPurchaseClicked("garrorio.dribbleshot.master.item.Coin10000", result => Debug.Log("PurchaseManager purchase " + result));

        // the game's Lua script
        GameObject ui = new GameObject("UI");
        // The using block disposes the VM after Main.lua returns or throws, and Dispose also
        // removes its handle from LuaState's table of states.
        using (LuaState lua = new LuaState())
        {
            // An object pushed before Bind would get the plain object class as its metatable, and
            // PushUserData would keep handing out that same userdata for it.
            LuaBinder.Bind(lua);
            // The two charts are distinct objects, so each gets its own userdata; pushing the same
            // object again would reuse the first one.
            lua["chart"] = new GameObject("Chart").AddComponent<xcharts.LineChart>();
            lua["otherChart"] = new GameObject("OtherChart").AddComponent<xcharts.LineChart>();
            lua["theme"] = xcharts.Theme.Dark;
            lua["scroller"] = ui.AddComponent<FrameWorkUI.EnhancedScroller>();
            lua["cell"] = new GameObject("Cell").AddComponent<FrameWorkUI.EnhancedScrollerCellView>();
            lua["otherCell"] = new GameObject("OtherCell").AddComponent<FrameWorkUI.EnhancedScrollerCellView>();
            Debug.Log("LuaConst: Lua scripts from " + LuaConst.luaDir);
            // DoFile looks in LuaConst.luaDir and then LuaConst.toluaDir, and throws LuaException
            // when the file is in neither or the script fails.
            lua.DoFile("Main.lua");
        }
    }
}
