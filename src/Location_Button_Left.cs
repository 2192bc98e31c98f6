/*
 * Declares an empty component with no fields and no behaviour.
 */
using UnityEngine;

public class Location_Button_Left : MonoBehaviour
{
}
