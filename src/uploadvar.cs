using UnityEngine;
using System.Collections;

[System.Serializable]
public class uploadvar : MonoBehaviour {

/// <summary>
/// Posts two fixed form fields once at start. A response body is ignored, and only an error is
/// printed.
/// </summary>
public IEnumerator Start () {
    string highscore_url = "http://www.gamesite.example/script.php";

       WWWForm form = new WWWForm();
       form.AddField("var1", "value1");
       form.AddField("var2", "value2");

       WWW www = new WWW(highscore_url, form);

       yield return www;

       if (www.error == null)
       {
           // The PHP script executed.  Depending on the PHP script, you might receive data.
       }
       else
       {
           print("WWW Error: "+ www.error);
       }
 


	
	}
}
