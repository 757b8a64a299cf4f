using UnityEngine;

/// <summary>
/// The steering wheel script; controlOption finds it with GetComponent and turns it on or off
/// through enabled.
/// </summary>
public class SteeringWhele : MonoBehaviour
{
}
