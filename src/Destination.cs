/*
 * Marks a drop target with the ID that DragObject passes to OnReached.
 */
using UnityEngine;

public class Destination : MonoBehaviour
{
    public int ID = 0;
}
