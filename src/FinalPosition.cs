/*
 * Empty marker; GetRewardAnim flies reward text to the first one found.
 */
using UnityEngine;

public class FinalPosition : MonoBehaviour {
}
