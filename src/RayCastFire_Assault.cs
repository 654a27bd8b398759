/*
 * Fires hitscan shots for an assault weapon: each shot casts a ray from this object's position
 * along its forward axis, bent by a random spread, and reacts to the first masked collider it hits
 * according to that collider's tag. Surface tags spawn an impact prefab parented to the hit
 * object. Body-part and vehicle tags climb a fixed number of transform parents to reach a health
 * component, subtract damage, then ask that component and its controller to re-check health and
 * death. CheckBulletEffect then shows and resizes a health bar on the target when it has one, and
 * Awake publishes the instance through the static myScript.
 */
using UnityEngine;

public class RayCastFire_Assault : MonoBehaviour {
    /// <summary>
    /// Static handle to the instance; each Awake overwrites it, so with several instances it points
    /// at whichever one woke last.
    /// </summary>
    public static RayCastFire_Assault myScript;
    /// <summary>
    /// Only colliders on layers included in this mask can stop a shot; the raycast passes through
    /// all others.
    /// </summary>
    public LayerMask mask;
    /// <summary>
    /// Impact prefabs are picked by the hit collider's tag; impactnormal also serves the Vehicle,
    /// helicopter and VehicleBeast tags.
    /// </summary>
    public GameObject impactnormal;
    public GameObject impactconcrete;
    public GameObject impactwood;
    public GameObject impactblood;
    public GameObject impactwater;
    public GameObject impactmetal;
    public GameObject impactglass;
    /// <summary>
    /// Besides Ground hits, this prefab's own rotation is reused as the spawn rotation for the
    /// older blood branches, so it must be assigned even in scenes without Ground.
    /// </summary>
    public GameObject impactSnowPart;
    /// <summary>
    /// BloodPart2 is spawned only by Chest2; every other branch that spawns blood uses BloodPart.
    /// </summary>
    public GameObject BloodPart, BloodPart2;
    public GameObject GunPoint;

    public float force = 500f;
    public float damage = 50f;
    public float range = 100f;
    /// <summary>
    /// Pellets per fire call; each pellet gets its own spread and raycast, and zero or a negative
    /// value fires nothing.
    /// </summary>
    public int projectilecount = 1;
    /// <summary>
    /// Upper bound of the random offsets along up and right, added to a unit forward vector, so 0.1
    /// allows about 5.7 degrees on each axis (atan 0.1).
    /// </summary>
    public float inaccuracy = 0.1f;

    /// <summary>
    /// Awake runs before any Start in the loaded scene, so scripts that read myScript in their
    /// Start find it already set.
    /// </summary>
    void Awake() {
        myScript = this;
    }

    // Use this for initialization
    void Start() {
    }

    // Update is called once per frame
    void Update() {
        // Draws a one-unit red line along forward in the Scene view each frame as an aiming aid;
        // it does not affect the shot.
        Debug.DrawRay(transform.position, transform.forward, Color.red);
    }

    /// <summary>
    /// Fires a burst by calling firebullet projectilecount times in the same frame, so a value of 8
    /// gives eight independently spread rays.
    /// </summary>
    void fire() {
        for (int i = 0; i < projectilecount; i++) {
            firebullet();
        }
    }

    void firebullet() {
        var forward = transform.forward;
        var up = transform.up;
        var right = transform.right;
        // Spread is forward + a*up + b*right with a and b drawn from [-inaccuracy, inaccuracy].
        // Example: inaccuracy 0.1, a = 0.05, b = -0.1 gives forward + 0.05 up - 0.1 right, a ray
        // tilted slightly up and left. The sum is not normalized; its direction sets the ray,
        // while range limits its distance.
        var d = forward;
        d += Random.Range(-inaccuracy, inaccuracy) * up + Random.Range(-inaccuracy, inaccuracy) * right;
        // The debug line has the length of d, about one unit, whatever the range.
        Debug.DrawRay(transform.position, d, Color.red);
        Ray r = new Ray(transform.position, d);
        RaycastHit hit = new RaycastHit();
        // Only the first collider within range on a layer in mask counts. A miss spawns nothing and
        // deals no damage.
        if (Physics.Raycast(r, out hit, range, mask)) {
            GameObject o;
            // Tags are tested in order and only the first match runs; a tag matching none of the
            // branches spawns nothing and deals no damage.
            if (hit.transform.tag == "Untagged") {
                // FromToRotation turns the prefab's up axis onto the surface normal so the decal
                // lies flat on the surface that was hit.
                o = Instantiate(impactnormal, hit.point, Quaternion.FromToRotation(Vector3.up, hit.normal)) as GameObject;
                // Adds a random spin about the decal's own up axis; the int overload of
                // Random.Range gives whole degrees from -90 to 89. The new object has no parent
                // yet, so its local rotation equals its world rotation.
                o.transform.localRotation = o.transform.localRotation * Quaternion.Euler(0, Random.Range(-90, 90), 0);
                // Parenting makes the decal follow the hit object; Unity keeps the world pose when
                // the parent is assigned.
                o.transform.parent = hit.transform;
                // Scale is set after parenting, so it is relative to the hit object's scale: under
                // a parent scaled 2, the decal is six times the prefab's size in world space.
                o.transform.localScale = new Vector3(3, 3, 3);
                o.transform.name = "BulletShot";
            } else if (hit.transform.tag == "concrete") {
                o = Instantiate(impactconcrete, hit.point, Quaternion.FromToRotation(Vector3.up, hit.normal)) as GameObject;
                o.transform.localRotation = o.transform.localRotation * Quaternion.Euler(0, Random.Range(-90, 90), 0);
                o.transform.parent = hit.transform;
            } else if (hit.transform.tag == "metal") {
                o = Instantiate(impactmetal, hit.point, Quaternion.FromToRotation(Vector3.up, hit.normal)) as GameObject;
                o.transform.localRotation = o.transform.localRotation * Quaternion.Euler(0, Random.Range(-90, 90), 0);
                o.transform.parent = hit.transform;
            } else if (hit.transform.tag == "wood") {
                o = Instantiate(impactwood, hit.point, Quaternion.FromToRotation(Vector3.up, hit.normal)) as GameObject;
                o.transform.localRotation = o.transform.localRotation * Quaternion.Euler(0, Random.Range(-90, 90), 0);
                o.transform.parent = hit.transform;
            } else if (hit.transform.tag == "water") {
                o = Instantiate(impactwater, hit.point, Quaternion.FromToRotation(Vector3.up, hit.normal)) as GameObject;
                o.transform.localRotation = o.transform.localRotation * Quaternion.Euler(0, Random.Range(-90, 90), 0);
                o.transform.parent = hit.transform;
            } else if (hit.transform.tag == "glass") {
                o = Instantiate(impactglass, hit.point, Quaternion.FromToRotation(Vector3.up, hit.normal)) as GameObject;
                o.transform.localRotation = o.transform.localRotation * Quaternion.Euler(0, Random.Range(-90, 90), 0);
                o.transform.parent = hit.transform;
            } else if (hit.transform.tag == "enemy") {
                o = Instantiate(impactblood, hit.point, Quaternion.FromToRotation(Vector3.up, hit.normal)) as GameObject;
                o.transform.localRotation = o.transform.localRotation * Quaternion.Euler(0, Random.Range(-90, 90), 0);
                o.transform.parent = hit.transform;
            } else if (hit.transform.tag == "Ground") {
                // Ground impacts ignore the surface normal and use the prefab's stored rotation.
                o = Instantiate(impactSnowPart, hit.point, impactSnowPart.transform.rotation) as GameObject;
                o.transform.parent = hit.transform;
                // Sets the shared FireStarted flag on the first Ground hit; later hits leave it
                // true. FireStarted.myScript must exist, or this branch throws.
                if (!FireStarted.myScript.Is_FireStarted) {
                    FireStarted.myScript.Is_FireStarted = true;
                }
            } else if (hit.transform.tag == "Chest") {
                print("Name : " + hit.transform.name);
                // Chest spawns no blood prefab. The collider must sit exactly two levels below the
                // EnemyDetailsRunAway object and three below EnemyControllerRunAway; in any other
                // hierarchy GetComponent returns null and the access throws.
                hit.transform.parent.parent.GetComponent<EnemyDetailsRunAway>().Health -= 50;
                hit.transform.parent.parent.GetComponent<EnemyDetailsRunAway>().CheckHealth();
                hit.transform.parent.parent.parent.GetComponent<EnemyControllerRunAway>().CheckDead(101);
                CheckBulletEffect(hit.transform.parent.parent.parent.gameObject);
            } else if (hit.transform.tag == "Leg") {
                // Leg and Hand use the same two- and three-level lookup as Chest, but they spawn
                // blood and deal 25 instead of 50.
                o = Instantiate(BloodPart, hit.point, impactSnowPart.transform.rotation) as GameObject;
                hit.transform.parent.parent.GetComponent<EnemyDetailsRunAway>().Health -= 25;
                hit.transform.parent.parent.GetComponent<EnemyDetailsRunAway>().CheckHealth();
                hit.transform.parent.parent.parent.GetComponent<EnemyControllerRunAway>().CheckDead(101);
                CheckBulletEffect(hit.transform.parent.parent.parent.gameObject);
            } else if (hit.transform.tag == "Hand") {
                o = Instantiate(BloodPart, hit.point, impactSnowPart.transform.rotation) as GameObject;
                hit.transform.parent.parent.GetComponent<EnemyDetailsRunAway>().Health -= 25;
                hit.transform.parent.parent.GetComponent<EnemyDetailsRunAway>().CheckHealth();
                hit.transform.parent.parent.parent.GetComponent<EnemyControllerRunAway>().CheckDead(101);
                CheckBulletEffect(hit.transform.parent.parent.parent.gameObject);
            } else if (hit.transform.tag == "Head") {
                print("Name : " + hit.transform.name);
                o = Instantiate(BloodPart, hit.point, impactSnowPart.transform.rotation) as GameObject;
                // Head colliders sit six levels below EnemyDetailsRunAway and seven below the
                // controller, and one hit removes 100.
                hit.transform.parent.parent.parent.parent.parent.parent.GetComponent<EnemyDetailsRunAway>().Health -= 100;
                hit.transform.parent.parent.parent.parent.parent.parent.GetComponent<EnemyDetailsRunAway>().CheckHealth();
                hit.transform.parent.parent.parent.parent.parent.parent.parent.GetComponent<EnemyControllerRunAway>().CheckDead(100);
                // Headshots are counted in PlayerPrefs, so the tally persists between sessions;
                // GetInt returns 0 for a missing key, so the first headshot stores 1. No health
                // bar is refreshed on a headshot.
                PlayerPrefs.SetInt(MyGamePrefs.HeadshotsNo, PlayerPrefs.GetInt(MyGamePrefs.HeadshotsNo) + 1);
            } else if (hit.transform.tag == "Vehicle") {
                o = Instantiate(impactnormal, hit.point, Quaternion.FromToRotation(Vector3.up, hit.normal)) as GameObject;
                o.transform.localRotation = o.transform.localRotation * Quaternion.Euler(0, Random.Range(-90, 90), 0);
                o.transform.parent = hit.transform;
                // The hit collider's direct parent holds VehicleBlast; each pellet removes 25, and
                // the bar is refreshed on that same parent.
                hit.transform.parent.GetComponent<VehicleBlast>().Health -= 25;
                hit.transform.parent.GetComponent<VehicleBlast>().CheckHealth();
                CheckBulletEffect(hit.transform.parent.gameObject);
            } else if (hit.transform.tag == "HeliBody") {
                o = Instantiate(impactnormal, hit.point, Quaternion.FromToRotation(Vector3.up, hit.normal)) as GameObject;
                o.transform.localRotation = o.transform.localRotation * Quaternion.Euler(0, Random.Range(-90, 90), 0);
                o.transform.parent = hit.transform;
                // The helicopter keeps three health pools: HeliBody and HeliBody2 drain Health3,
                // Propellor1 drains Health1 and Propellor2 drains Health2, each followed by its
                // matching check. HeliBody refreshes no bar.
                hit.transform.parent.GetComponent<HelicopterBlast>().Health3 -= 50;
                hit.transform.parent.GetComponent<HelicopterBlast>().CheckHealth3();
            } else if (hit.transform.tag == "HeliBody2") {
                o = Instantiate(impactnormal, hit.point, Quaternion.FromToRotation(Vector3.up, hit.normal)) as GameObject;
                o.transform.localRotation = o.transform.localRotation * Quaternion.Euler(0, Random.Range(-90, 90), 0);
                o.transform.parent = hit.transform;
                hit.transform.parent.GetComponent<HelicopterBlast>().Health3 -= 25;
                hit.transform.parent.GetComponent<HelicopterBlast>().CheckHealth3();
                // Here the bar is looked up on the hit object itself, not on its parent.
                CheckBulletEffect(hit.transform.gameObject);
            } else if (hit.transform.tag == "Propellor1") {
                o = Instantiate(impactnormal, hit.point, Quaternion.FromToRotation(Vector3.up, hit.normal)) as GameObject;
                o.transform.localRotation = o.transform.localRotation * Quaternion.Euler(0, Random.Range(-90, 90), 0);
                o.transform.parent = hit.transform;
                // Propellor1's collider sits two levels below HelicopterBlast, while Propellor2's
                // sits one level below.
                hit.transform.parent.parent.GetComponent<HelicopterBlast>().Health1 -= 50;
                hit.transform.parent.parent.GetComponent<HelicopterBlast>().CheckHealth1();
                CheckBulletEffect(hit.transform.parent.gameObject);
            } else if (hit.transform.tag == "Propellor2") {
                o = Instantiate(impactnormal, hit.point, Quaternion.FromToRotation(Vector3.up, hit.normal)) as GameObject;
                o.transform.localRotation = o.transform.localRotation * Quaternion.Euler(0, Random.Range(-90, 90), 0);
                o.transform.parent = hit.transform;
                hit.transform.parent.GetComponent<HelicopterBlast>().Health2 -= 50;
                hit.transform.parent.GetComponent<HelicopterBlast>().CheckHealth2();
                CheckBulletEffect(hit.transform.gameObject);
            } else if (hit.transform.tag == "Head2") {
                print("Name : " + hit.transform.name);
                o = Instantiate(BloodPart, hit.point, impactSnowPart.transform.rotation) as GameObject;
                hit.transform.parent.parent.parent.parent.parent.parent.GetComponent<EnemyDetailsRunAway>().Health -= 100;
                hit.transform.parent.parent.parent.parent.parent.parent.GetComponent<EnemyDetailsRunAway>().CheckHealth();
                // Head2 and Chest2 use the same depths as Head and Chest, but death is checked by
                // EnemyCtlr_Sitting.
                hit.transform.parent.parent.parent.parent.parent.parent.parent.GetComponent<EnemyCtlr_Sitting>().CheckDead(100);
                PlayerPrefs.SetInt(MyGamePrefs.HeadshotsNo, PlayerPrefs.GetInt(MyGamePrefs.HeadshotsNo) + 1);
            } else if (hit.transform.tag == "Chest2") {
                print("Name : " + hit.transform.name);
                o = Instantiate(BloodPart2, hit.point, impactSnowPart.transform.rotation) as GameObject;
                hit.transform.parent.parent.GetComponent<EnemyDetailsRunAway>().Health -= 50;
                hit.transform.parent.parent.GetComponent<EnemyDetailsRunAway>().CheckHealth();
                hit.transform.parent.parent.parent.GetComponent<EnemyCtlr_Sitting>().CheckDead(100);
                // Chest2 refreshes the bar on the EnemyDetailsRunAway object, one level lower than
                // Chest does.
                CheckBulletEffect(hit.transform.parent.parent.transform.gameObject);
            } else if (hit.transform.tag == "Head3") {
                print("Name : " + hit.transform.name);
                o = Instantiate(BloodPart, hit.point, impactSnowPart.transform.rotation) as GameObject;
                // Head3 removes a fixed 75 from ShootingEnemyDetails six levels up; the
                // EnemyControllerAssault1 one level higher gets HitReaction before CheckDead.
                hit.transform.parent.parent.parent.parent.parent.parent.GetComponent<ShootingEnemyDetails>().Health -= 75;
                hit.transform.parent.parent.parent.parent.parent.parent.GetComponent<ShootingEnemyDetails>().CheckHealth();
                hit.transform.parent.parent.parent.parent.parent.parent.parent.GetComponent<EnemyControllerAssault1>().HitReaction();
                hit.transform.parent.parent.parent.parent.parent.parent.parent.GetComponent<EnemyControllerAssault1>().CheckDead(100);
                PlayerPrefs.SetInt(MyGamePrefs.HeadshotsNo, PlayerPrefs.GetInt(MyGamePrefs.HeadshotsNo) + 1);
                // Unlike Head and Head2, Head3 also refreshes the health bar, on the controller's
                // object.
                CheckBulletEffect(hit.transform.parent.parent.parent.parent.parent.parent.parent.transform.gameObject);
            } else if (hit.transform.tag == "ChestNew1") {
                print("Name : " + hit.transform.name);
                // The newer body-part branches drop blood one unit below the hit point with no
                // rotation and no parent, so it stays where it landed if the enemy moves.
                o = Instantiate(BloodPart, hit.point - new Vector3(0f, 1f, 0f), Quaternion.identity) as GameObject;
                GameObject enemyDetails = hit.transform.parent.parent.gameObject;
                // The damage comes from the controller's ChestValue, so each enemy can tune it.
                // enemyDetails holds ShootingEnemyDetails, and its parent holds the controller.
                enemyDetails.GetComponent<ShootingEnemyDetails>().Health -= enemyDetails.transform.parent.GetComponent<EnemyControllerAssault1>().ChestValue;
                enemyDetails.GetComponent<ShootingEnemyDetails>().CheckHealth();
                enemyDetails.transform.parent.GetComponent<EnemyControllerAssault1>().HitReaction();
                enemyDetails.transform.parent.GetComponent<EnemyControllerAssault1>().CheckDead(100);
                CheckBulletEffect(hit.transform.parent.parent.parent.gameObject);
            } else if (hit.transform.tag == "Hand_Left1" || hit.transform.tag == "Hand_Right1") {
                print("Name : " + hit.transform.name);
                o = Instantiate(BloodPart, hit.point - new Vector3(0f, 1f, 0f), Quaternion.identity) as GameObject;
                // Hand_*1 colliders sit six levels below the ShootingEnemyDetails object; damage
                // is the controller's Hand_Value.
                GameObject enemyDetails = hit.transform.parent.parent.parent.parent.parent.parent.gameObject;
                enemyDetails.GetComponent<ShootingEnemyDetails>().Health -= enemyDetails.transform.parent.GetComponent<EnemyControllerAssault1>().Hand_Value;
                enemyDetails.GetComponent<ShootingEnemyDetails>().CheckHealth();
                enemyDetails.transform.parent.GetComponent<EnemyControllerAssault1>().HitReaction();
                enemyDetails.transform.parent.GetComponent<EnemyControllerAssault1>().CheckDead(100);
                // The health bar lives one level above enemyDetails.
                CheckBulletEffect(hit.transform.parent.parent.parent.parent.parent.parent.parent.gameObject);
            } else if (hit.transform.tag == "Hand_Left2" || hit.transform.tag == "Hand_Right2") {
                print("Name : " + hit.transform.name);
                o = Instantiate(BloodPart, hit.point - new Vector3(0f, 1f, 0f), Quaternion.identity) as GameObject;
                // Hand_*2 colliders sit one level deeper, at seven, so the bar target also moves
                // up one level, to eight.
                GameObject enemyDetails = hit.transform.parent.parent.parent.parent.parent.parent.parent.gameObject;
                enemyDetails.GetComponent<ShootingEnemyDetails>().Health -= enemyDetails.transform.parent.GetComponent<EnemyControllerAssault1>().Hand_Value;
                enemyDetails.GetComponent<ShootingEnemyDetails>().CheckHealth();
                enemyDetails.transform.parent.GetComponent<EnemyControllerAssault1>().HitReaction();
                enemyDetails.transform.parent.GetComponent<EnemyControllerAssault1>().CheckDead(100);
                CheckBulletEffect(hit.transform.parent.parent.parent.parent.parent.parent.parent.parent.gameObject);
            } else if (hit.transform.tag == "Leg_Left1" || hit.transform.tag == "Leg_Right1") {
                print("Name : " + hit.transform.name);
                o = Instantiate(BloodPart, hit.point - new Vector3(0f, 1f, 0f), Quaternion.identity) as GameObject;
                // Leg_*1 colliders sit two levels below enemyDetails, and damage is the
                // controller's Leg_Value.
                GameObject enemyDetails = hit.transform.parent.parent.gameObject;
                enemyDetails.GetComponent<ShootingEnemyDetails>().Health -= enemyDetails.transform.parent.GetComponent<EnemyControllerAssault1>().Leg_Value;
                enemyDetails.GetComponent<ShootingEnemyDetails>().CheckHealth();
                enemyDetails.transform.parent.GetComponent<EnemyControllerAssault1>().HitReaction();
                enemyDetails.transform.parent.GetComponent<EnemyControllerAssault1>().CheckDead(100);
                CheckBulletEffect(hit.transform.parent.parent.parent.gameObject);
            } else if (hit.transform.tag == "Leg_Left2" || hit.transform.tag == "Leg_Right2") {
                print("Name : " + hit.transform.name);
                o = Instantiate(BloodPart, hit.point - new Vector3(0f, 1f, 0f), Quaternion.identity) as GameObject;
                // Leg_*2 colliders sit three levels below enemyDetails, and the bar target moves
                // up one level to match.
                GameObject enemyDetails = hit.transform.parent.parent.parent.gameObject;
                enemyDetails.GetComponent<ShootingEnemyDetails>().Health -= enemyDetails.transform.parent.GetComponent<EnemyControllerAssault1>().Leg_Value;
                enemyDetails.GetComponent<ShootingEnemyDetails>().CheckHealth();
                enemyDetails.transform.parent.GetComponent<EnemyControllerAssault1>().HitReaction();
                enemyDetails.transform.parent.GetComponent<EnemyControllerAssault1>().CheckDead(100);
                CheckBulletEffect(hit.transform.parent.parent.parent.parent.gameObject);
            } else if (hit.transform.tag == "VehicleBeast") {
                // VehicleBeast spawns two effects: an unparented metal impact using that prefab's
                // own rotation, and a parented bullet-hole decal.
                Instantiate(impactmetal, hit.point, impactmetal.transform.rotation);
                o = Instantiate(impactnormal, hit.point, Quaternion.FromToRotation(Vector3.up, hit.normal)) as GameObject;
                o.transform.localRotation = o.transform.localRotation * Quaternion.Euler(0, Random.Range(-90, 90), 0);
                // Scale is set before parenting, and assigning a parent keeps world scale, so the
                // decal stays three times the prefab's size whatever the vehicle's scale.
                o.transform.localScale = new Vector3(3, 3, 3);
                o.transform.parent = hit.transform;
                o.transform.name = "BulletShot";
                // Damage per pellet is the vehicle's own HealthEffect, read from the same
                // VehicleShooting whose Health it lowers.
                hit.transform.parent.GetComponent<VehicleShooting>().Health -= hit.transform.parent.GetComponent<VehicleShooting>().HealthEffect;
                hit.transform.parent.GetComponent<VehicleShooting>().CheckHealth();
                // The first hit switches the vehicle into shooting mode; later hits leave the flag
                // set.
                if (!hit.transform.parent.GetComponent<VehicleShooting>().Is_Shooting) {
                    hit.transform.parent.GetComponent<VehicleShooting>().Is_Shooting = true;
                }
                CheckBulletEffect(hit.transform.parent.gameObject);
            } else if (hit.transform.tag == "Ground3") {
                // Ground3 only logs the hit object's name: no effect is spawned and no damage is
                // dealt.
                print("Name : " + hit.transform.name);
            }
        }
    }

    /// <summary>
    /// Looks for HealthBar_Assault only on the object passed in, not on its parents or children, so
    /// passing the wrong hierarchy level does nothing.
    /// </summary>
    public void CheckBulletEffect(GameObject HitObj) {
        if (HitObj.GetComponent<HealthBar_Assault>() != null) {
            // The bar object is activated first, then HealthBarSizer resizes it.
            HitObj.GetComponent<HealthBar_Assault>().HealthBarSystem.gameObject.SetActive(true);
            HitObj.GetComponent<HealthBar_Assault>().HealthBarSizer();
        }
    }
    public void CheckBulletEffectVehicle(GameObject HitObj) {
    }
}
