using UnityEngine;

//　マスク情報
[System.Serializable]
public class Maskdata
{
    //　マスクのプレハブ
    public GameObject _MaskPrefab;

    //　　スケール
    public Vector3 _MaskScale;

    //　位置
    public Vector3 _MaskRelativePosition;
}
