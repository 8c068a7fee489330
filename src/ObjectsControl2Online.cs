/*
 * Drives a throwable arena prop (a ball or box) in the online match. Start waits until both
 * spawned player clones exist, tags the prop by its object name, and picks a random spin
 * direction. While the match runs, Update keeps the shared throw-direction transforms turned to
 * each player's yaw, caches each player's current speed and spins the prop. LateUpdate keeps its
 * fake shadow on the floor under it. When a player touches it, OnTriggerEnter stops the spin and
 * either hurls the prop along that player's facing or, for explosion boxes, launches the player
 * after a short delay.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class ObjectsControl2Online : MonoBehaviour
{
    /// <summary>
    /// Spin direction chosen once in Start: 0 adds yaw each frame, any other value subtracts it.
    /// </summary>
    public int ConstantForceDirection;
    public Rigidbody ThisRigidbody;
    public bool StopRotation;
    public Transform ThrowObjectsP1;
    public Transform ThrowObjectsP2;
    public GameObject Player1;
    public float PlayerVelocity;
    public GameObject Player2;
    public float Player2Velocity;
    public GameObject GameControlOnLineGO;
    public bool ThisIsBall;
    public bool ThisIsExplosionBox;
    public Transform PlayerThrowDirectionP1;
    public Transform PlayerThrowDirectionP2;
    public bool PlayThrowEffectOneTime;
    public GameObject ThisFakeShadows;
    public bool ThisIsShadowBox;

    public virtual IEnumerator Start()
    {
        // Everything before the first yield runs at once, so these lookups are done before the
        // first Update reads them.
        GameControlOnLineGO = GameObject.Find("GameControlOnline");
        ThisFakeShadows = transform.Find("FakeShadow").gameObject;
        // Boxes named Box through Box8 count as shadow boxes, and the first four also act as
        // explosion boxes.
        if (gameObject.name == "Box" || gameObject.name == "Box2" || gameObject.name == "Box3" || gameObject.name == "Box4" || gameObject.name == "Box5" || gameObject.name == "Box6" || gameObject.name == "Box7" || gameObject.name == "Box8")
        {
            ThisIsShadowBox = true;
        }
        if (gameObject.name == "Box" || gameObject.name == "Box2" || gameObject.name == "Box3" || gameObject.name == "Box4")
        {
            ThisIsExplosionBox = true;
            PlayerThrowDirectionP1 = GameObject.Find("ThrowPlayerP1").transform;
            PlayerThrowDirectionP2 = GameObject.Find("ThrowPlayerP2").transform;
        }
        if (gameObject.name == "BolaPraiaUltra")
        {
            ThisIsBall = true;
        }
        ThisRigidbody = GetComponent<Rigidbody>();
        ThrowObjectsP1 = GameObject.Find("ThrowObjectsP1").transform;
        ThrowObjectsP2 = GameObject.Find("ThrowObjectsP2").transform;
        // Polls once per frame until each networked player clone exists, so both player references
        // are set before the spin direction is chosen.
        while (!GameObject.Find("PlayerP1(Clone)")) {
            yield return null;
        }
        while (!GameObject.Find("PlayerP2(Clone)")) {
            yield return null;
        }
        Player1 = GameObject.Find("PlayerP1(Clone)");
        Player2 = GameObject.Find("PlayerP2(Clone)");
        // The integer overload excludes the maximum, so the result is 0 or 1.
        ConstantForceDirection = UnityEngine.Random.Range(0, 2);
    }

    public virtual void Update()
    {
        // Aiming and speed caching only happen between match start and match end; spinning and the
        // shadow cutoff below run regardless.
        if (!((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).GameOnLineEnded && ((GameOnLineControl)GameControlOnLineGO.GetComponent(typeof(GameOnLineControl))).GameOnLineStarted)
        {
            // Only the ball copies each player's yaw onto the throw transforms, leaving their x
            // and z tilt as they were, so a hit sends the ball the way that player faces.
            if (ThisIsBall)
            {
                float RotationPlayer1Y = Player1.transform.rotation.eulerAngles.y;
                Quaternion objectRotation = ThrowObjectsP1.transform.rotation;
                Vector3 objectEuler = objectRotation.eulerAngles;
                objectEuler.y = RotationPlayer1Y;
                objectRotation.eulerAngles = objectEuler;
                ThrowObjectsP1.transform.rotation = objectRotation;
                
                float RotationPlayer2Y = Player2.transform.rotation.eulerAngles.y;
                Quaternion objectRotation2 = ThrowObjectsP2.transform.rotation;
                Vector3 objectEuler2 = objectRotation2.eulerAngles;
                objectEuler2.y = RotationPlayer2Y;
                objectRotation2.eulerAngles = objectEuler2;
                ThrowObjectsP2.transform.rotation = objectRotation2;
            }
            // Explosion boxes aim the launch transforms read by the explosion coroutines in the
            // same way.
            if (ThisIsExplosionBox)
            {
                float PlayerThrowDirection = Player1.transform.rotation.eulerAngles.y;
                Quaternion objectRotation = PlayerThrowDirectionP1.transform.rotation;
                Vector3 objectEuler = objectRotation.eulerAngles;
                objectEuler.y = PlayerThrowDirection;
                objectRotation.eulerAngles = objectEuler;
                PlayerThrowDirectionP1.transform.rotation = objectRotation;
                
                float PlayerThrowDirection2 = Player2.transform.rotation.eulerAngles.y;
                Quaternion objectRotation2 = PlayerThrowDirectionP2.transform.rotation;
                Vector3 objectEuler2 = objectRotation2.eulerAngles;
                objectEuler2.y = PlayerThrowDirection2;
                objectRotation2.eulerAngles = objectEuler2;
                PlayerThrowDirectionP2.transform.rotation = objectRotation2;
            }
            // Cached every frame so OnTriggerEnter can scale the throw by the speed the player had
            // at the moment of contact.
            PlayerVelocity = Player1.GetComponent<PlayerMovementOnline>().Atualspeed;
            Player2Velocity = Player2.GetComponent<Player2MovementOnline>().Atualspeed;
        }
        // Spin runs at 200 degrees per second, so at 60 fps each frame turns about 3.3 degrees. It
        // stops for good once a player touches the prop.
        if (!StopRotation)
        {
            if (ConstantForceDirection == 0)
            {
                float RotationNowY = transform.rotation.eulerAngles.y + 200 * Time.deltaTime;
                Quaternion objectRotation = transform.rotation;
                Vector3 objectEuler = objectRotation.eulerAngles;
                objectEuler.y = RotationNowY;
                objectRotation.eulerAngles = objectEuler;
                transform.rotation = objectRotation;

            }
            else
            {
                float RotationNowY = transform.rotation.eulerAngles.y - 200 * Time.deltaTime;
                Quaternion objectRotation = transform.rotation;
                Vector3 objectEuler = objectRotation.eulerAngles;
                objectEuler.y = RotationNowY;
                objectRotation.eulerAngles = objectEuler;
                transform.rotation = objectRotation;
            }
        }
        // Once the prop leaves the band from -6 to 6 on z, its shadow is switched off and nothing
        // here turns it back on.
        if (transform.position.z > 6 || transform.position.z < -6)
        {
            ThisFakeShadows.SetActive(false);
        }
    }

    /// <summary>
    /// Runs after Update so the shadow follows the prop's final position for the frame.
    /// </summary>
    public virtual void LateUpdate()
    {
        if (!ThisIsShadowBox)
        {
            // Shadow sits at height 0.1 on the prop's x and z, laid flat by a 270-degree x
            // rotation.
            float yPos = 0.1f;
            Vector3 position = ThisFakeShadows.transform.position;
            position.y = yPos;
            ThisFakeShadows.transform.position = position;
            float xPos = transform.position.x;
            Vector3 position2 = ThisFakeShadows.transform.position;
            position2.x = xPos;
            ThisFakeShadows.transform.position = position2;
            float zPos = transform.position.z;
            Vector3 position3 = ThisFakeShadows.transform.position;
            position3.z = zPos;
            ThisFakeShadows.transform.position = position3;
            Vector3 rotationScapa = new Vector3(270, 0, 0);
            Quaternion gunRotation = ThisFakeShadows.transform.rotation;
            gunRotation.eulerAngles = rotationScapa;
            ThisFakeShadows.transform.rotation = gunRotation;
        }
        else
        {
            // Shadow boxes get the same placement as other props.
            float yPos = 0.1f;
            Vector3 position = ThisFakeShadows.transform.position;
            position.y = yPos;
            ThisFakeShadows.transform.position = position;
            float xPos = transform.position.x;
            Vector3 position2 = ThisFakeShadows.transform.position;
            position2.x = xPos;
            ThisFakeShadows.transform.position = position2;
            float zPos = transform.position.z;
            Vector3 position3 = ThisFakeShadows.transform.position;
            position3.z = zPos;
            ThisFakeShadows.transform.position = position3;
            Vector3 rotationScapa = new Vector3(270, 0, 0);
            Quaternion gunRotation = ThisFakeShadows.transform.rotation;
            gunRotation.eulerAngles = rotationScapa;
            ThisFakeShadows.transform.rotation = gunRotation;
        }
    }

    public virtual void OnTriggerEnter(Collider Col)
    {
        // The server side owns the first player's death flag, which is a static field shared by
        // every instance.
        if (Col.gameObject == Player1)
        {
            if (Network.isServer)
            {
                PlayerMovementOnline.IsDead = true;
            }
            // Unlocking rotation and constraints lets physics tumble the prop once it has been
            // hit.
            ThisRigidbody.freezeRotation = false;
            ThisRigidbody.constraints = RigidbodyConstraints.None;
            StopRotation = true;
            if (!ThisIsExplosionBox)
            {
                // A player moving at 8 gives the prop a velocity of 8 along the facing set in
                // Update. A standing player gives zero.
                ThisRigidbody.velocity = ThrowObjectsP1.transform.forward * PlayerVelocity;
            }
            else if (!PlayThrowEffectOneTime)
            {
                if (Network.isServer)
                {
                    ((PlayerMovementOnline)Player1.GetComponent(typeof(PlayerMovementOnline))).InExplosion = true;
                }
                StartCoroutine(ExlosionPlayerEffect());
                PlayThrowEffectOneTime = true;
            }
            // Detaching from any parent keeps the prop's flight free of its parent's movement.
            transform.parent = null;
        }

        if (Col.gameObject == Player2)
        {
            // Mirrors the first player's branch, except the client side sets the second player's
            // static death flag and explosion state.
            if (Network.isClient)
            {
                Player2MovementOnline.IsDead = true;
            }
            ThisRigidbody.freezeRotation = false;
            ThisRigidbody.constraints = RigidbodyConstraints.None;
            StopRotation = true;
            if (!ThisIsExplosionBox)
            {
                ThisRigidbody.velocity = ThrowObjectsP2.transform.forward * Player2Velocity;
            }
            else if (!PlayThrowEffectOneTime)
            {
                if (Network.isClient)
                {
                    ((Player2MovementOnline)Player2.GetComponent(typeof(Player2MovementOnline))).InExplosion = true;
                }
                StartCoroutine(ExlosionPlayer2Effect());
                PlayThrowEffectOneTime = true;
            }
            transform.parent = null;
        }
    }

    public virtual IEnumerator ExlosionPlayerEffect()
    {
        // After a 0.1 second delay, the launch uses the facing copied onto PlayerThrowDirectionP1
        // at that moment, at a fixed speed of 50.
        yield return new WaitForSeconds(0.1f);
        Player1.GetComponent<Rigidbody>().velocity = PlayerThrowDirectionP1.transform.forward * 50;
    }

    public virtual IEnumerator ExlosionPlayer2Effect()
    {
        // Same launch for the second player, using PlayerThrowDirectionP2.
        yield return new WaitForSeconds(0.1f);
        Player2.GetComponent<Rigidbody>().velocity = PlayerThrowDirectionP2.transform.forward * 50;
    }
}
