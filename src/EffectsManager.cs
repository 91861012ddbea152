/*
 * Spawns copies of a spark prefab at given positions, names them like the prefab and parents them
 * under this object, which is reached through Instance.
 */
using UnityEngine;

public class EffectsManager : MonoBehaviour {

	public GameObject SparkPrefab;

	public static EffectsManager Instance;
	public EffectsManager()
	{}

	void Awake()
	{
		Instance = this;
	}

	public void SpawnSparks( Vector3 position )
	{
		var spark = (GameObject)Instantiate( SparkPrefab, position, Quaternion.identity);
		spark.name = SparkPrefab.name;

		spark.transform.parent = transform;
	}
}
