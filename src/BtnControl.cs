/*
 * Writes a whole-number percentage onto a button label; for example, UpdateTxt(75) shows "75%".
 */
using UnityEngine;
using UnityEngine.UI;
public class BtnControl : MonoBehaviour {
    //----------------------------
    public Text txtPercent;
    // Use this for initialization
    void Start () {
		
	}
    //---------------PUBLIC METHODS-------------------
    public void UpdateTxt(int percent)
    {
        txtPercent.text = percent.ToString() + "%";
    }
}
