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
        // J1 BoneScaler
        GameObject dog = new GameObject("Dog");
        GameObject body = new GameObject("body");
        GameObject head = new GameObject("head");
        body.transform.parent = dog.transform;
        head.transform.parent = body.transform;
        BoneScaler scaler = dog.AddComponent<BoneScaler>();
        scaler.AddSacleBone("head", 1.5f);
        dog.SendMessage("LateUpdate");
        Debug.Log("J1 head scale after LateUpdate: " + head.transform.localScale);
        scaler.DelScaleBone("head");
        Debug.Log("J1 head scale after DelScaleBone: " + head.transform.localScale);
        scaler.AddSacleBone("tail", 2f);

        // J2 CameraZone on a 2340x1080 screen
        Screen.width = 2340;
        Screen.height = 1080;
        GameObject cameraObject = new GameObject("Main Camera");
        Camera camera = cameraObject.AddComponent<Camera>();
        camera.transform.position = new Vector3(20f, 0f, 0f);
        GameObject zoneObject = new GameObject("Zone");
        zoneObject.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        CameraZone zone = zoneObject.AddComponent<CameraZone>();
        zone.Zone = new Vector3(16f, 4f, 10f);
        zone.camera = camera;
        zone.Enabled = true;
        zoneObject.SendMessage("Start");
        zoneObject.SendMessage("Update");
        Debug.Log("J2 camera clamped into the zone: " + camera.transform.position);
        zone.MoveCamera(0f, 0f, -3f);
        Debug.Log("J2 camera after MoveCamera(0, 0, -3): " + camera.transform.position);
        zoneObject.SendMessage("OnDrawGizmos");
        zone.Reset = true;
        zoneObject.SendMessage("Update");
        Debug.Log("J2 zone after Reset: " + zoneObject.transform.position);

        // J3, J4, J5 agents
        GameObject ball = new GameObject("Ball");
        ColliderAgent agent = ball.AddComponent<ColliderAgent>();
        agent.onCollisionEnter += c => Debug.Log("J3 collision enter reached the subscriber");
        agent.onTriggerExit += c => Debug.Log("J3 trigger exit from " + c.name);
        agent.onControllerColliderHit += hit => Debug.Log("J3 controller hit " + hit);
        agent.OnCollisionEnter(new Collision());
        agent.OnCollisionEnter(null);
        agent.OnTriggerExit(new GameObject("Wall").AddComponent<Collider>());
        ball.SendMessage("OnControllerColliderHit", new ControllerColliderHit());
        ColliderAgent2D agent2D = ball.AddComponent<ColliderAgent2D>();
        agent2D.onCollision2DEnter += c => Debug.Log("J4 2D trigger enter from " + c.name);
        agent2D.OnTriggerEnter2D(new GameObject("Coin").AddComponent<Collider2D>());
        DragAgent drag = ball.AddComponent<DragAgent>();
        drag.onBeginDragHandler += e => Debug.Log("J5 begin drag");
        drag.onDragHandler += e => Debug.Log("J5 drag");
        drag.onEndDragHandler += e => Debug.Log("J5 end drag");
        drag.onDropHandle += e => Debug.Log("J5 drop");
        PointerEventData pointer = new PointerEventData();
        ((IBeginDragHandler)drag).OnBeginDrag(pointer);
        ((IDragHandler)drag).OnDrag(pointer);
        ((IEndDragHandler)drag).OnEndDrag(pointer);
        ((IDropHandler)drag).OnDrop(pointer);

        // J6 paths
        GameObject road = new GameObject("Road");
        ConnectedLinePointsObjects lines = road.AddComponent<ConnectedLinePointsObjects>();
        WayPath path = new WayPath();
        path.SetPath(new List<Vector3> { new Vector3(0f, 0f, 0f), new Vector3(1f, 0f, 0f), new Vector3(1f, 0f, 2f) });
        lines.m_Paths.Add(path);
        Debug.Log("J6 points: " + string.Join(" ", path.GetVectorArray()));
        road.SendMessage("OnDrawGizmos");

        // J7 DevInfo
        SystemInfo.batteryLevel = 0.8f;
        Debug.Log("J7 local time " + DevInfo.GetLocalTime() + ", to midnight " + DevInfo.GetNextDayLocalTime() + ", battery " + DevInfo.GetBatteryLevel());
        foreach (NetworkReachability reachability in Enum.GetValues(typeof(NetworkReachability)))
        {
            Application.internetReachability = reachability;
            Debug.Log("J7 " + reachability + ": " + DevInfo.GetNetWorkType());
        }

        // J8 DontDestroyOnLoad
        GameObject manager = new GameObject("GameManager");
        manager.AddComponent<DontDestroyOnLoad>();
        manager.SendMessage("Start");
        Debug.Log("J8 GameManager survives a scene load: " + UnityEngine.Object.keptOnSceneLoad.Contains(manager));

        // J9 PurchaseManager: the store stand-in answers unpaid
        GameObject shop = new GameObject("Shop");
        PurchaseManager purchases = shop.AddComponent<PurchaseManager>();
        Debug.Log("J9 PurchaseManager starts, then a product is clicked:");
        shop.SendMessage("Start");
        purchases.OnPurchaseClicked("garrorio.dribbleshot.master.item.Coin10000", result => Debug.Log("J9 purchase " + result));

        // J10 to J14 the game's Lua script
        GameObject ui = new GameObject("UI");
        using (LuaState lua = new LuaState())
        {
            LuaBinder.Bind(lua);
            lua["chart"] = new GameObject("Chart").AddComponent<xcharts.LineChart>();
            lua["otherChart"] = new GameObject("OtherChart").AddComponent<xcharts.LineChart>();
            lua["theme"] = xcharts.Theme.Dark;
            lua["scroller"] = ui.AddComponent<FrameWorkUI.EnhancedScroller>();
            lua["cell"] = new GameObject("Cell").AddComponent<FrameWorkUI.EnhancedScrollerCellView>();
            lua["otherCell"] = new GameObject("OtherCell").AddComponent<FrameWorkUI.EnhancedScrollerCellView>();
            Debug.Log("J14 Lua scripts from " + LuaConst.luaDir);
            lua.DoFile("Main.lua");
        }
    }
}
