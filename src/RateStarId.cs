/*
 * Stores a per-object integer id, set in the Inspector.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class RateStarId : MonoBehaviour
{
    public int id;
}
