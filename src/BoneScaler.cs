/*
 * Holds a name-keyed set of bones found under this transform and sets each to a uniform scale in
 * every LateUpdate. LateUpdate runs after Update and animation, so the scale set here is the one
 * that is rendered. Removing an entry resets its bone to unit scale, and Clear removes every entry
 * that way.
 */
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;

[ExecuteInEditMode]
public class BoneScaler : MonoBehaviour {

    private Dictionary<string, BoneInfo> dictBone = new Dictionary<string, BoneInfo>();

    private class BoneInfo {
        public Transform bone;
        public float scale;
    }

    public void Clear() {
        if(dictBone.Count > 0) {
            // Keys are copied first because DelScaleBone removes entries, and changing the
            // dictionary while iterating its keys would throw.
            string[] keyList = new string[dictBone.Count];
            dictBone.Keys.CopyTo(keyList, 0);
            for(int index = 0; index < keyList.Length; ++index) {
                DelScaleBone(keyList[index]);
            }
        }
    }

    public void AddSacleBone(string boneName, float scale){
        // A repeated name is ignored, so the bone keeps its first scale.
        if(dictBone.ContainsKey(boneName)) {
            return;
        }
        Transform t = Util.Child(transform, boneName);
        if(t != null) {
            BoneInfo boneInfo = new BoneInfo();
            boneInfo.bone = t;
            boneInfo.scale = scale;
            dictBone.Add(boneName, boneInfo);
        } else {
            Debug.LogError("===>> dog bone not found:" + boneName);
        }
    }

    public void DelScaleBone(string boneName) {
        if(!dictBone.ContainsKey(boneName)) {
            return;
        }
        dictBone[boneName].bone.localScale = Vector3.one;
        dictBone.Remove(boneName);
    }

    private void LateUpdate() {
        foreach(var kvp in dictBone) {
            kvp.Value.bone.localScale = new Vector3(kvp.Value.scale, kvp.Value.scale, kvp.Value.scale);
        }
    }
}
