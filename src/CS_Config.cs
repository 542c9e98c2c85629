/*
 * Static, non-const shooting tuning values that any code may read or change.
 */
using UnityEngine;

public class CS_Config
{
    public static float SHOOT_POWER = 100.0f;
    public static float SHOOT_VALID_RANGE = 0.1f;
}
