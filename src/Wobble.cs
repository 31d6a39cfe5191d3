/*
 * Bobs the object vertically each frame, one unit per frame, between its starting height and 15
 * units above it. The Up flag picks the direction and flips at each end. Start records both bounds
 * before Update uses them.
 */
using System;

[Serializable]
public partial class Wobble : UnityEngine.MonoBehaviour
{
public bool Up = true;
public UnityEngine.Vector2 ObjectPosition;
public UnityEngine.Vector2 TargetPosition;
    // Use this for initialization
    public virtual void Start () {
        ObjectPosition.x = this.transform.position.x;
        ObjectPosition.y = this.transform.position.y;
        // For example, starting at y = 0, the object climbs until y reaches 15.
        TargetPosition.y = this.transform.position.y+15;    
    }
    
    // Update is called once per frame
    public virtual void Update () {
        if (Up){
            if (this.transform.position.y < TargetPosition.y){
                UnityEngine.Vector3 raisedPosition = this.transform.position;
                raisedPosition.y += 1;
                this.transform.position = raisedPosition;
            }
            else{
                Up = false;
            }
        }
        else{
             // Lowering goes on while y is at or above the start height, so the object ends one
             // unit below it before Up turns true.
             if (this.transform.position.y >= ObjectPosition.y){
                UnityEngine.Vector3 loweredPosition = this.transform.position;
                loweredPosition.y -= 1;
                this.transform.position = loweredPosition;
            }
            else{
                Up = true;
            }
        }
    }
}
