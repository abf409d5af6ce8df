/*
 * Runs a farm-animal spelling game in one Windows Forms window. Three panels of the same size
 * (intro, game and end score) sit at the same spot, and each screen change is a BringToFront on
 * one of them. Game_Start draws six words with GenerateWordList, and next_level deals each word's
 * letters onto chickens in the pen. The player drags chickens into coups: Chicken_Move seats them
 * and starts the Check Word blink once every visible coup is filled, and spbCheckWord_Click scores
 * the word or charges a guess. FAWords, FAWordsIndex and the score and guess labels are the shared
 * game state, and the labels' text doubles as the stored numbers.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace FunnyFarmCSharp {
	/// <summary>
	/// The main application screen.
	/// </summary>
	public class FunnyFarm : Form {
		/// <summary>
		/// Win32 PlaySound from winmm. The modes passed in this class are 0 (play and wait until
		/// done), 1 (return at once) and 0x00000001 | 0x00020000 (return at once and treat the
		/// string as a file name). Starting a new sound replaces any sound still playing, and
		/// StopSound relies on that.
		/// </summary>
		[DllImport("winmm.dll")]
		private static extern int PlaySound(string filename, int handle, int mode);
		
		/// <summary>
		/// Intro screen. It, pHighScore and pGame share location (8, 8) and size 720x552, so
		/// whichever panel was brought to the front last is the visible screen.
		/// </summary>
		private System.Windows.Forms.Panel pIntro;
		private System.Windows.Forms.PictureBox pbMainBarn;
		private System.Windows.Forms.Panel pHighScore;
		/// <summary>
		/// Ticks every 250 ms while enabled. Chicken_Move enables it once every visible coup holds
		/// a chicken, and StopBlink disables it.
		/// </summary>
		private System.Windows.Forms.Timer tBlink;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Panel pGame;
		private ShapelyPictureBox shapelyPictureBox4;
		private ShapelyPictureBox shapelyPictureBox6;
		private ShapelyPictureBox spbQuit;
		private ShapelyPictureBox spbHelp;
		private SpeechBubble sbFarmerEnd;
		/// <summary>
		/// Its text holds 6 minus the current word index, set in next_level.
		/// </summary>
		private System.Windows.Forms.Label lWordsToGo;
		/// <summary>
		/// Its text is the live guess counter. next_level resets it to MAX_GUESSES, and
		/// spbCheckWord_Click parses, decrements and multiplies it, so it must hold only digits.
		/// </summary>
		private System.Windows.Forms.Label lGuessesLeft;
		/// <summary>
		/// Bubble that Farmer_Speech fills. next_level(false) hides it, while next_level(true)
		/// leaves it up so the verdict stays visible over the next word.
		/// </summary>
		private SpeechBubble sbFarmer;
		/// <summary>
		/// Game help picture shown by spbLearn_Click; most game actions hide it before they speak
		/// or play a sound.
		/// </summary>
		private ShapelyPictureBox spbGameSpeak;
		private ShapelyPictureBox spbSkipWord;
		private ShapelyPictureBox shapelyPictureBox2;
		private ShapelyPictureBox spbLearn;
		private ShapelyPictureBox spbHint;
		private ShapelyPictureBox spbCheckWord;
		private ShapelyPictureBox shapelyPictureBox1;
		private ShapelyPictureBox spbQuitBarn;
		/// <summary>
		/// Through the Coups list, coups 1 to 5 hold letter positions 1 to 5 in that order; coups 4
		/// and 5 are hidden for shorter words.
		/// </summary>
		private ChickenCoup chickenCoup5;
		private ChickenCoup chickenCoup4;
		private ChickenCoup chickenCoup3;
		private ChickenCoup chickenCoup2;
		private ChickenCoup chickenCoup1;
		/// <summary>
		/// Holds the five chickens. Each chicken is given this panel as its Pen, and next_level
		/// scatters the chickens within its size.
		/// </summary>
		private System.Windows.Forms.Panel pPen;
		private Chicken chicken4;
		private Chicken chicken5;
		private Chicken chicken3;
		private Chicken chicken2;
		/// <summary>
		/// Through the Chickens list, chickens 1 to 5 carry the word's letters in order.
		/// </summary>
		private Chicken chicken1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel pInnerGame;
		
		/// <summary>
		/// The chicken last reported by Dragging_Chicken. Chicken_Move ignores all moves while this
		/// is null; otherwise it tests only this chicken against the coups.
		/// </summary>
		private Chicken dragging = null;
		
		/// <summary>
		/// A collection of ChickenCoups.
		/// </summary>
		private ArrayList Coups = new ArrayList(5);
		
		/// <summary>
		/// A collection of Chickens.
		/// </summary>
		private ArrayList Chickens = new ArrayList(5);

		/// <summary>
		/// A collection of FarmAnimals, each of which contains
		/// information about a single animal word.
		/// </summary>
		private ArrayList FAWords = new ArrayList(6);
		
		/// <summary>
		/// An easy collection of FarmAnimals.
		/// <seealso cref="FunnyFarm#FAWordsMedium"/>
		/// <seealso cref="FunnyFarm#FAWordsHard"/>
		/// </summary>
		private ArrayList FAWordsEasy = new ArrayList();
		
		/// <summary>
		/// A medium collection of FarmAnimals.
		/// <seealso cref="FunnyFarm#FAWordsEasy"/>
		/// <seealso cref="FunnyFarm#FAWordsHard"/>
		/// </summary>
		private ArrayList FAWordsMedium = new ArrayList();
		
		/// <summary>
		/// A hard collection of FarmAnimals.
		/// <seealso cref="FunnyFarm#FAWordsEasy"/>
		/// <seealso cref="FunnyFarm#FAWordsMedium"/>
		/// </summary>
		private ArrayList FAWordsHard = new ArrayList();
		
		/// <summary>
		/// The index of the animal word being required by the user. 
		/// </summary>
		private int FAWordsIndex = -1;
		
		/// <summary>
		/// If the sound is on or off.
		/// </summary>
		public bool SoundOn = true;
		
		/// <summary>
		/// If the speech is on or off.
		/// </summary>
		private bool SpeechOn = true;
		
		/// <summary>
		/// The standard mouse pointer of the form.
		/// </summary>
		private Cursor Normal_Cursor = null;
		
		/// <summary>
		/// The 'hand' pointer over buttons and bubbles, loaded once for all of them.
		/// </summary>
		internal static Cursor HarrowCursor = new Cursor(typeof(FunnyFarm), "harrow.cur");
		
		/// <summary>
		/// The score for each guess.
		/// </summary>
		private int SCORE_FACTOR = 100;
		
		/// <summary>
		/// The maximum number of incorrect guesses for each word.
		/// </summary>
		private int MAX_GUESSES = 3;

		/// <summary>
		/// The text used to show the total score at the end of the game.
		/// </summary>
		private string FINAL_TEXT = "Congratulations! Your score was: ";
		
		/// <summary>
		/// A number to use when blinking on and off.
		/// </summary>
		private int blink_count = 0;

		/// <summary>
		/// An Image of the Learn To Play button.
		/// </summary>
		private System.Drawing.Image iLTP = System.Drawing.Image.FromFile("Images/LearnToPlay.bmp");
		
		/// <summary>
		/// An Image of the Learn To Play button when highlighted.
		/// </summary>
		private System.Drawing.Image iLTPH = System.Drawing.Image.FromFile("Images/LearnToPlay-Highlight.bmp");
		
		/// <summary>
		/// An Image of the Hint button when highlighted.
		/// </summary>
		private System.Drawing.Image iHH = System.Drawing.Image.FromFile("Images/Hint-Highlight.bmp");
		
		/// <summary>
		/// An Image of the Hint button when not highlighted.
		/// </summary>
		private System.Drawing.Image iH = System.Drawing.Image.FromFile("Images/Hint.bmp");
		
		/// <summary>
		/// An Image of the Check Word button when not highlighted.
		/// </summary>
		private System.Drawing.Image iCW = System.Drawing.Image.FromFile("Images/CheckWord.bmp");
		
		/// <summary>
		/// An Image of the Check Word button when highlighted.
		/// </summary>
		private System.Drawing.Image iCWH = System.Drawing.Image.FromFile("Images/CheckWord-Highlight.bmp");
		
		/// <summary>
		/// An Image of the Skip Word button when not highlighted.
		/// </summary>
		private System.Drawing.Image iSW = System.Drawing.Image.FromFile("Images/SkipWord.bmp");
		
		/// <summary>
		/// An Image of the Skip Word button when highlighted.
		/// </summary>
		private System.Drawing.Image iSWH = System.Drawing.Image.FromFile("Images/SkipWord-Highlight.bmp");
		
		/// <summary>
		/// An Image of the Help button when not highlighted.
		/// </summary>
		private System.Drawing.Image iHELP = System.Drawing.Image.FromFile("Images/LearnGame.bmp");
		
		/// <summary>
		/// An Image of the Help button when highlighted.
		/// </summary>
		private System.Drawing.Image iHELPH = System.Drawing.Image.FromFile("Images/LearnGame-Highlight.bmp");
		
		/// <summary>
		/// An Image of the Quit button when not highlighted.
		/// </summary>
		private System.Drawing.Image iQUIT = System.Drawing.Image.FromFile("Images/Quit.bmp");
		
		/// <summary>
		/// An Image of the Quit button when highlighted.
		/// </summary>
		private System.Drawing.Image iQUITH = System.Drawing.Image.FromFile("Images/Quit-Highlight.bmp");
		
		/// <summary>
		/// An Image of the End Game OK button when not highlighted.
		/// </summary>
		private System.Drawing.Image iOK = System.Drawing.Image.FromFile("Images/Home.bmp");

		/// <summary>
		/// An Image of the End Game OK button when highlighted.
		/// </summary>
		private System.Drawing.Image iOKH = System.Drawing.Image.FromFile("Images/Home-Highlight.bmp");
		
		/// <summary>
		/// An Image of the large Barn button when not highlighted.
		/// </summary>
		private System.Drawing.Image iBarnLarge = System.Drawing.Image.FromFile("Images/Barn-Colour-Large.gif");
		
		/// <summary>
		/// An Image of the large Barn button when highlighted.
		/// </summary>
		private System.Drawing.Image iBarnLargeH = System.Drawing.Image.FromFile("Images/Barn-Colour-Large-Highlight.gif");
		
		/// <summary>
		/// An Image of the Turn Speech On button.
		/// </summary>
		private System.Drawing.Image iSpeechOff = System.Drawing.Image.FromFile("Images/SpeechIconX.gif");
		
		/// <summary>
		/// An Image of the Turn Speech Off button.
		/// </summary>
		private System.Drawing.Image iSpeechOn = System.Drawing.Image.FromFile("Images/SpeechIcon.gif");
		
		/// <summary>
		/// An Image of the Turn Sound On button.
		/// </summary>
		private System.Drawing.Image iSoundOff = System.Drawing.Image.FromFile("Images/SoundIconX.gif");
		
		/// <summary>
		/// An Image of the Turn Sound Off button.
		/// </summary>
		private System.Drawing.Image iSoundOn = System.Drawing.Image.FromFile("Images/SoundIcon.gif");
		
		/// <summary>
		/// An Image of the small Barn button when not highlighted.
		/// </summary>
		private System.Drawing.Bitmap iBarnSmall = (System.Drawing.Bitmap) (System.Drawing.Image.FromFile("Images/Barn-Colour-Small.bmp"));
		
		/// <summary>
		/// An Image of the small Barn button when highlighted.
		/// </summary>
		private System.Drawing.Bitmap iBarnSmallH = (System.Drawing.Bitmap) (System.Drawing.Image.FromFile("Images/Barn-Colour-Small-Highlight.bmp"));
		
		private System.Windows.Forms.PictureBox pictureBox2;
		/// <summary>
		/// End screen text, built in Game_Stop from FINAL_TEXT and the total score.
		/// </summary>
		private System.Windows.Forms.Label lScore;
		/// <summary>
		/// Running score kept as text. spbCheckWord_Click parses and rewrites it, and Game_Stop
		/// compares it as a string against the perfect total.
		/// </summary>
		private System.Windows.Forms.Label lTotalScore;
		private System.Windows.Forms.PictureBox pictureBox4;
		/// <summary>
		/// Toggles SoundOn and swaps its icon. The flag is checked before each PlaySound call
		/// except the one in StopSound.
		/// </summary>
		private System.Windows.Forms.Button bSound;
		/// <summary>
		/// Toggles SpeechOn; turning speech off also hides any bubble already shown.
		/// </summary>
		private System.Windows.Forms.Button bSpeech;
		private ShapelyPictureBox spbScoreQuitBarn;
		private ShapelyPictureBox spbGameEndOK;
		private ShapelyPictureBox shapelyPictureBox5;
		private ShapelyPictureBox shapelyPictureBox3;
		private ShapelyPictureBox shapelyPictureBox7;
		private ShapelyPictureBox spbFrontPageSpeak;
		/// <summary>
		/// Builds the controls and keeps the default cursor for button_left, then shows the intro.
		/// It then wires every chicken and coup to the pen and this form, fills the Coups and
		/// Chickens lists in matching 1-to-5 order, and loads the three word pools.
		/// </summary>
		public FunnyFarm() {
			InitializeComponent();
			
			// Set up the standard mouse pointer.
			Normal_Cursor = this.Cursor;
			
			// Bring the intro screen to the front.
			pIntro.BringToFront();

			// Reference the Pen we are in.
			chicken1.Pen = pPen;
			chicken2.Pen = pPen;
			chicken3.Pen = pPen;
			chicken4.Pen = pPen;
			chicken5.Pen = pPen;
			
			// Set the barn up with itself, so we can stop blinking later
			chicken1.SetFunnyFarm(this);
			chicken2.SetFunnyFarm(this);
			chicken3.SetFunnyFarm(this);
			chicken4.SetFunnyFarm(this);
			chicken5.SetFunnyFarm(this);
			
			// Set each coup up with the Farm.
			chickenCoup1.SetFunnyFarm(this);
			chickenCoup2.SetFunnyFarm(this);
			chickenCoup3.SetFunnyFarm(this);
			chickenCoup4.SetFunnyFarm(this);
			chickenCoup5.SetFunnyFarm(this);
			
			// Add the coups and chickens to the various ArrayLists available
			// for later processing.
			Coups.Add(chickenCoup1);
			// This list order maps letter positions to coups: spbCheckWord_Click checks Coups[i]
			// against word[i].
			Coups.Add(chickenCoup2);
			Coups.Add(chickenCoup3);
			Coups.Add(chickenCoup4);
			Coups.Add(chickenCoup5);
			
			// next_level gives word[i] to Chickens[i], so chicken1 always gets the first letter.
			Chickens.Add(chicken1);
			Chickens.Add(chicken2);
			Chickens.Add(chicken3);
			Chickens.Add(chicken4);
			Chickens.Add(chicken5);

			// Generate easy animal words, and their audio/Farmer hints.
			FAWordsEasy.Add(new FarmAnimal("This animal helps to catch mice around the farm.", "Sounds\\CAT_F.wav", "CAT"));
			// Each FarmAnimal takes the hint text, the hint sound path and the word in capitals.
			// Every word in the three pools is 3 to 5 letters long, which matches the five coups
			// and the length cases in next_level.
			FAWordsEasy.Add(new FarmAnimal("This animal helps to protect the farm.", "Sounds\\DOG_F.wav", "DOG"));
			FAWordsEasy.Add(new FarmAnimal("This animal likes to play in the mud.", "Sounds\\PIG_F.wav", "PIG"));
			FAWordsEasy.Add(new FarmAnimal("This animal provides us with milk.", "Sounds\\COW_F.wav", "COW"));
			FAWordsEasy.Add(new FarmAnimal("This animal provides us with eggs.", "Sounds\\HEN_F.wav", "HEN"));
			
			// Generate medium animal words, and their audio/Farmer hints.
			FAWordsMedium.Add(new FarmAnimal("This animal helps to carry heavy loads on the farm.", "Sounds\\MULE_F.wav", "MULE"));
			// The medium pool has nine entries, enough for the two distinct draws GenerateWordList
			// makes.
			FAWordsMedium.Add(new FarmAnimal("This is what a male cow is called.", "Sounds\\BULL_F.wav", "BULL"));
			FAWordsMedium.Add(new FarmAnimal("This animal is a young cow.", "Sounds\\CALF_F.wav", "CALF"));
			FAWordsMedium.Add(new FarmAnimal("This animal provides the farmer with wool.", "Sounds\\SHEEP_F.wav", "SHEEP"));
			FAWordsMedium.Add(new FarmAnimal("This animal is known to eat anything it can get a hold of.", "Sounds\\GOAT_F.wav", "GOAT"));
			FAWordsMedium.Add(new FarmAnimal("This animal likes to swim in the water ponds.", "Sounds\\DUCK_F.wav", "DUCK"));
			FAWordsMedium.Add(new FarmAnimal("This animal may have antlers and likes to eat leaves.", "Sounds\\DEER_F.wav", "DEER"));
			FAWordsMedium.Add(new FarmAnimal("This animal is a female deer.", "Sounds\\DOE_F.wav", "DOE"));
			FAWordsMedium.Add(new FarmAnimal("This animal is a baby sheep.", "Sounds\\LAMB_F.wav", "LAMB"));
			
			// Generate hard animal words, and their audio/Farmer hints.
			FAWordsHard.Add(new FarmAnimal("This animal is smaller than a camel, but doesn't have a hump.", "Sounds\\LLAMA_F.wav", "LLAMA"));
			// The hard pool has fourteen entries, enough for the three distinct hard draws.
			FAWordsHard.Add(new FarmAnimal("This animal is a large bird that cannot fly, and it is related to the ostrich.", "Sounds\\EMU_F.wav", "EMU"));
			FAWordsHard.Add(new FarmAnimal("This animal likes to chew holes and eat cheese.", "Sounds\\MOUSE_F.wav", "MOUSE"));
			FAWordsHard.Add(new FarmAnimal("This animal flies in a flock with others in a \"V\" formation.", "Sounds\\GOOSE_F.wav", "GOOSE"));
			FAWordsHard.Add(new FarmAnimal("This animal flies and has a long slender neck.", "Sounds\\SWAN_F.wav", "SWAN"));
			FAWordsHard.Add(new FarmAnimal("This is a baby chicken covered with yellow feathers.", "Sounds\\CHICK_F.wav", "CHICK"));
			FAWordsHard.Add(new FarmAnimal("This animal likes to nibble on carrots.", "Sounds\\HARE_F.wav", "HARE"));
			FAWordsHard.Add(new FarmAnimal("This animal can be found on many farms, and cowboys love to ride them.", "Sounds\\HORSE_F.wav", "HORSE"));
			FAWordsHard.Add(new FarmAnimal("This animal is a female horse.", "Sounds\\MARE_F.wav", "MARE"));
			FAWordsHard.Add(new FarmAnimal("This animal is a male deer.", "Sounds\\STAG_F.wav", "STAG"));
			FAWordsHard.Add(new FarmAnimal("This is another name for a pig.", "Sounds\\SWINE_F.wav", "SWINE"));
			FAWordsHard.Add(new FarmAnimal("This animal is a female pig.", "Sounds\\SOW_F.wav", "SOW"));
			FAWordsHard.Add(new FarmAnimal("This animal is a female sheep.", "Sounds\\EWE_F.wav", "EWE"));
			FAWordsHard.Add(new FarmAnimal("This is another name for oxen.", "Sounds\\STEER_F.wav", "STEER"));
		}
		
		/// <summary>
		/// Produces a set of FarmAnimals containing 1 easy, 2 medium and 3 hard FarmAnimal words.
		/// </summary>
		/// <param name="FAWE">The easy FarmAnimals.</param>
		/// <returns>The generated word set.</returns>
		private ArrayList GenerateWordList(ArrayList FAWE, ArrayList FAWM, ArrayList FAWH) {
			// The result order is one easy, then two medium, then three hard, so difficulty rises
			// as FAWordsIndex advances. That makes six words in all, which next_level's count
			// display and the perfect total in Game_Stop both assume.
			ArrayList newWords = new ArrayList();
			
			// Seeded from the current second (0 to 59), so games started in the same second of
			// different minutes draw the same six words.
			Random generator = new Random(DateTime.Now.Second);

			// One easy word. The easy pool needs at least one entry for this index to be valid.
			newWords.Add(FAWE[generator.Next(0, FAWE.Count)]);
			
			int times = 0;
			// Draws are retried until two distinct medium words are added. Contains compares the
			// FarmAnimal references, and a repeat skips the increment, so the pool must hold at
			// least two entries for the loop to end.
			while (times < 2) {	
				int index = generator.Next(0, FAWM.Count);
				
				if (newWords.Contains(FAWM[index]))
					continue;
				
				newWords.Add(FAWM[index]);
				
				times++;
			}
			
			int times2 = 0;
			// The same retry adds three distinct hard words, so the hard pool needs at least three
			// entries.
			while (times2 < 3) {	
				int index = generator.Next(0, FAWH.Count);
				
				if (newWords.Contains(FAWH[index]))
					continue;
				
				newWords.Add(FAWH[index]);
				
				times2++;
			}
			
			return newWords;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FunnyFarm));
			this.pIntro = new System.Windows.Forms.Panel();
			this.spbFrontPageSpeak = new FunnyFarmCSharp.ShapelyPictureBox();
			this.spbHelp = new FunnyFarmCSharp.ShapelyPictureBox();
			this.shapelyPictureBox6 = new FunnyFarmCSharp.ShapelyPictureBox();
			this.shapelyPictureBox3 = new FunnyFarmCSharp.ShapelyPictureBox();
			this.spbQuit = new FunnyFarmCSharp.ShapelyPictureBox();
			this.shapelyPictureBox4 = new FunnyFarmCSharp.ShapelyPictureBox();
			this.pbMainBarn = new System.Windows.Forms.PictureBox();
			this.pHighScore = new System.Windows.Forms.Panel();
			this.sbFarmerEnd = new FunnyFarmCSharp.SpeechBubble();
			this.spbGameEndOK = new FunnyFarmCSharp.ShapelyPictureBox();
			this.shapelyPictureBox5 = new FunnyFarmCSharp.ShapelyPictureBox();
			this.shapelyPictureBox7 = new FunnyFarmCSharp.ShapelyPictureBox();
			this.lScore = new System.Windows.Forms.Label();
			this.spbScoreQuitBarn = new FunnyFarmCSharp.ShapelyPictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.tBlink = new System.Windows.Forms.Timer(this.components);
			this.pGame = new System.Windows.Forms.Panel();
			this.bSpeech = new System.Windows.Forms.Button();
			this.bSound = new System.Windows.Forms.Button();
			this.pInnerGame = new System.Windows.Forms.Panel();
			this.lWordsToGo = new System.Windows.Forms.Label();
			this.lGuessesLeft = new System.Windows.Forms.Label();
			this.sbFarmer = new FunnyFarmCSharp.SpeechBubble();
			this.spbGameSpeak = new FunnyFarmCSharp.ShapelyPictureBox();
			this.spbSkipWord = new FunnyFarmCSharp.ShapelyPictureBox();
			this.shapelyPictureBox2 = new FunnyFarmCSharp.ShapelyPictureBox();
			this.spbLearn = new FunnyFarmCSharp.ShapelyPictureBox();
			this.spbHint = new FunnyFarmCSharp.ShapelyPictureBox();
			this.spbCheckWord = new FunnyFarmCSharp.ShapelyPictureBox();
			this.shapelyPictureBox1 = new FunnyFarmCSharp.ShapelyPictureBox();
			this.spbQuitBarn = new FunnyFarmCSharp.ShapelyPictureBox();
			this.chickenCoup5 = new FunnyFarmCSharp.ChickenCoup();
			this.chickenCoup4 = new FunnyFarmCSharp.ChickenCoup();
			this.chickenCoup3 = new FunnyFarmCSharp.ChickenCoup();
			this.chickenCoup2 = new FunnyFarmCSharp.ChickenCoup();
			this.chickenCoup1 = new FunnyFarmCSharp.ChickenCoup();
			this.pPen = new System.Windows.Forms.Panel();
			this.chicken4 = new FunnyFarmCSharp.Chicken();
			this.chicken5 = new FunnyFarmCSharp.Chicken();
			this.chicken3 = new FunnyFarmCSharp.Chicken();
			this.chicken2 = new FunnyFarmCSharp.Chicken();
			this.chicken1 = new FunnyFarmCSharp.Chicken();
			this.lTotalScore = new System.Windows.Forms.Label();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pIntro.SuspendLayout();
			this.pHighScore.SuspendLayout();
			this.pGame.SuspendLayout();
			this.pInnerGame.SuspendLayout();
			this.pPen.SuspendLayout();
			this.SuspendLayout();
			// 
			// pIntro
			// 
			this.pIntro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.pIntro.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pIntro.BackgroundImage")));
			this.pIntro.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pIntro.Controls.AddRange(new System.Windows.Forms.Control[] {
																																					 this.spbFrontPageSpeak,
																																					 this.spbHelp,
																																					 this.shapelyPictureBox6,
																																					 this.shapelyPictureBox3,
																																					 this.spbQuit,
																																					 this.shapelyPictureBox4,
																																					 this.pbMainBarn});
			this.pIntro.Location = new System.Drawing.Point(8, 8);
			this.pIntro.Name = "pIntro";
			this.pIntro.Size = new System.Drawing.Size(720, 552);
			this.pIntro.TabIndex = 17;
			// 
			// spbFrontPageSpeak
			// 
			this.spbFrontPageSpeak.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.spbFrontPageSpeak.BackColor = System.Drawing.Color.Transparent;
			this.spbFrontPageSpeak.Image = ((System.Drawing.Bitmap)(resources.GetObject("spbFrontPageSpeak.Image")));
			this.spbFrontPageSpeak.Location = new System.Drawing.Point(480, 88);
			this.spbFrontPageSpeak.Name = "spbFrontPageSpeak";
			this.spbFrontPageSpeak.Size = new System.Drawing.Size(232, 312);
			this.spbFrontPageSpeak.TabIndex = 37;
			this.spbFrontPageSpeak.TabStop = false;
			this.spbFrontPageSpeak.TColor = System.Drawing.Color.Blue;
			this.spbFrontPageSpeak.Visible = false;
			this.spbFrontPageSpeak.Click += new System.EventHandler(this.spbFrontPageSpeak_Click);
			this.spbFrontPageSpeak.MouseEnter += new System.EventHandler(this.button_entered);
			this.spbFrontPageSpeak.MouseLeave += new System.EventHandler(this.button_left);
			// 
			// spbHelp
			// 
			this.spbHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.spbHelp.Image = ((System.Drawing.Bitmap)(resources.GetObject("spbHelp.Image")));
			this.spbHelp.Location = new System.Drawing.Point(536, 456);
			this.spbHelp.Name = "spbHelp";
			this.spbHelp.Size = new System.Drawing.Size(146, 48);
			this.spbHelp.TabIndex = 34;
			this.spbHelp.TabStop = false;
			this.spbHelp.TColor = System.Drawing.Color.Blue;
			this.spbHelp.Click += new System.EventHandler(this.spbHelp_Click);
			this.spbHelp.MouseEnter += new System.EventHandler(this.spbHelp_MouseEnter);
			this.spbHelp.MouseLeave += new System.EventHandler(this.spbHelp_MouseLeave);
			// 
			// shapelyPictureBox6
			// 
			this.shapelyPictureBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.shapelyPictureBox6.BackColor = System.Drawing.Color.Transparent;
			this.shapelyPictureBox6.Image = ((System.Drawing.Bitmap)(resources.GetObject("shapelyPictureBox6.Image")));
			this.shapelyPictureBox6.Location = new System.Drawing.Point(592, 456);
			this.shapelyPictureBox6.Name = "shapelyPictureBox6";
			this.shapelyPictureBox6.Size = new System.Drawing.Size(29, 88);
			this.shapelyPictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.shapelyPictureBox6.TabIndex = 35;
			this.shapelyPictureBox6.TabStop = false;
			this.shapelyPictureBox6.TColor = System.Drawing.Color.Blue;
			// 
			// shapelyPictureBox3
			// 
			this.shapelyPictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.shapelyPictureBox3.BackColor = System.Drawing.Color.Transparent;
			this.shapelyPictureBox3.Image = ((System.Drawing.Bitmap)(resources.GetObject("shapelyPictureBox3.Image")));
			this.shapelyPictureBox3.Location = new System.Drawing.Point(424, 344);
			this.shapelyPictureBox3.Name = "shapelyPictureBox3";
			this.shapelyPictureBox3.Size = new System.Drawing.Size(208, 208);
			this.shapelyPictureBox3.TabIndex = 36;
			this.shapelyPictureBox3.TabStop = false;
			this.shapelyPictureBox3.TColor = System.Drawing.Color.Green;
			// 
			// spbQuit
			// 
			this.spbQuit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.spbQuit.Image = ((System.Drawing.Bitmap)(resources.GetObject("spbQuit.Image")));
			this.spbQuit.Location = new System.Drawing.Point(8, 456);
			this.spbQuit.Name = "spbQuit";
			this.spbQuit.Size = new System.Drawing.Size(146, 48);
			this.spbQuit.TabIndex = 32;
			this.spbQuit.TabStop = false;
			this.spbQuit.TColor = System.Drawing.Color.Blue;
			this.spbQuit.Click += new System.EventHandler(this.spbQuit_Click);
			this.spbQuit.MouseEnter += new System.EventHandler(this.spbQuit_MouseEnter);
			this.spbQuit.MouseLeave += new System.EventHandler(this.spbQuit_MouseLeave);
			// 
			// shapelyPictureBox4
			// 
			this.shapelyPictureBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.shapelyPictureBox4.BackColor = System.Drawing.Color.Transparent;
			this.shapelyPictureBox4.Image = ((System.Drawing.Bitmap)(resources.GetObject("shapelyPictureBox4.Image")));
			this.shapelyPictureBox4.Location = new System.Drawing.Point(64, 456);
			this.shapelyPictureBox4.Name = "shapelyPictureBox4";
			this.shapelyPictureBox4.Size = new System.Drawing.Size(29, 88);
			this.shapelyPictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.shapelyPictureBox4.TabIndex = 33;
			this.shapelyPictureBox4.TabStop = false;
			this.shapelyPictureBox4.TColor = System.Drawing.Color.Blue;
			// 
			// pbMainBarn
			// 
			this.pbMainBarn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.pbMainBarn.BackColor = System.Drawing.Color.Transparent;
			this.pbMainBarn.Image = ((System.Drawing.Bitmap)(resources.GetObject("pbMainBarn.Image")));
			this.pbMainBarn.Location = new System.Drawing.Point(152, 88);
			this.pbMainBarn.Name = "pbMainBarn";
			this.pbMainBarn.Size = new System.Drawing.Size(392, 384);
			this.pbMainBarn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pbMainBarn.TabIndex = 0;
			this.pbMainBarn.TabStop = false;
			this.pbMainBarn.MouseEnter += new System.EventHandler(this.pbMainBarn_MouseEnter);
			this.pbMainBarn.Click += new System.EventHandler(this.pbMainBarn_Click);
			this.pbMainBarn.MouseLeave += new System.EventHandler(this.pbMainBarn_MouseLeave);
			// 
			// pHighScore
			// 
			this.pHighScore.BackColor = System.Drawing.Color.Green;
			this.pHighScore.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pHighScore.Controls.AddRange(new System.Windows.Forms.Control[] {
																																						 this.sbFarmerEnd,
																																						 this.spbGameEndOK,
																																						 this.shapelyPictureBox5,
																																						 this.shapelyPictureBox7,
																																						 this.lScore,
																																						 this.spbScoreQuitBarn,
																																						 this.pictureBox3});
			this.pHighScore.Location = new System.Drawing.Point(8, 8);
			this.pHighScore.Name = "pHighScore";
			this.pHighScore.Size = new System.Drawing.Size(720, 552);
			this.pHighScore.TabIndex = 26;
			// 
			// sbFarmerEnd
			// 
			this.sbFarmerEnd.BubbleText = "This is a test.";
			this.sbFarmerEnd.Location = new System.Drawing.Point(253, 269);
			this.sbFarmerEnd.Name = "sbFarmerEnd";
			this.sbFarmerEnd.Size = new System.Drawing.Size(200, 128);
			this.sbFarmerEnd.TabIndex = 39;
			this.sbFarmerEnd.Visible = false;
			this.sbFarmerEnd.Click += new System.EventHandler(this.sbFarmerEnd_Click);
			this.sbFarmerEnd.MouseEnter += new System.EventHandler(this.sbFarmerEnd_MouseEnter);
			this.sbFarmerEnd.MouseLeave += new System.EventHandler(this.sbFarmerEnd_MouseLeave);
			// 
			// spbGameEndOK
			// 
			this.spbGameEndOK.Image = ((System.Drawing.Bitmap)(resources.GetObject("spbGameEndOK.Image")));
			this.spbGameEndOK.Location = new System.Drawing.Point(296, 448);
			this.spbGameEndOK.Name = "spbGameEndOK";
			this.spbGameEndOK.Size = new System.Drawing.Size(152, 48);
			this.spbGameEndOK.TabIndex = 36;
			this.spbGameEndOK.TabStop = false;
			this.spbGameEndOK.TColor = System.Drawing.Color.Blue;
			this.spbGameEndOK.Click += new System.EventHandler(this.spbGameEndOK_Click);
			this.spbGameEndOK.MouseEnter += new System.EventHandler(this.spbGameEndOK_MouseEnter);
			this.spbGameEndOK.MouseLeave += new System.EventHandler(this.spbGameEndOK_MouseLeave);
			// 
			// shapelyPictureBox5
			// 
			this.shapelyPictureBox5.BackColor = System.Drawing.Color.Transparent;
			this.shapelyPictureBox5.Image = ((System.Drawing.Bitmap)(resources.GetObject("shapelyPictureBox5.Image")));
			this.shapelyPictureBox5.Location = new System.Drawing.Point(352, 448);
			this.shapelyPictureBox5.Name = "shapelyPictureBox5";
			this.shapelyPictureBox5.Size = new System.Drawing.Size(40, 88);
			this.shapelyPictureBox5.TabIndex = 37;
			this.shapelyPictureBox5.TabStop = false;
			this.shapelyPictureBox5.TColor = System.Drawing.Color.Blue;
			// 
			// shapelyPictureBox7
			// 
			this.shapelyPictureBox7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.shapelyPictureBox7.BackColor = System.Drawing.Color.Transparent;
			this.shapelyPictureBox7.Image = ((System.Drawing.Bitmap)(resources.GetObject("shapelyPictureBox7.Image")));
			this.shapelyPictureBox7.Location = new System.Drawing.Point(192, 344);
			this.shapelyPictureBox7.Name = "shapelyPictureBox7";
			this.shapelyPictureBox7.Size = new System.Drawing.Size(208, 208);
			this.shapelyPictureBox7.TabIndex = 38;
			this.shapelyPictureBox7.TabStop = false;
			this.shapelyPictureBox7.TColor = System.Drawing.Color.Green;
			// 
			// lScore
			// 
			this.lScore.Font = new System.Drawing.Font("Comic Sans MS", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lScore.ForeColor = System.Drawing.Color.White;
			this.lScore.Location = new System.Drawing.Point(192, 176);
			this.lScore.Name = "lScore";
			this.lScore.Size = new System.Drawing.Size(328, 72);
			this.lScore.TabIndex = 4;
			this.lScore.Text = "Congratulations! Your score was: ";
			this.lScore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// spbScoreQuitBarn
			// 
			this.spbScoreQuitBarn.BackColor = System.Drawing.Color.Transparent;
			this.spbScoreQuitBarn.Image = ((System.Drawing.Bitmap)(resources.GetObject("spbScoreQuitBarn.Image")));
			this.spbScoreQuitBarn.Location = new System.Drawing.Point(560, 16);
			this.spbScoreQuitBarn.Name = "spbScoreQuitBarn";
			this.spbScoreQuitBarn.Size = new System.Drawing.Size(104, 96);
			this.spbScoreQuitBarn.TabIndex = 36;
			this.spbScoreQuitBarn.TabStop = false;
			this.spbScoreQuitBarn.TColor = System.Drawing.Color.Blue;
			this.spbScoreQuitBarn.Click += new System.EventHandler(this.spbScoreQuitBarn_Click);
			this.spbScoreQuitBarn.MouseEnter += new System.EventHandler(this.spbScoreQuitBarn_MouseEnter);
			this.spbScoreQuitBarn.MouseLeave += new System.EventHandler(this.spbScoreQuitBarn_MouseLeave);
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(720, 168);
			this.pictureBox3.TabIndex = 3;
			this.pictureBox3.TabStop = false;
			// 
			// tBlink
			// 
			this.tBlink.Interval = 250;
			this.tBlink.Tick += new System.EventHandler(this.Blink_Tick);
			// 
			// pGame
			// 
			this.pGame.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.pGame.Controls.AddRange(new System.Windows.Forms.Control[] {
																																				 this.bSpeech,
																																				 this.bSound,
																																				 this.pInnerGame});
			this.pGame.Location = new System.Drawing.Point(8, 8);
			this.pGame.Name = "pGame";
			this.pGame.Size = new System.Drawing.Size(720, 552);
			this.pGame.TabIndex = 27;
			// 
			// bSpeech
			// 
			this.bSpeech.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bSpeech.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bSpeech.Image = ((System.Drawing.Bitmap)(resources.GetObject("bSpeech.Image")));
			this.bSpeech.Location = new System.Drawing.Point(640, 512);
			this.bSpeech.Name = "bSpeech";
			this.bSpeech.Size = new System.Drawing.Size(32, 32);
			this.bSpeech.TabIndex = 36;
			this.bSpeech.Visible = false;
			this.bSpeech.Click += new System.EventHandler(this.bSpeech_Click);
			this.bSpeech.MouseEnter += new System.EventHandler(this.button_entered);
			this.bSpeech.MouseLeave += new System.EventHandler(this.button_left);
			// 
			// bSound
			// 
			this.bSound.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bSound.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bSound.Image = ((System.Drawing.Bitmap)(resources.GetObject("bSound.Image")));
			this.bSound.Location = new System.Drawing.Point(680, 512);
			this.bSound.Name = "bSound";
			this.bSound.Size = new System.Drawing.Size(32, 32);
			this.bSound.TabIndex = 37;
			this.bSound.Click += new System.EventHandler(this.bSound_Click);
			this.bSound.MouseEnter += new System.EventHandler(this.button_entered);
			this.bSound.MouseLeave += new System.EventHandler(this.button_left);
			// 
			// pInnerGame
			// 
			this.pInnerGame.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.pInnerGame.BackColor = System.Drawing.Color.Green;
			this.pInnerGame.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pInnerGame.Controls.AddRange(new System.Windows.Forms.Control[] {
																																						 this.lWordsToGo,
																																						 this.lGuessesLeft,
																																						 this.sbFarmer,
																																						 this.spbGameSpeak,
																																						 this.spbSkipWord,
																																						 this.shapelyPictureBox2,
																																						 this.spbLearn,
																																						 this.spbHint,
																																						 this.spbCheckWord,
																																						 this.shapelyPictureBox1,
																																						 this.spbQuitBarn,
																																						 this.chickenCoup5,
																																						 this.chickenCoup4,
																																						 this.chickenCoup3,
																																						 this.chickenCoup2,
																																						 this.chickenCoup1,
																																						 this.pPen,
																																						 this.lTotalScore,
																																						 this.pictureBox4,
																																						 this.pictureBox1,
																																						 this.pictureBox2});
			this.pInnerGame.Name = "pInnerGame";
			this.pInnerGame.Size = new System.Drawing.Size(720, 552);
			this.pInnerGame.TabIndex = 29;
			// 
			// lWordsToGo
			// 
			this.lWordsToGo.BackColor = System.Drawing.Color.SaddleBrown;
			this.lWordsToGo.Font = new System.Drawing.Font("Comic Sans MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lWordsToGo.ForeColor = System.Drawing.Color.White;
			this.lWordsToGo.Location = new System.Drawing.Point(536, 520);
			this.lWordsToGo.Name = "lWordsToGo";
			this.lWordsToGo.Size = new System.Drawing.Size(24, 24);
			this.lWordsToGo.TabIndex = 40;
			this.lWordsToGo.Text = "0";
			this.lWordsToGo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lGuessesLeft
			// 
			this.lGuessesLeft.BackColor = System.Drawing.Color.SaddleBrown;
			this.lGuessesLeft.Font = new System.Drawing.Font("Comic Sans MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lGuessesLeft.ForeColor = System.Drawing.Color.White;
			this.lGuessesLeft.Location = new System.Drawing.Point(336, 520);
			this.lGuessesLeft.Name = "lGuessesLeft";
			this.lGuessesLeft.Size = new System.Drawing.Size(16, 24);
			this.lGuessesLeft.TabIndex = 0;
			this.lGuessesLeft.Text = "0";
			this.lGuessesLeft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// sbFarmer
			// 
			this.sbFarmer.BackColor = System.Drawing.Color.Green;
			this.sbFarmer.BubbleText = "This is a test.";
			this.sbFarmer.Location = new System.Drawing.Point(496, 245);
			this.sbFarmer.Name = "sbFarmer";
			this.sbFarmer.Size = new System.Drawing.Size(200, 128);
			this.sbFarmer.TabIndex = 29;
			this.sbFarmer.Visible = false;
			// 
			// spbGameSpeak
			// 
			this.spbGameSpeak.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.spbGameSpeak.BackColor = System.Drawing.Color.Transparent;
			this.spbGameSpeak.Image = ((System.Drawing.Bitmap)(resources.GetObject("spbGameSpeak.Image")));
			this.spbGameSpeak.Location = new System.Drawing.Point(496, 244);
			this.spbGameSpeak.Name = "spbGameSpeak";
			this.spbGameSpeak.Size = new System.Drawing.Size(206, 130);
			this.spbGameSpeak.TabIndex = 38;
			this.spbGameSpeak.TabStop = false;
			this.spbGameSpeak.TColor = System.Drawing.Color.Blue;
			this.spbGameSpeak.Visible = false;
			this.spbGameSpeak.Click += new System.EventHandler(this.spbGameSpeak_Click);
			this.spbGameSpeak.MouseEnter += new System.EventHandler(this.button_entered);
			this.spbGameSpeak.MouseLeave += new System.EventHandler(this.button_left);
			// 
			// spbSkipWord
			// 
			this.spbSkipWord.BackColor = System.Drawing.Color.Green;
			this.spbSkipWord.Image = ((System.Drawing.Bitmap)(resources.GetObject("spbSkipWord.Image")));
			this.spbSkipWord.Location = new System.Drawing.Point(8, 24);
			this.spbSkipWord.Name = "spbSkipWord";
			this.spbSkipWord.Size = new System.Drawing.Size(152, 80);
			this.spbSkipWord.TabIndex = 24;
			this.spbSkipWord.TabStop = false;
			this.spbSkipWord.TColor = System.Drawing.Color.Blue;
			this.spbSkipWord.Click += new System.EventHandler(this.spbSkipWord_Click);
			this.spbSkipWord.MouseEnter += new System.EventHandler(this.spbSkipWord_MouseEnter);
			this.spbSkipWord.MouseLeave += new System.EventHandler(this.spbSkipWord_MouseLeave);
			// 
			// shapelyPictureBox2
			// 
			this.shapelyPictureBox2.BackColor = System.Drawing.Color.Transparent;
			this.shapelyPictureBox2.Image = ((System.Drawing.Bitmap)(resources.GetObject("shapelyPictureBox2.Image")));
			this.shapelyPictureBox2.Location = new System.Drawing.Point(64, 32);
			this.shapelyPictureBox2.Name = "shapelyPictureBox2";
			this.shapelyPictureBox2.Size = new System.Drawing.Size(40, 88);
			this.shapelyPictureBox2.TabIndex = 31;
			this.shapelyPictureBox2.TabStop = false;
			this.shapelyPictureBox2.TColor = System.Drawing.Color.Blue;
			// 
			// spbLearn
			// 
			this.spbLearn.BackColor = System.Drawing.Color.Green;
			this.spbLearn.Image = ((System.Drawing.Bitmap)(resources.GetObject("spbLearn.Image")));
			this.spbLearn.Location = new System.Drawing.Point(568, 416);
			this.spbLearn.Name = "spbLearn";
			this.spbLearn.Size = new System.Drawing.Size(152, 80);
			this.spbLearn.TabIndex = 28;
			this.spbLearn.TabStop = false;
			this.spbLearn.TColor = System.Drawing.Color.Blue;
			this.spbLearn.Click += new System.EventHandler(this.spbLearn_Click);
			this.spbLearn.MouseEnter += new System.EventHandler(this.spbLearn_MouseEnter);
			this.spbLearn.MouseLeave += new System.EventHandler(this.spbLearn_MouseLeave);
			// 
			// spbHint
			// 
			this.spbHint.BackColor = System.Drawing.Color.Green;
			this.spbHint.Image = ((System.Drawing.Bitmap)(resources.GetObject("spbHint.Image")));
			this.spbHint.Location = new System.Drawing.Point(568, 376);
			this.spbHint.Name = "spbHint";
			this.spbHint.Size = new System.Drawing.Size(144, 48);
			this.spbHint.TabIndex = 27;
			this.spbHint.TabStop = false;
			this.spbHint.TColor = System.Drawing.Color.Blue;
			this.spbHint.Click += new System.EventHandler(this.spbHint_Click);
			this.spbHint.MouseEnter += new System.EventHandler(this.spbHint_MouseEnter);
			this.spbHint.MouseLeave += new System.EventHandler(this.spbHint_MouseLeave);
			// 
			// spbCheckWord
			// 
			this.spbCheckWord.BackColor = System.Drawing.Color.Green;
			this.spbCheckWord.Image = ((System.Drawing.Bitmap)(resources.GetObject("spbCheckWord.Image")));
			this.spbCheckWord.Location = new System.Drawing.Point(568, 328);
			this.spbCheckWord.Name = "spbCheckWord";
			this.spbCheckWord.Size = new System.Drawing.Size(152, 48);
			this.spbCheckWord.TabIndex = 26;
			this.spbCheckWord.TabStop = false;
			this.spbCheckWord.TColor = System.Drawing.Color.Blue;
			this.spbCheckWord.Click += new System.EventHandler(this.spbCheckWord_Click);
			this.spbCheckWord.MouseEnter += new System.EventHandler(this.spbCheckWord_MouseEnter);
			this.spbCheckWord.MouseLeave += new System.EventHandler(this.spbCheckWord_MouseLeave);
			// 
			// shapelyPictureBox1
			// 
			this.shapelyPictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.shapelyPictureBox1.Image = ((System.Drawing.Bitmap)(resources.GetObject("shapelyPictureBox1.Image")));
			this.shapelyPictureBox1.Location = new System.Drawing.Point(624, 320);
			this.shapelyPictureBox1.Name = "shapelyPictureBox1";
			this.shapelyPictureBox1.Size = new System.Drawing.Size(40, 200);
			this.shapelyPictureBox1.TabIndex = 25;
			this.shapelyPictureBox1.TabStop = false;
			this.shapelyPictureBox1.TColor = System.Drawing.Color.Blue;
			// 
			// spbQuitBarn
			// 
			this.spbQuitBarn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.spbQuitBarn.BackColor = System.Drawing.Color.Transparent;
			this.spbQuitBarn.Image = ((System.Drawing.Bitmap)(resources.GetObject("spbQuitBarn.Image")));
			this.spbQuitBarn.Location = new System.Drawing.Point(560, 16);
			this.spbQuitBarn.Name = "spbQuitBarn";
			this.spbQuitBarn.Size = new System.Drawing.Size(104, 96);
			this.spbQuitBarn.TabIndex = 23;
			this.spbQuitBarn.TabStop = false;
			this.spbQuitBarn.TColor = System.Drawing.Color.Blue;
			this.spbQuitBarn.Click += new System.EventHandler(this.spbQuitBarn_Click);
			this.spbQuitBarn.MouseEnter += new System.EventHandler(this.spbQuitBarn_MouseEnter);
			this.spbQuitBarn.MouseLeave += new System.EventHandler(this.spbQuitBarn_MouseLeave);
			// 
			// chickenCoup5
			// 
			this.chickenCoup5.BackColor = System.Drawing.Color.Green;
			this.chickenCoup5.Location = new System.Drawing.Point(584, 160);
			this.chickenCoup5.Name = "chickenCoup5";
			this.chickenCoup5.Size = new System.Drawing.Size(120, 128);
			this.chickenCoup5.TabIndex = 22;
			// 
			// chickenCoup4
			// 
			this.chickenCoup4.BackColor = System.Drawing.Color.Green;
			this.chickenCoup4.Location = new System.Drawing.Point(440, 160);
			this.chickenCoup4.Name = "chickenCoup4";
			this.chickenCoup4.Size = new System.Drawing.Size(120, 128);
			this.chickenCoup4.TabIndex = 21;
			// 
			// chickenCoup3
			// 
			this.chickenCoup3.BackColor = System.Drawing.Color.Green;
			this.chickenCoup3.Location = new System.Drawing.Point(296, 160);
			this.chickenCoup3.Name = "chickenCoup3";
			this.chickenCoup3.Size = new System.Drawing.Size(120, 128);
			this.chickenCoup3.TabIndex = 20;
			// 
			// chickenCoup2
			// 
			this.chickenCoup2.BackColor = System.Drawing.Color.Green;
			this.chickenCoup2.Location = new System.Drawing.Point(152, 160);
			this.chickenCoup2.Name = "chickenCoup2";
			this.chickenCoup2.Size = new System.Drawing.Size(120, 128);
			this.chickenCoup2.TabIndex = 19;
			// 
			// chickenCoup1
			// 
			this.chickenCoup1.BackColor = System.Drawing.Color.Green;
			this.chickenCoup1.Location = new System.Drawing.Point(8, 160);
			this.chickenCoup1.Name = "chickenCoup1";
			this.chickenCoup1.Size = new System.Drawing.Size(120, 128);
			this.chickenCoup1.TabIndex = 18;
			// 
			// pPen
			// 
			this.pPen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.pPen.BackColor = System.Drawing.Color.Green;
			this.pPen.Controls.AddRange(new System.Windows.Forms.Control[] {
																																			 this.chicken4,
																																			 this.chicken5,
																																			 this.chicken3,
																																			 this.chicken2,
																																			 this.chicken1});
			this.pPen.Location = new System.Drawing.Point(0, 288);
			this.pPen.Name = "pPen";
			this.pPen.Size = new System.Drawing.Size(440, 208);
			this.pPen.TabIndex = 15;
			// 
			// chicken4
			// 
			this.chicken4.Location = new System.Drawing.Point(248, 120);
			this.chicken4.Name = "chicken4";
			this.chicken4.Size = new System.Drawing.Size(80, 72);
			this.chicken4.TabIndex = 5;
			this.chicken4.MouseEnter += new System.EventHandler(this.Chicken_MouseEnter);
			this.chicken4.Move += new System.EventHandler(this.Chicken_Move);
			this.chicken4.MouseLeave += new System.EventHandler(this.Chicken_MouseLeave);
			// 
			// chicken5
			// 
			this.chicken5.Location = new System.Drawing.Point(336, 48);
			this.chicken5.Name = "chicken5";
			this.chicken5.Size = new System.Drawing.Size(80, 72);
			this.chicken5.TabIndex = 4;
			this.chicken5.MouseEnter += new System.EventHandler(this.Chicken_MouseEnter);
			this.chicken5.Move += new System.EventHandler(this.Chicken_Move);
			this.chicken5.MouseLeave += new System.EventHandler(this.Chicken_MouseLeave);
			// 
			// chicken3
			// 
			this.chicken3.Location = new System.Drawing.Point(176, 56);
			this.chicken3.Name = "chicken3";
			this.chicken3.Size = new System.Drawing.Size(80, 72);
			this.chicken3.TabIndex = 2;
			this.chicken3.MouseEnter += new System.EventHandler(this.Chicken_MouseEnter);
			this.chicken3.Move += new System.EventHandler(this.Chicken_Move);
			this.chicken3.MouseLeave += new System.EventHandler(this.Chicken_MouseLeave);
			// 
			// chicken2
			// 
			this.chicken2.Location = new System.Drawing.Point(64, 128);
			this.chicken2.Name = "chicken2";
			this.chicken2.Size = new System.Drawing.Size(80, 72);
			this.chicken2.TabIndex = 1;
			this.chicken2.MouseEnter += new System.EventHandler(this.Chicken_MouseEnter);
			this.chicken2.Move += new System.EventHandler(this.Chicken_Move);
			this.chicken2.MouseLeave += new System.EventHandler(this.Chicken_MouseLeave);
			// 
			// chicken1
			// 
			this.chicken1.Location = new System.Drawing.Point(32, 24);
			this.chicken1.Name = "chicken1";
			this.chicken1.Size = new System.Drawing.Size(80, 72);
			this.chicken1.TabIndex = 0;
			this.chicken1.MouseEnter += new System.EventHandler(this.Chicken_MouseEnter);
			this.chicken1.Move += new System.EventHandler(this.Chicken_Move);
			this.chicken1.MouseLeave += new System.EventHandler(this.Chicken_MouseLeave);
			// 
			// lTotalScore
			// 
			this.lTotalScore.BackColor = System.Drawing.Color.SaddleBrown;
			this.lTotalScore.Font = new System.Drawing.Font("Comic Sans MS", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lTotalScore.ForeColor = System.Drawing.Color.White;
			this.lTotalScore.Location = new System.Drawing.Point(72, 520);
			this.lTotalScore.Name = "lTotalScore";
			this.lTotalScore.Size = new System.Drawing.Size(56, 24);
			this.lTotalScore.TabIndex = 41;
			this.lTotalScore.Text = "0";
			this.lTotalScore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pictureBox4
			// 
			this.pictureBox4.BackColor = System.Drawing.Color.Green;
			this.pictureBox4.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new System.Drawing.Point(0, 496);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(600, 56);
			this.pictureBox4.TabIndex = 39;
			this.pictureBox4.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.BackColor = System.Drawing.Color.Green;
			this.pictureBox1.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(720, 160);
			this.pictureBox1.TabIndex = 17;
			this.pictureBox1.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox2.BackColor = System.Drawing.Color.Green;
			this.pictureBox2.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(440, 320);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(176, 184);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox2.TabIndex = 30;
			this.pictureBox2.TabStop = false;
			// 
			// FunnyFarm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(736, 567);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																 this.pHighScore,
																																 this.pIntro,
																																 this.pGame});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FunnyFarm";
			this.Text = "Animal Scramble";
			this.pIntro.ResumeLayout(false);
			this.pHighScore.ResumeLayout(false);
			this.pGame.ResumeLayout(false);
			this.pInnerGame.ResumeLayout(false);
			this.pPen.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() {
			// Runs the message loop until Application.Exit is called or the form closes.
			Application.Run(new FunnyFarm());
		}
	
		/// <summary>
		/// Hover pair for the small barn: it swaps in the highlight bitmap and sets the hand
		/// cursor, and the leave handler restores both. button_entered and button_left ignore their
		/// arguments, so null is passed.
		/// </summary>
		private void spbQuitBarn_MouseEnter(object sender, System.EventArgs e) {
			spbQuitBarn.Image = iBarnSmallH;
			button_entered(null, null);
		}
	
		private void spbQuitBarn_MouseLeave(object sender, System.EventArgs e) {
			spbQuitBarn.Image = iBarnSmall;
			button_left(null, null);
		}
	
		/// <summary>
		///	A general event to cover all Label highlighting.
		/// </summary>
		private void Label_MouseEnter(object sender, System.EventArgs e) {
			((Label) sender).ForeColor = Color.Yellow;
			button_entered(null, null);
		}

		/// <summary>
		///	A general event to cover all Label highlighting.
		/// </summary>
		private void Label_MouseLeave(object sender, System.EventArgs e) {
			((Label) sender).ForeColor = Color.White;
			button_left(null, null);
		}
	
		/// <summary>
		///	Indicates that this chicken is being dragged, so it
		///	can be used later by the chicken coups.
		/// </summary>
		public void Dragging_Chicken(Chicken c) {
			// Chicken_Move reads this on every chicken Move. In this class it is set only here, so
			// it keeps pointing at the last chicken reported.
			dragging = c;
		}
	
		/// <summary>
		/// Builds a region covering every pixel of the image that is not the given colour.
		/// </summary>
		private Region GetRegion(Bitmap _img, Color color) {
			// The key is rebuilt from R, G and B alone, so it is fully opaque. That lets it equal
			// the opaque colours GetPixel returns, even when the given colour is a named colour or
			// carries another alpha.
			Color key = Color.FromArgb(color.R,color.G,color.B);
			Region r = new Region();
			// Starts empty, so only the unioned runs end up in the region.
			r.MakeEmpty();
			Rectangle row = new Rectangle(0,0,0,0);
			bool inRow = false;
			// Scans each row left to right, collecting runs of non-key pixels as rectangles one
			// pixel high. In a 4-pixel row reading key, A, A, key, a run opens at x=1 and closes
			// at x=3 with width 2.
			for(int y=0;y<_img.Height;y++) {
				for(int x=0;x<_img.Width;x++) {
					if (!inRow) {
						if (_img.GetPixel(x,y) != key) {
							inRow = true;
							row.X = x;
							row.Y = y;
							row.Height = 1;
						}
					} else {
						if (_img.GetPixel(x,y) == key) {
							inRow = false;
							row.Width = x-row.X;
							r.Union(row);
						}
					}
				}
				// A run still open at the end of the row extends to the right edge. For a row
				// reading key, A, A, A, the run opens at x=1 and gets width 4-1=3. Resetting inRow
				// keeps a run from carrying into the next row.
				if (inRow) {
					inRow = false;
					row.Width =_img.Width-row.X;
					r.Union(row);
				}
			}
			return r;
		}
	
		/// <summary>
		/// Processes the movement of the Chickens.
		/// </summary>
		private void Chicken_Move(object sender, System.EventArgs e) {
			// If no chicken is being dragged, we don't care.
			if (dragging == null)
				return;
			
			// Set when the dragged chicken is seated, so it is not sent back to its old coup
			// below.
			bool flickerStop = false;
			
			// The chicken being dragged is used rather than the sender, since Move fires for every
			// chicken, including those moved in code.
			// Check all coups
			foreach(ChickenCoup coup in Coups) {

				// If...(1) This coup's area is occupied by this chicken
				// and no other chicken OR
				// (2) It is empty and the chicken has no previous coup
				// put it into this coup.
				if (dragging.IsOver(coup) && coup.Visible) {
					// Seats the chicken in an empty coup only if it is in no coup, or re-seats it
					// in the coup it already occupies. An occupied coup never takes a second
					// chicken, and a seated chicken cannot hop straight into another empty coup.
					// The first qualifying coup in Coups order wins.
					if ( (coup.IsEmpty() && dragging.IsIn() == null) ||
						(!coup.IsEmpty() && dragging.IsIn() == coup) ) {
						coup.AddResident(dragging);
						flickerStop = true;
						break;
					}			
				}
			}
			
			{
				// Becomes false as soon as one visible coup is empty. Hidden coups are ignored, so
				// for a 3-letter word the blink starts once coups 1 to 3 are filled.
				bool noChicken = true;
				
				foreach (ChickenCoup coup in Coups) {
					if (coup.IsEmpty() && coup.Visible) {
						noChicken = false;
						break;
					}
				}
				
				if (noChicken) {
					// Resetting the count makes the first tick show the highlighted image, as
					// every odd count does.
					blink_count = 0;
					tBlink.Enabled = true;
				}
														
				// This chicken has not found a place, but it has
				// been fiddled around with, so assume it is in
				// the coup it came from, so carry on reflecting
				// this.
				if (flickerStop == false && dragging.IsIn() != null)
					dragging.IsIn().GetResident();
			}
		}
		
		/// <summary>
		/// Makes the "Check Word" button blink. 
		/// </summary>
		private void Blink_Tick (object sender, EventArgs e) {
			// Odd counts show the highlight and even counts the normal image. At 250 ms per tick,
			// the button flashes once every 500 ms.
			blink_count++;
		
			if (blink_count % 2 == 0)
				spbCheckWord.Image = iCW;
			else
				spbCheckWord.Image = iCWH;
		}

		/// <summary>
		/// Stops the flickering when a coup becomes empty.
		/// </summary>
		public void StopBlink() {
			// The image is reset here because the timer may have stopped on the highlighted frame.
			tBlink.Enabled = false;
			spbCheckWord.Image = iCW;
		}
		
		/// <summary>
		/// Process a request to quit the main Funny Farm game and head home.
		/// </summary>
		private void spbQuitBarn_Click(object sender, System.EventArgs e) {
			// FarmDialog is modal, and only a Yes result goes home. The running game is left as it
			// is; Game_Start rebuilds the word list, index and score on the next start.
			FarmDialog infoBox =
				new FarmDialog("Are you sure you want to end this game?\nYou will " +
				               "lose all your points and return home to the main screen.");
			infoBox.ShowDialog(this);
			
			if (infoBox.DialogResult == DialogResult.Yes) {
				spbGameSpeak.Visible = false;
				StopSound();

				pIntro.BringToFront();
			}
			// Disposed whatever the answer, since a form shown with ShowDialog is not disposed
			// when it closes.
			infoBox.Dispose();
		}


		private void Chicken_MouseEnter(object sender, System.EventArgs e) {
			// Cursor.Current shows the hand at once, and then button_entered sets the form cursor.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;
			button_entered(null, null);
		}

		private void Chicken_MouseLeave(object sender, System.EventArgs e) {
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
			button_left(null, null);
		}

		private void pbMainBarn_MouseEnter(object sender, System.EventArgs e) {
			pbMainBarn.Image = iBarnLargeH;
			button_entered(null, null);
		}

		private void pbMainBarn_MouseLeave(object sender, System.EventArgs e) {
			pbMainBarn.Image = iBarnLarge;
			button_left(null, null);
		}

		/// <summary>
		/// Closes the intro help picture and silences its sound before the first word is dealt.
		/// </summary>
		private void pbMainBarn_Click(object sender, System.EventArgs e) {
			spbFrontPageSpeak.Visible = false;
			StopSound();
			Game_Start();
		}
		
		/// <summary>
		/// Initiate a user game.
		/// </summary>
		private void Game_Start() {
			// A fresh six-word list for each game. An index of -1 makes next_level's increment
			// land on word 0.
			FAWords = GenerateWordList(FAWordsEasy, FAWordsMedium, FAWordsHard);
			FAWordsIndex = -1;
				
			// All five chickens roam here; next_level turns roaming off again for chickens 4 and 5
			// when the word is shorter.
			chicken5.roam = true;
			chicken4.roam = true;
			chicken3.roam = true;
			chicken2.roam = true;
			chicken1.roam = true;
			
			lTotalScore.Text = "0";

			// Passing false hides any bubble left over from a previous game.
			next_level(false);
		
			pGame.BringToFront();
		}

		/// <summary>
		/// Stop a user game because of quitting or game end.
		/// </summary>
		private void Game_Stop() {
			chicken1.roam = false;
			chicken2.roam = false;
			chicken3.roam = false;
			chicken4.roam = false;
			chicken5.roam = false;
				
			lScore.Text = FINAL_TEXT + lTotalScore.Text;
			// Shows the end screen, then picks the farmer's verdict. The perfect total is 100 x 3
			// x 6 = 1800: all six words solved at the first check, each with three guesses left.
			// The comparison is on strings, so lTotalScore must read exactly "1800".
			pHighScore.BringToFront();
			
			// Is it a perfect game?
			if (lTotalScore.Text == "" +
					(SCORE_FACTOR * MAX_GUESSES * 6)) {
				sbFarmerEnd.BubbleText = "Congratulations! You got a perfect game!";
				// Both verdict sounds play asynchronously from a file name, so the end screen
				// appears without waiting for them.
				if (SoundOn) 
					PlaySound(@"Sounds\FARMER_-_Perfect_Game.wav", 0, 0x00000001 | 0x00020000);
			} else {
				sbFarmerEnd.BubbleText = "Very good! Try again and see if you can get perfect!";
				if (SoundOn)
					PlaySound(@"Sounds\FARMER_-_Not_Perfect_Game.wav", 0, 0x00000001 | 0x00020000);
			}
				
			sbFarmerEnd.Show();
			}
			
		private void spbQuit_MouseEnter(object sender, System.EventArgs e) {
			spbQuit.Image = iQUITH;
			button_entered(null, null);
		}

		private void spbQuit_MouseLeave(object sender, System.EventArgs e) {
			spbQuit.Image = iQUIT;
			button_left(null, null);
		}

		/// <summary>
		/// Yes clears the help pictures and sound and ends the message loop. Any other answer only
		/// disposes the dialog.
		/// </summary>
		private void spbQuit_Click(object sender, System.EventArgs e) {
			FarmDialog infoBox = 
				new FarmDialog("Are you sure you want to quit?");
			infoBox.ShowDialog(this);
			
			if (infoBox.DialogResult == DialogResult.Yes) {
				spbGameSpeak.Visible = false;
				spbFrontPageSpeak.Visible = false;
				StopSound();
				Application.Exit();
			}
			infoBox.Dispose();
		}

		private void spbHelp_MouseEnter(object sender, System.EventArgs e) {
			spbHelp.Image = iHELPH;
			button_entered(null, null);
		}

		private void spbHelp_MouseLeave(object sender, System.EventArgs e) {
			spbHelp.Image = iHELP;
			button_left(null, null);
		}

		
		/// <summary>
		/// Process the end of a single word, and move to next word if there is one.
		/// If no words remain, stop the game.
		/// </summary>
		private void next_level(bool PersistSpeechBubble) {			
			// Callers pass true after a verdict, so the farmer's words stay on screen over the
			// next word or the end screen; skipping a word passes false.
			if (PersistSpeechBubble == false)
				sbFarmer.Hide();
					
			// Each word starts with MAX_GUESSES (3) guesses.
			lGuessesLeft.Text = "" + MAX_GUESSES;
			FAWordsIndex++;
			
			// With six words, index 0 shows 6 and index 5 shows 1. After the last word the index
			// reaches 6, the label shows 0, and the check below stops the game.
			lWordsToGo.Text = "" + (6 - FAWordsIndex);
			
			// All done, so end.
			if (FAWordsIndex >= FAWords.Count) {
				Game_Stop();
				return;
			}
			
			// Using a char[] of the word, place chickens
			// in the pen. Setting the chars should 
			// take care of the rest.
			String word = ((FarmAnimal) (FAWords[FAWordsIndex])).getAnimalWord();
			
			// GetResident is called on every coup before the new letters are set, as
			// spbCheckWord_Click does for each coup holding a wrong letter.
			for (int i = 0; i < Coups.Count; i++)
				((ChickenCoup) Coups[i]).GetResident();
			
			// Only lengths 3 and 4 are singled out; any longer word shows all five chickens and
			// coups. Chicken_Move and spbCheckWord_Click test Visible, so hidden coups never count
			// as empty.
			if (word.Length == 3) {
				chicken5.Visible = false;
				chicken5.roam = false;
				chicken4.Visible = false;
				chicken4.roam = false;
				chickenCoup4.Visible = false;
				chickenCoup5.Visible = false;
			} else if (word.Length == 4) {
				chicken4.roam = true;
				chicken4.Visible = true;
				chicken5.roam = false;
				chicken5.Visible = false;
				chickenCoup4.Visible = true;
				chickenCoup5.Visible = false;
			} else {
				chicken4.roam = true;
				chicken4.Visible = true;
				chicken5.roam = true;
				chicken5.Visible = true;
				chickenCoup4.Visible = true;
				chickenCoup5.Visible = true;
			}
			
			// Chickens[i] gets word[i]. For shorter words, the hidden chickens 4 and 5 keep
			// whatever letter they held before.
			for (int i = 0; i < word.Length; i++)
				((Chicken) Chickens[i]).SetChar(word[i]);


			// Move chickens to random positions.
			Random generator = new Random(DateTime.Now.Second + DateTime.Now.Millisecond);
			
			// Seeded from the second plus the millisecond (0 to 1058). Every chicken, hidden ones
			// too, gets a top-left point from 0 to width-1 and 0 to height-1 of the pen, so a
			// chicken can sit partly past the pen edge. Each move raises Move, which reaches
			// Chicken_Move.
			for (int i = 0; i < Chickens.Count; i++) {
				int rx = generator.Next(0, pPen.Width);
				int ry = generator.Next(0, pPen.Height);
				
				((Chicken) Chickens[i]).Location = new Point(rx,ry);
			}
		}
		
		/// <summary>
		/// Process the 'use' of the 'Skip Word' button.
		/// </summary>
		private void spbSkipWord_Click(object sender, System.EventArgs e) {
			// On Yes the game moves on with no points, since only a correct check adds to the
			// score.
			FarmDialog infoBox =
				new FarmDialog("Are you sure you want to skip this word?\nYou will " +
				               "get 0 points for this word if you do so!");
			infoBox.ShowDialog(this);
			
			if (infoBox.DialogResult == DialogResult.Yes) {
				spbGameSpeak.Visible = false;
				StopSound();
				next_level(false);
			}
			infoBox.Dispose();
		}		
		
		/// <summary>
		/// Process the 'use' of the 'Check Word' button.
		/// </summary>
		private void spbCheckWord_Click(object sender, System.EventArgs e) {
			// The help picture and any playing sound are cleared before the verdict.
			spbGameSpeak.Visible = false;
			StopSound();
			
			//check see if they have used all chickens
			foreach(ChickenCoup coup in Coups) {
				// An empty visible coup ends the check at once without costing a guess.
				if (coup.IsEmpty() && coup.Visible) { 
					Farmer_Speech("You didn't use all the chickens!");
					if (SoundOn)
						PlaySound(@"Sounds\FARMER_-_Use_Chickens.wav", 0, 0x00000001 | 0x00020000);
					return;
				}
			}			
			
			// Assume the user has spelled the word correctly until
			// proven otherwise.
			bool matched = true;
			
			// Get the animal word from our collection.
			{
				// Coups[i] is compared with word[i] for each letter. GetResident is called on
				// every coup with a wrong letter, and the loop keeps going so all of them are
				// handled.
				String word = ((FarmAnimal) (FAWords[FAWordsIndex])).getAnimalWord();
				
				// For each Coup (and its corresponding character), check each against
				// the array holding the spelling of the animal word.
				for (int i = 0; i < word.Length; i++) {
					if (((ChickenCoup) (Coups[i])).GetChar() != word[i]) {
						matched = false;
						((ChickenCoup) (Coups[i])).GetResident();
					}
				}
			}

			// If we guessed the word correctly, tell the user that. Clear away
			// these chickens and move to the next word.
			if (matched) {
				// The verdict is shown and painted first, because this sound uses mode 0 and
				// blocks until it ends. The score then rises by guesses left times 100: 300 on the
				// first check, 200 on the second, 100 on the third.
				Farmer_Speech("You've spelled the word correctly.");
				if (SoundOn)
					PlaySound(@"Sounds\FARMER_-_With_Rooster.wav", 0, 0);
				lTotalScore.Text = "" + (Int32.Parse(lTotalScore.Text) +
					Int32.Parse(lGuessesLeft.Text) * SCORE_FACTOR);
				// Passing true keeps the verdict bubble up while the next word is dealt.
				next_level(true);
			} else {
				// Three wrong checks in a row run the count 3, 2, 1, 0. At 0 the word is lost with
				// no points.
				lGuessesLeft.Text = "" + (Int32.Parse(lGuessesLeft.Text) - 1);
			
				// The user has used their maximum guesses, so let them know and
				// continue out of the word.
				if (lGuessesLeft.Text == "0") {
					Farmer_Speech("That was your last guess! Better luck next time.");
					if (SoundOn)
						PlaySound(@"Sounds\FARMER_-_Last_Guess_1.wav", 0, 0);
					next_level(true);
				} else {
					// Incorrect guess, but more to come.
					Farmer_Speech("That is not the word. Keep trying!");
					// Mode 1 returns at once, so the player can keep moving chickens while the
					// sound plays.
					if (SoundOn)
						PlaySound(@"Sounds\FARMER_-_Keep_Trying.wav", 0, 1);
				}
			}
		}
		
		/// <summary>
		/// Process the 'use' of the 'Hint' button.
		/// </summary>
		private void spbHint_Click(object sender, System.EventArgs e) {
			spbGameSpeak.Visible = false;
			StopSound();

			// The hint text and sound come from the current word's FarmAnimal, so FAWordsIndex
			// must point at a word in play.
			Farmer_Speech(((FarmAnimal) (FAWords[FAWordsIndex])).getFarmerText());
			if (SoundOn)
				PlaySound(((FarmAnimal) (FAWords[FAWordsIndex])).getFarmerSound(), 0, 0x00000001 | 0x00020000);
		}
		
		private void spbSkipWord_MouseEnter(object sender, System.EventArgs e) {
			spbSkipWord.Image = iSWH;
			button_entered(null, null);
		}

		private void spbSkipWord_MouseLeave(object sender, System.EventArgs e) {
			spbSkipWord.Image = iSW;
			button_left(null, null);
		}

		private void spbCheckWord_MouseEnter(object sender, System.EventArgs e) {
			// Hovering over Check Word ends the blink, then shows the highlight.
			StopBlink();
			spbCheckWord.Image = iCWH;
			button_entered(null, null);
		}

		private void spbCheckWord_MouseLeave(object sender, System.EventArgs e) {
			spbCheckWord.Image = iCW;
			button_left(null, null);
		}

		private void spbHint_MouseEnter(object sender, System.EventArgs e) {
			spbHint.Image = iHH;
			button_entered(null, null);
		}

		private void spbHint_MouseLeave(object sender, System.EventArgs e) {
			spbHint.Image = iH;
			button_left(null, null);
		}

		private void spbLearn_MouseEnter(object sender, System.EventArgs e) {
			spbLearn.Image = iLTPH;
			button_entered(null, null);
		}

		private void spbLearn_MouseLeave(object sender, System.EventArgs e) {
			spbLearn.Image = iLTP;
			button_left(null, null);
		}

		/// <summary>
		/// Exits without the confirmation dialog that spbQuit_Click shows.
		/// </summary>
		private void lIntroQuit_Click(object sender, System.EventArgs e) {
			Application.Exit();
		}

		/// <summary>
		/// Every hover handler in this form goes through this pair. They swap the form cursor
		/// between HarrowCursor and the cursor saved in the constructor.
		/// </summary>
		private void button_entered(object sender, System.EventArgs e) {
			// Change cursor to 'hand' icon.
			this.Cursor = HarrowCursor;
		}

		private void button_left(object sender, System.EventArgs e) {
			// Change cursor back to normal.
			this.Cursor = Normal_Cursor;
		}

		/// <summary>
		/// Clicking the bubble closes it along with the game help picture.
		/// </summary>
		private void sbFarmer_Click(object sender, System.EventArgs e) {
			spbGameSpeak.Visible = false;
			sbFarmer.Hide();
		}

		private void sbFarmer_MouseEnter(object sender, System.EventArgs e) {
			button_entered(null, null);

		}

		private void sbFarmer_MouseLeave(object sender, System.EventArgs e) {
			button_left(null, null);
		}

		/// <summary>
		/// Leaves the end screen for the intro without stopping the verdict sound.
		/// </summary>
		private void spbScoreQuitBarn_Click(object sender, System.EventArgs e) {
			spbGameSpeak.Visible = false;
			sbFarmerEnd.Hide();
			pIntro.BringToFront();
		}


		/// <summary>
		/// Turning speech off also clears the bubble and the help picture, so nothing is left on
		/// screen while Farmer_Speech ignores its calls.
		/// </summary>
		private void bSpeech_Click(object sender, System.EventArgs e) {
			if (SpeechOn == true) {
				SpeechOn = false;
				sbFarmer.Hide();
				spbGameSpeak.Visible = false;
				bSpeech.Image = iSpeechOff;
			}
			else {
				SpeechOn = true;
				bSpeech.Image = iSpeechOn;
			}
		}

		/// <summary>
		/// Only the flag and the icon change; a sound already playing keeps going.
		/// </summary>
		private void bSound_Click(object sender, System.EventArgs e) {
			if (SoundOn == true) {
				SoundOn = false;
				bSound.Image = iSoundOff;
			}
			else {
				SoundOn = true;
				bSound.Image = iSoundOn;
			}
		}	
		
		/// <summary>
		/// Process a speech message for the farmer.
		/// </summary>
		private void Farmer_Speech(string text) {
			// Refresh paints the bubble and DoEvents handles pending messages before the method
			// returns. That way the text is on screen even when the caller then plays a mode-0
			// sound that blocks the UI thread.
			if (SpeechOn == true) {
				spbGameSpeak.Visible = false;
				sbFarmer.BubbleText = text;
				sbFarmer.BringToFront();
				sbFarmer.Show();
				sbFarmer.Refresh();
				System.Windows.Forms.Application.DoEvents();
			}
		}
		
		/// <summary>
		/// Stop all current sound.
		/// </summary>
		private void StopSound() {
			// Playing this file in mode 0 replaces any sound still playing and waits for it to
			// finish. It runs whether or not SoundOn is set.
			PlaySound(@"Sounds\No_Sound.wav", 0, 0);
		}

		private void spbScoreQuitBarn_MouseEnter(object sender, System.EventArgs e) {
			spbScoreQuitBarn.Image = iBarnSmallH;
			button_entered(null, null);
		}

		private void spbScoreQuitBarn_MouseLeave(object sender, System.EventArgs e) {
			spbScoreQuitBarn.Image = iBarnSmall;
			button_left(null, null);
		}

		/// <summary>
		/// Same effect as clicking the end bubble: hide it and return to the intro.
		/// </summary>
		private void spbGameEndOK_Click(object sender, System.EventArgs e) {
			sbFarmerEnd.Hide();
			pIntro.BringToFront();
		}

		private void spbGameEndOK_MouseEnter(object sender, System.EventArgs e) {
			spbGameEndOK.Image = iOKH;
			button_entered(null, null);
		}

		private void spbGameEndOK_MouseLeave(object sender, System.EventArgs e) {
			spbGameEndOK.Image = iOK;
			button_left(null, null);
		}

		/// <summary>
		/// Shows the intro help picture and plays its sound asynchronously; spbFrontPageSpeak_Click
		/// closes both.
		/// </summary>
		private void spbHelp_Click(object sender, System.EventArgs e) {
			sbFarmer.Hide();
			spbFrontPageSpeak.Visible = true;
			if (SoundOn)
				PlaySound(@"Sounds\FARMER_-_Intro.wav", 0, 0x00000001 | 0x00020000);
		}

		private void spbFrontPageSpeak_Click(object sender, System.EventArgs e) {
			spbFrontPageSpeak.Visible = false;
			StopSound();
		}

		/// <summary>
		/// Shows the game help picture in front of the other controls. spbGameSpeak_Click hides it
		/// again, as do most game actions.
		/// </summary>
		private void spbLearn_Click(object sender, System.EventArgs e) {
			sbFarmer.Hide();
			spbGameSpeak.BringToFront();
			spbGameSpeak.Show();
			spbGameSpeak.Refresh();
			if (SoundOn)
				PlaySound(@"Sounds\FARMER_-_Game.wav", 0, 0x00000001 | 0x00020000);

		}

		private void spbGameSpeak_Click(object sender, System.EventArgs e) {
			spbGameSpeak.Visible = false;
			StopSound();
		}

		/// <summary>
		/// Clicking the end bubble hides it and returns to the intro, just as the end screen's OK
		/// button does.
		/// </summary>
		private void sbFarmerEnd_Click(object sender, System.EventArgs e) {
			sbFarmerEnd.Hide();
			pIntro.BringToFront();
		}

		private void sbFarmerEnd_MouseEnter(object sender, System.EventArgs e) {
			button_entered(null, null);
		}

		private void sbFarmerEnd_MouseLeave(object sender, System.EventArgs e) {
			button_left(null, null);
		}

		private void pInnerGame_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
		
		}
	}
}
