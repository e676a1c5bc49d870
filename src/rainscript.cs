/*
 * Each LateUpdate drops every particle whose energy exceeds burstEnergy, spawns explosionObject at
 * its position if one is set, and writes the remaining particles back.
 */
using UnityEngine;
[System.Serializable]
public class rainscript : MonoBehaviour { 
	public float burstEnergy;
	public Transform explosionObject;
	public rainscript (){
		burstEnergy = 10;
	}
	public void LateUpdate (){
		var particles = particleEmitter.particles;
		var mask = new int[particles.Length];
		var j = 0;
		for (var i = 0; i < particleEmitter.particleCount; i += 1) {

			var p = particles[i];
			if(p.energy > burstEnergy){
				p.color = Color.yellow;
				if(explosionObject)
					Instantiate(explosionObject, p.position, Quaternion.identity);
				
			}
			else {
				// mask lists the kept indices in order; energies 5, 12 and 3 give a mask of 0, 2
				// and j = 2.
				mask[j++] = i;
			}
		}
		var newArray = new Particle[j];
		for(var k=0;k<j;k+=1){
			newArray[k] = particles[mask[k]];
		}
		particleEmitter.particles = newArray;
	}
}
