/*
 * Textures a player's shirt back with the name and number chosen in customisationMenu. Awake
 * copies both strings into static fields and uses "Player" when the name is missing or untouched.
 * It then hands each string to a populate method, which enables the odd-length or even-length
 * model and fills its material slots one character at a time. For each character it calls
 * getCurrentLetter or getCurrentNumber, which read the static strings rather than the method's
 * argument and return their pick through a private texture field, so the argument must be the same
 * string as the static field.
 */
using System;
using UnityEngine;

[Serializable]
public class setPlayerShirtName : MonoBehaviour
{
	public GameObject oddAmountOfLetters;

	public GameObject evenAmountOfLetters;

	private Texture currentLetterToAssign;

	private Texture currentNumberToAssign;

	public GameObject oddAmountOfNumbers;

	public GameObject evenAmountOfNumbers;

	/// <summary>
	/// Slot count of the even-name model; the odd-name branch pads to one fewer slot than this.
	/// </summary>
	public int maxCharactersForNameAllowed;

	/// <summary>
	/// An even-length number is shown only when its length equals this exactly; any other even
	/// length leaves both number models hidden.
	/// </summary>
	public int maxCharactersForNumberAllowed;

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

	private int amountOfSpacesAtStartOfEvenLetters;

	private int amountOfSpacesAtEndOfEvenLetters;

	private int amountOfSpacesAtStartOfOddLetters;

	private int amountOfSpacesAtEndOfOddLetters;

	private int letterToEndOn;

	private int oddLetterToEndOn;

	/// <summary>
	/// These are indexed by getCurrentLetter and getCurrentNumber, so Awake sets each one before
	/// the matching populate method runs.
	/// </summary>
	[NonSerialized]
	public static string stringPlayerName;

	[NonSerialized]
	public static string stringPlayerNumber;

	public virtual void Awake()
	{
		stringPlayerName = customisationMenu.stringPlayerName;
		// The literal "Enter Name" counts as no name and is replaced just like null.
		if (stringPlayerName == null || stringPlayerName == "Enter Name")
		{
			stringPlayerName = "Player";
		}
		populatePlayerBackWithLetters(stringPlayerName, oddAmountOfLetters, evenAmountOfLetters);
		stringPlayerNumber = customisationMenu.stringPlayerNumber;
		if (stringPlayerNumber == null)
		{
			// With no number chosen, both number models are hidden and
			// populatePlayerBackWithNumbers is skipped.
			oddAmountOfNumbers.renderer.enabled = false;
			evenAmountOfNumbers.renderer.enabled = false;
			return;
		}
		populatePlayerBackWithNumbers(stringPlayerNumber, oddAmountOfNumbers, evenAmountOfNumbers);
	}

	public virtual void populatePlayerBackWithNumbers(string bNumber, GameObject bModelForOdds, GameObject bModelForEvens)
	{
		// An odd-length number goes on the odd model, and only character 0 is written, to material
		// 0.
		if (bNumber.Length % 2 == 0)
		{
			bModelForOdds.renderer.enabled = false;
			bModelForEvens.renderer.enabled = true;
			if (bNumber.Length == maxCharactersForNumberAllowed)
			{
				for (int i = 0; i < bNumber.Length; i++)
				{
					getCurrentNumber(i);
					bModelForEvens.renderer.materials[i].SetTexture("_MainTex", currentNumberToAssign);
				}
			}
			else
			{
				// When an even-length number does not match the limit, the even model is turned
				// off too, so no number is shown.
				bModelForEvens.renderer.enabled = false;
			}
		}
		else
		{
			bModelForOdds.renderer.enabled = true;
			bModelForEvens.renderer.enabled = false;
			getCurrentNumber(0);
			bModelForOdds.renderer.materials[0].SetTexture("_MainTex", currentNumberToAssign);
		}
	}

	public virtual void populatePlayerBackWithLetters(string aName, GameObject aModelForOdds, GameObject aModelForEvens)
	{
		// A shorter even name is centred: half the spare slots get the space texture at the start
		// and the same count at the end. Example with 8 slots and "Player" (6): spare is 2, slots
		// 0 and 7 get spaces, and the letters fill 1 to 6.
		if (aName.Length % 2 == 0)
		{
			aModelForOdds.renderer.enabled = false;
			aModelForEvens.renderer.enabled = true;
			if (aName.Length < maxCharactersForNameAllowed)
			{
				amountOfSpacesAtStartOfEvenLetters = maxCharactersForNameAllowed - aName.Length;
				for (int i = 0; i < amountOfSpacesAtStartOfEvenLetters / 2; i++)
				{
					aModelForEvens.renderer.materials[i].SetTexture("_MainTex", letterSpaceTexture);
				}
				// Start index of the trailing blanks, which are the last spare/2 slots.
				amountOfSpacesAtEndOfEvenLetters = maxCharactersForNameAllowed - amountOfSpacesAtStartOfEvenLetters / 2;
				for (int j = amountOfSpacesAtEndOfEvenLetters; j < maxCharactersForNameAllowed; j++)
				{
					aModelForEvens.renderer.materials[j].SetTexture("_MainTex", letterSpaceTexture);
				}
				letterToEndOn = maxCharactersForNameAllowed - amountOfSpacesAtEndOfEvenLetters;
				for (int k = 0; k < aName.Length; k++)
				{
					getCurrentLetter(k);
					// Letters follow the leading blanks, so letter k lands in slot spare/2 + k.
					int materialIndex = amountOfSpacesAtStartOfEvenLetters / 2 + k;
					aModelForEvens.renderer.materials[materialIndex].SetTexture("_MainTex", currentLetterToAssign);
				}
			}
			else
			{
				// A name at or above the limit is written from slot 0 with no padding.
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
			// Odd names pad to max - 1 slots. Example with 8: "Bob" (3) leaves a spare of 4, so
			// slots 0-1 and 5-6 get spaces and the letters go to 2-4.
			if (aName.Length < maxCharactersForNameAllowed - 1)
			{
				amountOfSpacesAtStartOfOddLetters = maxCharactersForNameAllowed - 1 - aName.Length;
				for (int m = 0; m < amountOfSpacesAtStartOfOddLetters / 2; m++)
				{
					aModelForOdds.renderer.materials[m].SetTexture("_MainTex", letterSpaceTexture);
				}
				amountOfSpacesAtEndOfOddLetters = maxCharactersForNameAllowed - 1 - amountOfSpacesAtStartOfOddLetters / 2;
				for (int n = amountOfSpacesAtEndOfOddLetters; n < maxCharactersForNameAllowed - 1; n++)
				{
					aModelForOdds.renderer.materials[n].SetTexture("_MainTex", letterSpaceTexture);
				}
				oddLetterToEndOn = maxCharactersForNameAllowed - 1 - amountOfSpacesAtEndOfOddLetters;
				for (int letterIndex = 0; letterIndex < aName.Length; letterIndex++)
				{
					getCurrentLetter(letterIndex);
					int materialIndex = amountOfSpacesAtStartOfOddLetters / 2 + letterIndex;
					aModelForOdds.renderer.materials[materialIndex].SetTexture("_MainTex", currentLetterToAssign);
				}
			}
			else
			{
				for (int letterIndex = 0; letterIndex < aName.Length; letterIndex++)
				{
					getCurrentLetter(letterIndex);
					aModelForOdds.renderer.materials[letterIndex].SetTexture("_MainTex", currentLetterToAssign);
				}
			}
		}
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
		// Upper-casing and then subtracting 'A' maps 'p' or 'P' to 15, which is letterPTexture;
		// spaces, digits and symbols land outside 0-25.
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
		// Subtracting '0' turns '7' into 7, and any non-digit character lands outside 0-9.
		int digit = stringPlayerNumber[i] - '0';
		currentNumberToAssign = digit >= 0 && digit < numbers.Length ? numbers[digit] : letterSpaceTexture;
	}
}
