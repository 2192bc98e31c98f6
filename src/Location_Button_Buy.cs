/*
 * Sells a locked level for currency held in the shared Controller state. Start destroys the object
 * at once if its level is already unlocked. Otherwise a "Button" message runs the Button routine,
 * which compares Controller.totalAmount with that level's price. If the balance is higher, it
 * deducts the price, sets the level's unlock flag to 1, plays the purchase clip and destroys the
 * object 0.6 s later. If funds are short it spawns a copy of the question prefab instead. Only
 * levels 2 to 12 are handled; any other level value makes both methods do nothing.
 */
using UnityEngine;
using System.Collections;

public class Location_Button_Buy : MonoBehaviour
{
    /// <summary>
    /// Selects which Controller levelNN flag and price this instance works with; it is set per
    /// instance in the inspector.
    /// </summary>
    public int level = 1;
	public GameObject loading;
	public bool buttonActive = true;
	public AudioClip buy;
	public AudioClip cant;
	public GameObject question;
	
    /// <summary>
    /// The level blocks are independent, but level can match at most one of them, so each call runs
    /// at most one price check.
    /// </summary>
    IEnumerator Button()   
    {
        // The comparison is strict. With 500 in total and a price of 500 the purchase fails and
        // the question prefab appears; with 501 it succeeds and leaves 1.
        if (level == 2)
            if (Controller.totalAmount > Controller.level02Price)
            {
            // The money and the unlock flag are written before the wait, so the purchase takes
            // effect even while the object lingers for 0.6 s.
            Controller.totalAmount -= Controller.level02Price;
            Controller.level02 = 1;
			audio.PlayOneShot(buy);
			// The pause lets the purchase clip start playing before the object and its AudioSource
			// are destroyed.
			yield return new WaitForSeconds(.6f);
	 		Destroy (this.gameObject);
            }
        	else
            	{
				// This else belongs to the inner price check, so the prefab appears only when
				// level matches and funds are short. Each short click spawns another copy.
				Instantiate (question);
				}
		
		if (level == 3)
            if (Controller.totalAmount > Controller.level03Price)
            {
			Controller.totalAmount -= Controller.level03Price;
            Controller.level03 = 1;
			audio.PlayOneShot(buy);
			yield return new WaitForSeconds(.6f);
	 		Destroy (this.gameObject);
            }
			else
            	{
				Instantiate (question);
				}
		if (level == 4)
            if (Controller.totalAmount > Controller.level04Price)
            {
            Controller.totalAmount -= Controller.level04Price;
            Controller.level04 = 1;
			audio.PlayOneShot(buy);
			yield return new WaitForSeconds(.6f);
	 		Destroy (this.gameObject);
            }
			else
            	{
				Instantiate (question);
				}
				if (level == 5)
            if (Controller.totalAmount > Controller.level05Price)
            {
            Controller.totalAmount -= Controller.level05Price;
            Controller.level05 = 1;
			audio.PlayOneShot(buy);
			yield return new WaitForSeconds(.6f);
	 		Destroy (this.gameObject);
            }
			else
            	{
				Instantiate (question);
				}
				if (level == 6)
            if (Controller.totalAmount > Controller.level06Price)
            {
            Controller.totalAmount -= Controller.level06Price;
            Controller.level06 = 1;
			audio.PlayOneShot(buy);
			yield return new WaitForSeconds(.6f);
	 		Destroy (this.gameObject);
            }
			else
            	{
				Instantiate (question);
				}
				if (level == 7)
            if (Controller.totalAmount > Controller.level07Price)
            {
            Controller.totalAmount -= Controller.level07Price;
            Controller.level07 = 1;
			audio.PlayOneShot(buy);
			yield return new WaitForSeconds(.6f);
	 		Destroy (this.gameObject);
            }
			else
            	{
				Instantiate (question);
				}
				if (level == 8)
            if (Controller.totalAmount > Controller.level08Price)
            {
            Controller.totalAmount -= Controller.level08Price;
            Controller.level08 = 1;
			audio.PlayOneShot(buy);
			yield return new WaitForSeconds(.6f);
	 		Destroy (this.gameObject);
            }
			else
            	{
				Instantiate (question);
				}
				if (level == 9)
            if (Controller.totalAmount > Controller.level09Price)
            {
            Controller.totalAmount -= Controller.level09Price;
            Controller.level09 = 1;
			audio.PlayOneShot(buy);
			yield return new WaitForSeconds(.6f);
	 		Destroy (this.gameObject);
            }
			else
            	{
				Instantiate (question);
				}
				if (level == 10)
            if (Controller.totalAmount > Controller.level10Price)
            {
            Controller.totalAmount -= Controller.level10Price;
            Controller.level10 = 1;
			audio.PlayOneShot(buy);
			yield return new WaitForSeconds(.6f);
	 		Destroy (this.gameObject);
            }
			else
            	{
				Instantiate (question);
				}
				if (level == 11)
            if (Controller.totalAmount > Controller.level11Price)
            {
            Controller.totalAmount -= Controller.level11Price;
            Controller.level11 = 1;
			audio.PlayOneShot(buy);
			yield return new WaitForSeconds(.6f);
	 		Destroy (this.gameObject);
            }
			else
            	{
				Instantiate (question);
				}
				if (level == 12)
            if (Controller.totalAmount > Controller.level12Price)
            {
            Controller.totalAmount -= Controller.level12Price;
            Controller.level12 = 1;
			audio.PlayOneShot(buy);
			yield return new WaitForSeconds(.6f);
	 		Destroy (this.gameObject);
            }
			else
            	{
				Instantiate (question);
				}
    } 

	void Start () 
	{
		// Removes the button at scene start for any level already bought, so that level is not
		// offered for sale again.
		if(level == 2)	if (Controller.level02 == 1) Destroy(this.gameObject);
		if(level == 3)	if (Controller.level03 == 1) Destroy(this.gameObject);
		if(level == 4)	if (Controller.level04 == 1) Destroy(this.gameObject);
		if(level == 5)	if (Controller.level05 == 1) Destroy(this.gameObject);
		if(level == 6)	if (Controller.level06 == 1) Destroy(this.gameObject);
		if(level == 7)	if (Controller.level07 == 1) Destroy(this.gameObject);
		if(level == 8)	if (Controller.level08 == 1) Destroy(this.gameObject);
		if(level == 9)	if (Controller.level09 == 1) Destroy(this.gameObject);
		if(level == 10)	if (Controller.level10 == 1) Destroy(this.gameObject);
		if(level == 11)	if (Controller.level11 == 1) Destroy(this.gameObject);
		if(level == 12)	if (Controller.level12 == 1) Destroy(this.gameObject);
		
	} 
}
