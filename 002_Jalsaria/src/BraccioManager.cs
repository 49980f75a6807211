/*
 * Empty MonoBehaviour; attaching it adds no behavior of its own.
 */
using UnityEngine;

public class BraccioManager : MonoBehaviour
{
}
