using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A car in the race. The scene marks one as the player's and one as the opponent's.
/// </summary>
public class Car : MonoBehaviour
{
    public bool Player, Opponent;

    /// The child object that carries the car's collider.
    public GameObject Model;

    public float MaximumSpeed;

    /// Every car this one has hit; GameManager counts no overtake of a car the player hit.
    [HideInInspector]
    public List<Car> CollidedCars = new List<Car>();

    public static Car PlayerInstance, OpponentInstance;

    /// <summary>
    /// Forward speed, the rigidbody's z velocity.
    /// </summary>
    public float Speed
    {
        get { return rigidbody.velocity.z; }
    }

    void Awake()
    {
        if (Player)
            PlayerInstance = this;
        if (Opponent)
            OpponentInstance = this;
    }

    void OnCollisionEnter(Collision collision)
    {
        var car = collision.transform.GetComponent<Car>();
        if (car != null && !CollidedCars.Contains(car))
            CollidedCars.Add(car);

        EffectsManager.Instance.SpawnSparks(collision.contacts[0].point);
    }
}
