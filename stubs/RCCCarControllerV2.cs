// Stand-in for the car-controller asset's RCCCarControllerV2: a plain MonoBehaviour on the player's car,
// as nothing of its driving is called.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour { }
