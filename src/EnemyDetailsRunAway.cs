/*
 * Adds nothing to ShootingEnemyDetails, so it behaves exactly as its base.
 */
using UnityEngine;

public class EnemyDetailsRunAway : ShootingEnemyDetails
{
}
