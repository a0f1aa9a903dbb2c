/*
 * Persistent singleton that instantiates effect prefabs assigned in the inspector. SpawnEffect
 * maps an EffectType value to its prefab, places a copy at the given position with no rotation,
 * and puts it on the "commonui2d" layer.
 */
using UnityEngine;

public class EffectManager : MonoBehaviour {
	
	public enum EffectType{
		explosion1,
		explosion2,
		end1,
	}
	
	public GameObject oEndEffect1;
	public GameObject oExplosionEffect1;
	public GameObject oExplosionEffect2;
		
	private static EffectManager g_Instance;
	
	public static EffectManager Instance(){
		return g_Instance;
	}
	
	void Awake () {
		DontDestroyOnLoad(this);
		g_Instance = this;
	}
	
	/// <summary>
	/// An nType outside the enum spawns nothing. The copy is neither returned nor destroyed here.
	/// </summary>
	public void SpawnEffect(int nType, Vector3 vPos){
		GameObject oObj = null;
		switch(nType){
			case (int)EffectType.explosion1:
				oObj = Instantiate(oExplosionEffect1, vPos, Quaternion.identity) as GameObject;
				oObj.layer = LayerMask.NameToLayer("commonui2d");
			break;
			case (int)EffectType.explosion2:
				oObj = Instantiate(oExplosionEffect2, vPos, Quaternion.identity) as GameObject;
				oObj.layer = LayerMask.NameToLayer("commonui2d");
			break;			
			case (int)EffectType.end1:
				oObj = Instantiate(oEndEffect1, vPos, Quaternion.identity) as GameObject;
				oObj.layer = LayerMask.NameToLayer("commonui2d");
			break;
		}
	}
}
