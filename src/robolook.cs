/*
 * Turns a robot between four facings, each shown by an idle clip, idle1 to idle4. The north, west,
 * south and east setters store a target in where. check() is polled every 3 s and compares that
 * target with the idle clip now playing. It then starts a coroutine that chains turn and idle
 * clips one second apart. Routes that need two steps pass through a middle facing and reuse the
 * clips of two single-step routes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class robolook : MonoBehaviour {


public bool once;
public int where; //1,2,3,4




     
        
        /// <summary>
        /// If only one idle clip plays, at most one branch can match. No branch exists for a target
        /// equal to the current facing, and none match while a turn clip plays, so that poll does
        /// nothing.
        /// </summary>
        public void  check (){
        
        
        if (animation.IsPlaying("idle1") && where == 2)
     	      StartCoroutine(onetwo());
    	      
    	      if (animation.IsPlaying("idle1") && where == 3)
     	      StartCoroutine(onethree());
     	      
     	      if (animation.IsPlaying("idle1") && where == 4)
     	      StartCoroutine(onefour());
			
			
			if (animation.IsPlaying("idle2") && where == 3)
     	      StartCoroutine(twothree());
     	      
     	      if (animation.IsPlaying("idle2") && where == 4)
     	      StartCoroutine(twofour());
     	      
     	      if (animation.IsPlaying("idle2") && where == 1)
     	      StartCoroutine(twoone());
     	      
     	      
     	      
     	      
     	      if (animation.IsPlaying("idle4") && where == 1)
     	      StartCoroutine(fourone());
     	      
     	      if (animation.IsPlaying("idle4") && where == 2)
     	      StartCoroutine(fourtwo());
     	      
     	      if (animation.IsPlaying("idle4") && where == 3)
     	      StartCoroutine(fourthree());
     	      
     	      
     	      if (animation.IsPlaying("idle3") && where == 1)
     	      StartCoroutine(threeone());
     	      
     	      if (animation.IsPlaying("idle3") && where == 2)
     	      StartCoroutine(threetwo());
     	      
     	      if (animation.IsPlaying("idle3") && where == 4)
     	      StartCoroutine(threefour());
     	      }
        
        
     	
     	
     	
     public IEnumerator threefour(){
     animation.Play("turn3");
     yield return new WaitForSeconds(1);
     animation.Play("idle4");
     }
     
      public IEnumerator threetwo(){
        print("threetwo");
     animation.Play("turn10");
     yield return new WaitForSeconds(1);
     animation.Play("idle2");
     }
     
      /// <summary>
      /// Routes 3 to 1 through facing 4: threefour's clips, then fourone's, reaching idle1 after 3
      /// s.
      /// </summary>
      public IEnumerator threeone(){
     animation.Play("turn3");
     yield return new WaitForSeconds(1);
     animation.Play("idle4");
     yield return new WaitForSeconds(1);
     animation.Play("turn4");
     yield return new WaitForSeconds(1);
     animation.Play("idle1");
     }
     
     
     
     
     
     /// <summary>
     /// Each single step plays a turn clip and, one second later, the idle clip of the new facing,
     /// so the idle clip cuts in after 1 s whatever the turn clip's length.
     /// </summary>
     public IEnumerator onetwo(){
     animation.Play("turn1");
     yield return new WaitForSeconds(1);
     animation.Play("idle2");
     }
     
      	 /// <summary>
      	 /// Routes 1 to 3 through facing 2: onetwo's clips, then twothree's.
      	 /// </summary>
      	 public IEnumerator onethree(){
	 animation.Play("turn1");
     yield return new WaitForSeconds(1);
     animation.Play("idle2");
     yield return new WaitForSeconds(1);
     animation.Play("turn2");
     yield return new WaitForSeconds(1);
     animation.Play("idle3");
     }
     
      	 public IEnumerator onefour(){
     print("one four");
     animation.Play("turn8");
     yield return new WaitForSeconds(1);
     animation.Play("idle4");
     }
     
     
      public IEnumerator twothree(){
     animation.Play("turn2");
     yield return new WaitForSeconds(1);
     animation.Play("idle3");
     }
     
      /// <summary>
      /// Routes 2 to 4 through facing 1: twoone's clips, then onefour's.
      /// </summary>
      public IEnumerator twofour(){
     animation.Play("turn11");
     yield return new WaitForSeconds(1);
     animation.Play("idle1");
     yield return new WaitForSeconds(1);
     animation.Play("turn8");
     yield return new WaitForSeconds(1);
     animation.Play("idle4");
     }
      public IEnumerator twoone(){
      print("two one");
     animation.Play("turn11");
     yield return new WaitForSeconds(1);
     animation.Play("idle1");
     }
     
     
      public IEnumerator fourthree(){
     print("four three");
     animation.Play("turn9");
      yield return new WaitForSeconds(1);
     animation.Play("idle3");
     }
     
      public IEnumerator fourone(){
     animation.Play("turn4");
     yield return new WaitForSeconds(1);
     animation.Play("idle1");
     }
     
      /// <summary>
      /// Routes 4 to 2 through facing 1: fourone's clips, then onetwo's.
      /// </summary>
      public IEnumerator fourtwo(){
     animation.Play("turn4");
     yield return new WaitForSeconds(1);
     animation.Play("idle1");
     yield return new WaitForSeconds(1);
     animation.Play("turn1");
     yield return new WaitForSeconds(1);
     animation.Play("idle2");
     }
     
     
     
     
     
     /// <summary>
     /// The setters only change the target; the turn begins at the next check() poll, up to 3 s
     /// later.
     /// </summary>
     public void  north (){ //1
      where = 1;
     }
     
      public void  west (){ //2
      where = 2;
     }
     
      public void  south (){ //3
      where = 3;
     }
     
      public void  east (){ //4
      where = 4;
     }
     
     
     
 
/// <summary>
/// Once this Main is called, polling starts after 3 s and repeats every 3 s.
/// </summary>
public void Main () {
 InvokeRepeating("check", 3,3);
}
}
