/*
 * Drives a player customisation screen: Awake builds texture and hair arrays from inspector
 * fields, dresses the player model and the ball from static selection indices, and works out GUI
 * positions from the screen size. OnGUI shows name and shirt number text fields when PlayerPrefs
 * flags allow them, and focusing either one switches the view to the player's back. Each frame
 * Update eases the camera and its look target toward the anchors for the current view, redraws the
 * shirt lettering while the back is shown, and then calls cameraMovementCustomiseMenu. That method
 * aims the camera and plays the model's turn animations once per view change. Selections live in
 * static fields, so every instance shares them and Awake reads them without resetting them.
 */
using UnityEngine;
using System;


[System.Serializable]
public class customisationMenu : MonoBehaviour
{

	/// <summary>
	/// Fraction of the remaining distance the camera and its target cover each frame in Update. At
	/// 0.1, a gap of 10 units becomes 9 after one frame and 8.1 after two, so the move eases out
	/// and its speed depends on the frame rate.
	/// </summary>
	public float camMoveSpeed = 0.1f;
	public GameObject footballMain;
	/// <summary>
	/// Scratch values written by populatePlayerBackWithLetters on each call. They hold padding
	/// counts and slot indices for the current frame only.
	/// </summary>
	int amountOfSpacesAtStartOfOddLetters;
	int amountOfSpacesAtEndOfOddLetters;
	int amountOfSpacesAtStartOfEvenLetters;
	int amountOfSpacesAtEndOfEvenLetters;
	int letterToEndOn;
	int oddLetterToEndOn;
	/// <summary>
	/// Caps the name text field and sets how many letter slots the shirt has. The even model needs
	/// at least this many materials, and the odd model needs one fewer.
	/// </summary>
	public int maxCharactersForNameAllowed;
	/// <summary>
	/// Caps the number text field. Even-length numbers are only drawn when they are exactly this
	/// long.
	/// </summary>
	public int maxCharactersForNumberAllowed;
	public int regularButtonWidth = 64;
	public int regularButtonHeight = 64;
	public int regularButtonSpace = 32;
	[System.NonSerialized]
	public static string lookingAt;
	/// <summary>
	/// Last view whose enter animation has been handled. It starts as "nothing" so the first frame
	/// still counts as a change of view.
	/// </summary>
	public string lastLookedAt = "nothing";
	public GameObject mainCam;
	public GameObject lookAtMe;
	public GameObject playerBackCamPosition;
	public GameObject playerBackCamTarget;
	public GameObject playerFaceCamPosition;
	public GameObject playerFaceCamTarget;
	public GameObject playerBootsCamPosition;
	public GameObject playerBootsCamTarget;
	public GameObject playerWholeCamPosition;
	public GameObject playerWholeCamTarget;
	public GameObject playerModel;
	public GameObject playerContainer;
	public GameObject oddAmountOfLetters;
	public GameObject evenAmountOfLetters;
	public GameObject oddAmountOfNumbers;
	public GameObject evenAmountOfNumbers;
	Texture currentLetterToAssign;
	Texture currentNumberToAssign;
	public Texture ballTex01;
	public Texture ballTex02;
	public Texture ballTex03;
	public Texture letterATexture;
	public Texture letterBTexture;
	public Texture letterCTexture;
	public Texture letterDTexture;
	public Texture letterETexture;
	public Texture letterFTexture;
	public Texture letterGTexture;
	public Texture letterHTexture;
	public Texture letterITexture;
	public Texture letterJTexture;
	public Texture letterKTexture;
	public Texture letterLTexture;
	public Texture letterMTexture;
	public Texture letterNTexture;
	public Texture letterOTexture;
	public Texture letterPTexture;
	public Texture letterQTexture;
	public Texture letterRTexture;
	public Texture letterSTexture;
	public Texture letterTTexture;
	public Texture letterUTexture;
	public Texture letterVTexture;
	public Texture letterWTexture;
	public Texture letterXTexture;
	public Texture letterYTexture;
	public Texture letterZTexture;
	public Texture letterSpaceTexture;
	public Texture number0Texture;
	public Texture number1Texture;
	public Texture number2Texture;
	public Texture number3Texture;
	public Texture number4Texture;
	public Texture number5Texture;
	public Texture number6Texture;
	public Texture number7Texture;
	public Texture number8Texture;
	public Texture number9Texture;
	bool nameApplied;
	public string levelToLoad;
	[System.NonSerialized]
	public static int myButtonHeight;
	[System.NonSerialized]
	public static int myButtonWidth;
	int regularLeftPoint;
	int regularRightPoint;
	int regularMidPoint;
	/// <summary>
	/// Top edges in GUI coordinates, measured down from the top of the screen. Awake fills most of
	/// them from percentages of the height measured up from the bottom.
	/// </summary>
	float regularTopPointOfNumberButton;
	float regularTopPointOfNameButton;
	float regularTopPointOfSkinButton;
	float regularTopPointOfKitButton;
	float regularTopPointOfBootsButton;
	float regularTopPointOfHairButton;
	float regularTopPointOfBeardButton;
	float regularTopPointOfColourButton;
	[System.NonSerialized]
	public static string stringPlayerName = "Player";
	[System.NonSerialized]
	public static string stringPlayerNumber = "7";
	/// <summary>
	/// Selection indices into the arrays built by sortOutArrays. Static, so they are shared across
	/// instances and Awake applies whatever values they already hold.
	/// </summary>
	[System.NonSerialized]
	public static int currentSkin = 4;
	[System.NonSerialized]
	public static int currentKit;
	[System.NonSerialized]
	public static int currentBoots = 1;
	[System.NonSerialized]
	public static int currentHair;
	[System.NonSerialized]
	public static int currentBeard = 3;
	[System.NonSerialized]
	public static int currentHairColour;
	[System.NonSerialized]
	public static int currentBeardColour = 1;
	[System.NonSerialized]
	public static int currentBallColour;
	public Texture skinTexture1;
	public Texture skinTexture2;
	public Texture skinTexture3;
	public Texture skinTexture4;
	public Texture skinTexture5;
	public Texture skinTexture6;
	public Texture kitTexture1;
	public Texture kitTexture2;
	public Texture kitTexture3;
	public Texture kitTexture4;
	public Texture kitTexture5;
	public Texture kitTexture6;
	public Texture kitTexture7;
	public Texture kitTexture8;
	public Texture kitTexture9;
	public Texture kitTexture10;
	public Texture kitTexture11;
	public Texture kitTexture12;
	public Texture bootTexture1;
	public Texture bootTexture2;
	public Texture bootTexture3;
	public Texture bootTexture4;
	public Texture bootTexture5;
	public Texture bootTexture6;
	public Texture bootTexture7;
	public Texture bootTexture8;
	public Texture bootTexture9;
	public GameObject hairType_01;
	public GameObject hairType_02;
	public GameObject hairType_03;
	public GameObject hairType_04;
	public GameObject hairType_05;
	public Texture hairColourAfroTexture1;
	public Texture hairColourAfroTexture2;
	public Texture hairColourAfroTexture3;
	public Texture hairColourAfroTexture4;
	public Texture hairColourMohawkTexture1;
	public Texture hairColourMohawkTexture2;
	public Texture hairColourMohawkTexture3;
	public Texture hairColourMohawkTexture4;
	public Texture hairColourMopTexture1;
	public Texture hairColourMopTexture2;
	public Texture hairColourMopTexture3;
	public Texture hairColourMopTexture4;
	public Texture hairColourLongTexture1;
	public Texture hairColourLongTexture2;
	public Texture hairColourLongTexture3;
	public Texture hairColourLongTexture4;
	public Texture hairColourShortTexture1;
	public Texture hairColourShortTexture2;
	public Texture hairColourShortTexture3;
	public Texture hairColourShortTexture4;
	[System.NonSerialized]
	public static int amountOfSkins;
	[System.NonSerialized]
	public static int amountOfKits;
	[System.NonSerialized]
	public static int amountOfBoots;
	[System.NonSerialized]
	public static int amountOfHairs;
	[System.NonSerialized]
	public static int amountOfColours;
	[System.NonSerialized]
	public static int amountOfHairColours;
	[System.NonSerialized]
	public static int amountOfBallColours;
	[System.NonSerialized]
	public static Texture[] arrBallColours;
	[System.NonSerialized]
	public static Texture[] arrSkins;
	[System.NonSerialized]
	public static Texture[] arrKits;
	[System.NonSerialized]
	public static Texture[] arrBoots;
	[System.NonSerialized]
	public static GameObject[] arrHairs;
	[System.NonSerialized]
	public static Texture[] arrAfroHairColours;
	[System.NonSerialized]
	public static Texture[] arrMohawkHairColours;
	[System.NonSerialized]
	public static Texture[] arrMopHairColours;
	[System.NonSerialized]
	public static Texture[] arrLongHairColours;
	[System.NonSerialized]
	public static Texture[] arrShortHairColours;
	/// <summary>
	/// Hair colour sets ordered like arrHairs (afro, mohawk, mop, long, short), so currentHair
	/// picks the set and currentHairColour picks the texture within it.
	/// </summary>
	[System.NonSerialized]
	public static UnityScript.Lang.Array[] arrHairColours;
	public GUIStyle customButton;
	
	public void Awake ()
	{
		// Must run first, because every line below indexes the arrays and counts it fills.
		sortOutArrays();
		// Material slots are fixed by position on the model: 0 takes the kit, 1 the skin and 2 the
		// boots.
		playerModel.renderer.materials[0].SetTexture("_MainTex", arrKits[currentKit]);
		playerModel.renderer.materials[1].SetTexture("_MainTex", arrSkins[currentSkin]);
		playerModel.renderer.materials[2].SetTexture("_MainTex", arrBoots[currentBoots]);
		// Hiding everything first means showCurrentHair only has to turn on the chosen mesh.
		hideAllHair();
		showCurrentHair();
		setHairAndBeardColours();
		setBallColour();
		// Screen.height/100 is integer division, so it truncates before the multiply. At a height
		// of 1080 it gives 10, and myButtonHeight is 100.
		myButtonHeight = 10 * (Screen.height/100);
		regularLeftPoint = 1 * (Screen.width/100);
		regularRightPoint = 45 * (Screen.width/100);
		// The percentage is measured from the bottom, and subtracting from the height turns it
		// into a top-down GUI y. At a height of 1080: 79.75 × 10 = 797.5, and 1080 − 797.5 =
		// 282.5.
		regularTopPointOfKitButton = 79.75f * (Screen.height/100);
		regularTopPointOfKitButton = Screen.height - regularTopPointOfKitButton;
		regularTopPointOfBootsButton = 69.25f * (Screen.height/100);
		regularTopPointOfBootsButton = Screen.height - regularTopPointOfBootsButton;
		regularTopPointOfSkinButton = 58.5f * (Screen.height/100);
		regularTopPointOfSkinButton = Screen.height - regularTopPointOfSkinButton;
		regularTopPointOfHairButton = 48f * (Screen.height/100);
		regularTopPointOfHairButton = Screen.height - regularTopPointOfHairButton;
		regularTopPointOfBeardButton = 37.25f * (Screen.height/100);
		regularTopPointOfBeardButton = Screen.height - regularTopPointOfBeardButton;
		regularTopPointOfColourButton = 26.75f * (Screen.height/100);
		regularTopPointOfColourButton = Screen.height - regularTopPointOfColourButton;
		playerContainer.animation.CrossFade("idleCustomise");
		// The first frame then moves toward the whole-body view. Because lastLookedAt is still
		// "nothing", cameraMovementCustomiseMenu treats this as a change of view.
		setFocus("whole");
	}
	
	/// <summary>
	/// Turns off the renderer of every entry in arrHairs, so it depends on sortOutArrays having
	/// filled that array.
	/// </summary>
	public virtual void  hideAllHair ()
	{
		for (int i = 0; i < arrHairs.Length; i++)
		{
			arrHairs[i].renderer.enabled = false;
		}
	}
	
	public virtual void  showCurrentHair ()
	{
		// An index below the hair count shows that mesh without hiding the others, so callers hide
		// all hair first.
		if (currentHair < amountOfHairs)
		{
			arrHairs[currentHair].renderer.enabled = true;
		}
		// An index equal to the count is the no-hair choice and leaves every mesh hidden. Larger
		// values change nothing.
		if (currentHair == amountOfHairs)
		{
			hideAllHair();
		}
	}
	
	public virtual void  setHairAndBeardColours ()
	{
		setHairColour();
	}
	
	public virtual void  setHairColour ()
	{
		if (currentHair < amountOfHairs)
		{
			// Casts the entry to Texture because arrHairColours holds untyped collections. For
			// currentHair 2 and currentHairColour 1, this applies the second mop texture.
			arrHairs[currentHair].renderer.materials[0].SetTexture("_MainTex", (Texture)arrHairColours[currentHair][currentHairColour]);
		}
	}
	
	public virtual void  setBallColour ()
	{
		// A value past the last ball texture leaves the ball as it is.
		if (currentBallColour < amountOfBallColours)
		{
			footballMain.renderer.materials[0].SetTexture("_MainTex", arrBallColours[currentBallColour]);
		}
	}
	
	public virtual void  OnGUI ()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so the number field is hidden unless the
		// flag was stored as 1.
		if (PlayerPrefs.GetInt("game_shirtnum_change") == 1)
		{
			// The control name is what lets GetNameOfFocusedControl find this field after it is
			// drawn.
			GUI.SetNextControlName("textFieldPlayerNumber");
			// The maxLength argument stops typing past maxCharactersForNumberAllowed. The populate
			// methods rely on this for their slot counts.
			stringPlayerNumber = GUI.TextField(new Rect(regularMidPoint, regularTopPointOfNumberButton, 30 * (Screen.height/100), 10 * (Screen.height/100)), stringPlayerNumber, maxCharactersForNumberAllowed, customButton);
			if (GUI.GetNameOfFocusedControl () == "textFieldPlayerNumber")
			{
				// Clicking into the field turns the camera to the back of the shirt, where the
				// edit shows up live.
				setFocus("back");
			}
		}
		if (PlayerPrefs.GetInt("game_name_change") == 1)
		{
			GUI.SetNextControlName("textFieldPlayerName");
			stringPlayerName = GUI.TextField(new Rect(regularMidPoint, regularTopPointOfNameButton, 30 * (Screen.height/100), 10 * (Screen.height/100)), stringPlayerName, maxCharactersForNameAllowed, customButton);
			if (GUI.GetNameOfFocusedControl () == "textFieldPlayerName")
			{
				setFocus("back");
			}
		}
	}
	
	/// <summary>
	/// Only one block below matches per frame, because lookingAt holds a single key. The camera is
	/// moved before cameraMovementCustomiseMenu aims it.
	/// </summary>
	public virtual void  Update ()
	{
		if (lookingAt == "back")
		{
			// Runs every frame while the back is in view, so text typed in OnGUI appears on the
			// shirt at once.
			populatePlayerBackWithLetters(stringPlayerName, oddAmountOfLetters, evenAmountOfLetters);
			populatePlayerBackWithNumbers(stringPlayerNumber, oddAmountOfNumbers, evenAmountOfNumbers);
			mainCam.transform.position = Vector3.Lerp(mainCam.transform.position, playerBackCamPosition.transform.position, camMoveSpeed);
			// The look target is eased separately from the camera. The camera therefore turns
			// smoothly rather than snapping to the new target.
			lookAtMe.transform.position = Vector3.Lerp(lookAtMe.transform.position, playerBackCamTarget.transform.position, camMoveSpeed);
		}
		if (lookingAt == "face")
		{
			mainCam.transform.position = Vector3.Lerp(mainCam.transform.position, playerFaceCamPosition.transform.position, camMoveSpeed);
			lookAtMe.transform.position = Vector3.Lerp(lookAtMe.transform.position, playerFaceCamTarget.transform.position, camMoveSpeed);
		}
		if (lookingAt == "whole")
		{
			mainCam.transform.position = Vector3.Lerp(mainCam.transform.position, playerWholeCamPosition.transform.position, camMoveSpeed);
			lookAtMe.transform.position = Vector3.Lerp(lookAtMe.transform.position, playerWholeCamTarget.transform.position, camMoveSpeed);
		}
		if (lookingAt == "boots")
		{
			mainCam.transform.position = Vector3.Lerp(mainCam.transform.position, playerBootsCamPosition.transform.position, camMoveSpeed);
			lookAtMe.transform.position = Vector3.Lerp(lookAtMe.transform.position, playerBootsCamTarget.transform.position, camMoveSpeed);
		}
		cameraMovementCustomiseMenu();
	}
	
	/// <summary>
	/// Picks the odd or even number model by the parity of the length, since the two models have
	/// different slot counts.
	/// </summary>
	public virtual void  populatePlayerBackWithNumbers (string bNumber, GameObject bModelForOdds, GameObject bModelForEvens)
	{
		if ((bNumber.Length % 2) == 0)
		{
			bModelForOdds.renderer.enabled = false;
			bModelForEvens.renderer.enabled = true;
			// An even-length number is drawn only when it fills every slot. Otherwise the even
			// model is hidden again, so an empty string shows nothing when the maximum is nonzero.
			if (bNumber.Length == maxCharactersForNumberAllowed)
			{
				for (int i = 0; i < bNumber.Length; i++)
				{
					// getCurrentNumber reads stringPlayerNumber itself rather than bNumber, so the
					// caller passes that same string.
					getCurrentNumber(i);
					bModelForEvens.renderer.materials[i].SetTexture("_MainTex", currentNumberToAssign);
				}
			}
			else
			{
				bModelForEvens.renderer.enabled = false;
			}
		}
		else
		{
			bModelForOdds.renderer.enabled = true;
			bModelForEvens.renderer.enabled = false;
			// The odd model uses a single slot. It takes the texture of the first character, so
			// "7" puts the digit 7 on material 0.
			getCurrentNumber(0);
			bModelForOdds.renderer.materials[0].SetTexture("_MainTex", currentNumberToAssign);
		}
	}
	
	/// <summary>
	/// Centres the name on whichever model matches its length parity by filling the unused slots on
	/// both sides with the space texture. getCurrentLetter reads stringPlayerName, so aName is
	/// expected to be that string.
	/// </summary>
	public virtual void  populatePlayerBackWithLetters (string aName, GameObject aModelForOdds, GameObject aModelForEvens)
	{
		if ((aName.Length % 2) == 0)
		{
			aModelForOdds.renderer.enabled = false;
			aModelForEvens.renderer.enabled = true;
			if (aName.Length < maxCharactersForNameAllowed)
			{
				// All padding is counted here and then halved for each side. With a maximum of 10
				// and "PLAYER", padding is 4, so materials 0 and 1 and materials 8 and 9 get
				// spaces, and the letters fill materials 2 to 7.
				amountOfSpacesAtStartOfEvenLetters = maxCharactersForNameAllowed - aName.Length;
				for (int i = 0; i < (amountOfSpacesAtStartOfEvenLetters / 2); i++)
				{
					aModelForEvens.renderer.materials[i].SetTexture("_MainTex", letterSpaceTexture);
				}
				// Index of the first trailing padding slot, mirroring the leading half. The split
				// is exact when the maximum is even, since an even length then leaves even
				// padding.
				amountOfSpacesAtEndOfEvenLetters = maxCharactersForNameAllowed - (amountOfSpacesAtStartOfEvenLetters / 2);
				for (int j = amountOfSpacesAtEndOfEvenLetters; j < maxCharactersForNameAllowed; j++)
				{
					aModelForEvens.renderer.materials[j].SetTexture("_MainTex", letterSpaceTexture);
				}
				letterToEndOn = maxCharactersForNameAllowed - amountOfSpacesAtEndOfEvenLetters;
				for (int k = 0; k < aName.Length; k++)
				{
					getCurrentLetter(k);
					int matNumber = (amountOfSpacesAtStartOfEvenLetters / 2) + k;
					aModelForEvens.renderer.materials[matNumber].SetTexture("_MainTex", currentLetterToAssign);
				}
			}
			else
			{
				// Reached when the name is at least as long as the maximum. The text field's cap
				// keeps it at exactly the maximum, so the letters go straight into slots 0 onward.
				for (int l = 0; l < aName.Length; l++)
				{
					getCurrentLetter(l);
					aModelForEvens.renderer.materials[l].SetTexture("_MainTex", currentLetterToAssign);
				}
			}
		}
		else
		{
			aModelForOdds.renderer.enabled = true;
			aModelForEvens.renderer.enabled = false;
			// The odd model has one slot fewer, so the odd branch does all its arithmetic on
			// maxCharactersForNameAllowed − 1.
			if (aName.Length < (maxCharactersForNameAllowed - 1))
			{
				// With a maximum of 10 and "SMITH", there are 9 slots and padding is 4. Materials
				// 0 and 1 and materials 7 and 8 get spaces, and the letters fill materials 2 to 6.
				amountOfSpacesAtStartOfOddLetters = (maxCharactersForNameAllowed - 1) - aName.Length;
				for (int i = 0; i < (amountOfSpacesAtStartOfOddLetters / 2); i++)
				{
					aModelForOdds.renderer.materials[i].SetTexture("_MainTex", letterSpaceTexture);
				}
				amountOfSpacesAtEndOfOddLetters = (maxCharactersForNameAllowed - 1) - (amountOfSpacesAtStartOfOddLetters / 2);
				for (int j = amountOfSpacesAtEndOfOddLetters; j < (maxCharactersForNameAllowed - 1); j++)
				{
					aModelForOdds.renderer.materials[j].SetTexture("_MainTex", letterSpaceTexture);
				}
				oddLetterToEndOn = (maxCharactersForNameAllowed - 1) - amountOfSpacesAtEndOfOddLetters;
				for (int k = 0; k < aName.Length; k++)
				{
					getCurrentLetter(k);
					int matNumber = (amountOfSpacesAtStartOfOddLetters / 2) + k;
					aModelForOdds.renderer.materials[matNumber].SetTexture("_MainTex", currentLetterToAssign);
				}
			}
			else
			{
				// A nine-letter name with a maximum of 10 fills all nine odd slots with no
				// padding.
				for (int l = 0; l < aName.Length; l++)
				{
					getCurrentLetter(l);
					aModelForOdds.renderer.materials[l].SetTexture("_MainTex", currentLetterToAssign);
				}
			}
		}
	}
	
	public virtual void  setFocus (System.Object thingToFocusOn)
	{
		// The cast throws InvalidCastException for any non-string argument. A null argument sets
		// lookingAt to null, and the camera then stops moving.
		lookingAt = ((string)thingToFocusOn);
	}
	
	public virtual void  cameraMovementCustomiseMenu ()
	{
		// Aims the camera every frame at the eased target, which is what makes the view swing
		// smoothly between anchors.
		mainCam.transform.LookAt(lookAtMe.transform);
		if (lookingAt == "whole" && lastLookedAt != "whole")
		{
			// The focus method runs before lastLookedAt is updated, so it can still see which view
			// is being left.
			focusOnPlayerWhole();
			lastLookedAt = "whole";
		}
		if (lookingAt == "face" && lastLookedAt != "face")
		{
			focusOnPlayerFace();
			lastLookedAt = "face";
		}
		if (lookingAt == "boots" && lastLookedAt != "boots")
		{
			focusOnPlayerBoots();
			lastLookedAt = "boots";
		}
		if (lookingAt == "back" && lastLookedAt != "back")
		{
			focusOnPlayerBack();
			lastLookedAt = "back";
		}
	}
	
	public virtual void  focusOnPlayerBack ()
	{
		playerContainer.animation.CrossFade("startBack");
		// CompleteOthers holds idleBack until startBack has finished, and idleBack then keeps the
		// model facing away.
		playerContainer.animation.PlayQueued("idleBack", QueueMode.CompleteOthers);
	}
	
	public virtual void  focusOnPlayerFace ()
	{
		// Only leaving the back view needs an animation. Moving between the face, whole and boots
		// views keeps the current idle.
		if (lastLookedAt == "back")
		{
			// PlayNow starts endBack at once, replacing the back idle. Then idleCustomise is
			// queued to follow once endBack finishes.
			playerContainer.animation.PlayQueued("endBack", QueueMode.PlayNow);
			playerContainer.animation.PlayQueued("idleCustomise", QueueMode.CompleteOthers);
		}
	}
	
	public virtual void  focusOnPlayerWhole ()
	{
		if (lastLookedAt == "back")
		{
			playerContainer.animation.PlayQueued("endBack", QueueMode.PlayNow);
			playerContainer.animation.PlayQueued("idleCustomise", QueueMode.CompleteOthers);
		}
	}
	
	public virtual void  focusOnPlayerBoots ()
	{
		if (lastLookedAt == "back")
		{
			playerContainer.animation.PlayQueued("endBack", QueueMode.PlayNow);
			playerContainer.animation.PlayQueued("idleCustomise", QueueMode.CompleteOthers);
		}
	}
	
	/// <summary>
	/// The parameter hides the levelToLoad field, so the scene loaded is the name passed in.
	/// </summary>
	public virtual void  loadLevel (string levelToLoad)
	{
		Application.LoadLevel(levelToLoad);
	}
	
	/// <summary>
	/// Copies the separate inspector fields into indexable arrays and records their lengths in the
	/// amountOf counts. The selection indices are checked against those counts or used to index the
	/// arrays directly.
	/// </summary>
	public virtual void  sortOutArrays ()
	{
		arrHairs = new GameObject[4];
		arrHairs[0] = hairType_01;
		arrHairs[1] = hairType_02;
		arrHairs[2] = hairType_03;
		arrHairs[3] = hairType_04;
		arrAfroHairColours = new Texture[4];
		arrAfroHairColours[0] = hairColourAfroTexture1;
		arrAfroHairColours[1] = hairColourAfroTexture2;
		arrAfroHairColours[2] = hairColourAfroTexture3;
		arrAfroHairColours[3] = hairColourAfroTexture4;
		arrMohawkHairColours = new Texture[4];
		arrMohawkHairColours[0] = hairColourMohawkTexture1;
		arrMohawkHairColours[1] = hairColourMohawkTexture2;
		arrMohawkHairColours[2] = hairColourMohawkTexture3;
		arrMohawkHairColours[3] = hairColourMohawkTexture4;
		arrMopHairColours = new Texture[4];
		arrMopHairColours[0] = hairColourMopTexture1;
		arrMopHairColours[1] = hairColourMopTexture2;
		arrMopHairColours[2] = hairColourMopTexture3;
		arrMopHairColours[3] = hairColourMopTexture4;
		arrLongHairColours = new Texture[4];
		arrLongHairColours[0] = hairColourLongTexture1;
		arrLongHairColours[1] = hairColourLongTexture2;
		arrLongHairColours[2] = hairColourLongTexture3;
		arrLongHairColours[3] = hairColourLongTexture4;
		arrShortHairColours = new Texture[4];
		arrShortHairColours[0] = hairColourShortTexture1;
		arrShortHairColours[1] = hairColourShortTexture2;
		arrShortHairColours[2] = hairColourShortTexture3;
		arrShortHairColours[3] = hairColourShortTexture4;
		// Slot order here has to match the hair meshes' order in arrHairs, because setHairColour
		// uses currentHair for both.
		arrHairColours = new UnityScript.Lang.Array[5];
		arrHairColours[0] = arrAfroHairColours;
		arrHairColours[1] = arrMohawkHairColours;
		arrHairColours[2] = arrMopHairColours;
		arrHairColours[3] = arrLongHairColours;
		arrHairColours[4] = arrShortHairColours;
		arrBallColours = new Texture[3];
		arrBallColours[0] = ballTex01;
		arrBallColours[1] = ballTex02;
		arrBallColours[2] = ballTex03;
		// setBallColour compares against this count and skips any index at or beyond 3.
		amountOfBallColours = arrBallColours.Length;
		arrSkins = new Texture[6];
		arrSkins[0] = skinTexture1;
		arrSkins[1] = skinTexture2;
		arrSkins[2] = skinTexture3;
		arrSkins[3] = skinTexture4;
		arrSkins[4] = skinTexture5;
		arrSkins[5] = skinTexture6;
		arrKits = new Texture[12];
		arrKits[0] = kitTexture1;
		arrKits[1] = kitTexture2;
		arrKits[2] = kitTexture3;
		arrKits[3] = kitTexture4;
		arrKits[4] = kitTexture5;
		arrKits[5] = kitTexture6;
		arrKits[6] = kitTexture7;
		arrKits[7] = kitTexture8;
		arrKits[8] = kitTexture9;
		arrKits[9] = kitTexture10;
		arrKits[10] = kitTexture11;
		arrKits[11] = kitTexture12;
		arrBoots = new Texture[9];
		arrBoots[0] = bootTexture1;
		arrBoots[1] = bootTexture2;
		arrBoots[2] = bootTexture3;
		arrBoots[3] = bootTexture4;
		arrBoots[4] = bootTexture5;
		arrBoots[5] = bootTexture6;
		arrBoots[6] = bootTexture7;
		arrBoots[7] = bootTexture8;
		arrBoots[8] = bootTexture9;
		amountOfHairs = arrHairs.Length;
		amountOfSkins = arrSkins.Length;
		amountOfKits = arrKits.Length;
		amountOfBoots = arrBoots.Length;
		// Taken from the afro set alone, which works because every colour set built above has 4
		// entries.
		amountOfHairColours = arrAfroHairColours.Length;
	}
	
	/// <summary>
	/// Puts the texture for character i of the name into currentLetterToAssign: its letter in
	/// either case, else the space texture.
	/// </summary>
	public virtual void getCurrentLetter(int i)
	{
		Texture[] letters = {
			letterATexture, letterBTexture, letterCTexture, letterDTexture, letterETexture, letterFTexture, letterGTexture,
			letterHTexture, letterITexture, letterJTexture, letterKTexture, letterLTexture, letterMTexture, letterNTexture,
			letterOTexture, letterPTexture, letterQTexture, letterRTexture, letterSTexture, letterTTexture, letterUTexture,
			letterVTexture, letterWTexture, letterXTexture, letterYTexture, letterZTexture };
		// Uppercasing makes either case map to the same slot: 'b' becomes 'B', and 'B' − 'A' = 1
		// selects letterBTexture. A space, digit or punctuation mark falls outside 0 to 25 and
		// gets the space texture.
		int letter = char.ToUpperInvariant(stringPlayerName[i]) - 'A';
		currentLetterToAssign = letter >= 0 && letter < letters.Length ? letters[letter] : letterSpaceTexture;
	}

	/// <summary>
	/// Puts the texture for character i of the number into currentNumberToAssign: its digit, else
	/// the space texture.
	/// </summary>
	public virtual void getCurrentNumber(int i)
	{
		Texture[] numbers = { number0Texture, number1Texture, number2Texture, number3Texture, number4Texture, number5Texture, number6Texture, number7Texture, number8Texture, number9Texture };
		// '7' − '0' = 7 selects number7Texture. Any character outside '0' to '9' is below 0 or
		// above 9 and gets the space texture.
		int digit = stringPlayerNumber[i] - '0';
		currentNumberToAssign = digit >= 0 && digit < numbers.Length ? numbers[digit] : letterSpaceTexture;
	}

}
