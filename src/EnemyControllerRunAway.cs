/*
 * Adds nothing to EnemyControllerAssault1, so it behaves exactly as its base.
 */
using UnityEngine;

public class EnemyControllerRunAway : EnemyControllerAssault1
{
}
