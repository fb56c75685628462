using UnityEngine;

public class OptionsButton : MonoBehaviour {

	//this is the recording button that is shown or hidden
	public GameObject dugmeSnimanje;
	//here we set your animation object used for open and closing options
	public GameObject OptionsDugme;

	private bool spusteneOptions = false;

	//this function animates the opening and closing of the option menu
	public void OtvoriZatvoriOptionsDugme(bool arg)
	{
		OptionsDugme.SetActive(true);
		Animation an = OptionsDugme.transform.GetChild(0).GetChild(0).GetComponent<Animation>();
		if(arg)
		{
			if(!spusteneOptions)
			{
				spusteneOptions = true;
				if(Konstante.podrzanoSnimanje)
				{
					an["optionsDugme"].speed = 1f;
					an.Play("optionsDugme");
				}else{
					an["optionsDugmeKrace"].speed = 1f;
					an.Play("optionsDugmeKrace");
				}
			}else
			{
				spusteneOptions = false;
				if(Konstante.podrzanoSnimanje)
				{
					// Playing backward from the end closes the menu from its fully open frame.
					an["optionsDugme"].speed = -1f;
					an["optionsDugme"].normalizedTime = 1f;
					an.Play("optionsDugme");
				}else{
					an["optionsDugmeKrace"].speed = -1f;
					an["optionsDugmeKrace"].normalizedTime = 1f;
					an.Play("optionsDugmeKrace");
				}
			}
		}
		else
		{
			spusteneOptions = false;
			// Any close request without the toggle resets straight to the idle state.
			an.Play("optionsDugmeIdle");
		}
	}

	//set the recording button to the active or passive state depending on whether recording is supported
	public void PodesiDugmeSnimanje()
	{
		if(Konstante.podrzanoSnimanje)
		{
			dugmeSnimanje.SetActive(true);

		}else
		{
			dugmeSnimanje.SetActive(false);

		}
	}


	//get the option screen state so we dont turn it on twice
	//if your animation is half open and you click on the options button ti would force open the it would play it from the current frame so we need this variable
	//in order to regulate the forward and backward play of the animation
	public bool getOptionsButtonState()
	{
		return spusteneOptions;
	}


	void OnEnable()
	{
		PodesiDugmeSnimanje();
	}
}
