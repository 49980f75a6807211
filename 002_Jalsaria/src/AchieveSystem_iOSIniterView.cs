/*
 * An empty mediation view with no members or behaviour of its own.
 */
using UnityEngine;

public class AchieveSystem_iOSIniterView : strange.extensions.mediation.impl.View
{
}
