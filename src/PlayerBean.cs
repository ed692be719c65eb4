/*
 * Plain data holder for player position, camera position, tool and item counts.
 */
using UnityEngine;
using System;

[Serializable]
public class PlayerBean : MonoBehaviour
{
    public Vector2 position;
    public Vector2 camerapPosition;
    public int tool;
    public int shellNum;
    public int armorNum;
}
