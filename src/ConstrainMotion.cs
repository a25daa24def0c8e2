// This script can be used in case any forces
// reviece non zero in unwanted directions (i.e. Super Glue on)
// Simply apply the script on the object you wish to stop getting forces in specified directions
// For example i have a tank with caterpillars, and disable all directions but X and Z, that is because i want to move either back or forward.

using UnityEngine;

[System.Serializable]
[AddComponentMenu("Physics/Constrain Motion")]
public class ConstrainMotion : MonoBehaviour {

 public bool xMotion;
 public bool yMotion;
 public bool zMotion;
 
 public ConstrainMotion ()
 {
 xMotion = true;
 yMotion = true;
 zMotion = true;
 }




/// <summary>
/// Components whose flag is true (motion allowed) are zeroed before negating. So only axes with the
/// flag false have their local velocity cancelled, with a mass-independent change.
/// </summary>
public void FixedUpdate () {
         var v = transform.InverseTransformDirection(rigidbody.velocity);
         if (xMotion)
             v.x = 0;
         if (yMotion)
             v.y = 0;
         if (zMotion)
             v.z = 0;
         rigidbody.AddRelativeForce(-v, ForceMode.VelocityChange);
 }
 
 
 

}
