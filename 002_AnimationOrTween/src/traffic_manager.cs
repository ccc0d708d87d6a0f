/*
 * Spawns numCars pooled cars at Start and gives each one of two named waypoint paths at random.
 * When a car asks to be repositioned, it draws a path again the same way. allCars keeps every
 * spawned car.
 */
using UnityEngine;
using System.Collections;
using System;

public class traffic_manager : MonoBehaviour {

	public Transform carPre;
	public int numCars = 6;
	
	private ArrayList allCars;
	
	private Transform spawnedCar;
	
	private Transform oldCarRef;
	
	// Use this for initialization
	void Start () {
		allCars = new ArrayList();
		for(int i = 0;i < numCars;i++){
			InstantiateCar();
		}
	}

	void InstantiateCar(){
		
		spawnedCar = PoolManager.Pools[jg.eL()].Spawn(carPre);
		
		allCars.Add(spawnedCar);
		// Range(0, 50) with ints gives 0 to 49, so 25 to 49 pick the first path: an even split.
		if(UnityEngine.Random.Range(0,50) > 24){
			spawnedCar.gameObject.SendMessage(jg.fl(), WaypointManager.PathByName[jg.fM()]);
		}else{
			spawnedCar.gameObject.SendMessage(jg.fl(), WaypointManager.PathByName[jg.fm()]);
		}

		spawnedCar.SendMessage(jg.fN(), this);
	}
	
	public void RepositionCar(GameObject aGO){
		aGO.SendMessage(jg.fn());
		if(UnityEngine.Random.Range(0,50) > 24){
			aGO.SendMessage(jg.fl(), WaypointManager.PathByName[jg.fM()]);
		}else{
			aGO.SendMessage(jg.fl(), WaypointManager.PathByName[jg.fm()]);
		}
	}
	
	private void RemoveCar(Transform aGO){
		for(int i = 0; i < allCars.Count;i++){
			oldCarRef = (Transform)allCars[i];
			if(oldCarRef == aGO){
				allCars.RemoveAt(i);
				return;
			}
		}
	}
}
