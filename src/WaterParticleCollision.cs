using UnityEngine;

//This script is attached to the fire object and is responsible for accounting any collisions with the water particles.
public class WaterParticleCollision : MonoBehaviour {


     public SceneController cont;

     void Start () {
     
          
          // SceneController registers itself in Awake, and every Awake in a scene runs before any
          // Start, so the reference is set by now.
          cont = Singleton<GameController>.Instance.sceneContoller;
     }
     
     void OnParticleCollision( GameObject other) {
          
          // Only particles tagged "particle" count, one increment per collision message.
          if (other.tag.Equals("particle")){
               Debug.Log( "collided fire" );

               cont.incrementRescued();
          }
     }
}
