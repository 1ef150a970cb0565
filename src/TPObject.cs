/*
 * On Start, moves the inspector's sprite list into a private name-keyed dictionary and then
 * empties the list; duplicate names throw.
 */
using System.Collections.Generic;
using UnityEngine;

public class TPObject : MonoBehaviour {
    public List<Sprite> imgList = new List<Sprite>();
    private Dictionary<string, Sprite> dic = new Dictionary<string, Sprite>();
    // Use this for initialization
    void Start () {
        dic.Clear();
        for (int i = 0; i < imgList.Count; i++) {
            dic.Add(imgList[i].name, imgList[i]);
        }
        imgList.Clear();
    }
}
