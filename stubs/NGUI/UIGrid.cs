// Stand-in for NGUI's UIGrid: parents children and lays them out in a row, one cell apart.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200f;

    public void AddChild(Transform trans)
    {
        trans.SetParent(transform, false);
        Reposition();
    }

    private void Reposition()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).localPosition = new Vector3(i * cellWidth, 0f, 0f);
        }
    }
}
