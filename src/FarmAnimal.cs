/*
 * Holds one animal's hint text, hint sound and word, set once in the constructor and read back
 * through three getters.
 */
using System;				
					
namespace FunnyFarmCSharp{
	public class FarmAnimal {

		private string sFarmerHintText;
		private string sFarmerHintSound;
		private string sAnimalWord;

		/// <summary>
		/// Stores the values unchanged; nothing checks for null.
		/// </summary>
		public FarmAnimal(String sFarmerHintTextP, String sFarmerHintSoundP, String sAnimalWordP)	{
			// Constructor
			sFarmerHintText = sFarmerHintTextP;
			sFarmerHintSound = sFarmerHintSoundP;
			sAnimalWord = sAnimalWordP;
		}

		public String getFarmerText()
		{return sFarmerHintText;}

		public String getFarmerSound()
		{return sFarmerHintSound;}

		public String getAnimalWord()
		{return sAnimalWord;}

	}
}
