/*
 * Builds a string-keyed lookup of the textures assigned in the inspector when the component
 * starts, and sets Init once the lookup is filled. As a Manager subclass it keeps one instance
 * that survives scene loads, so Textures stays available for the rest of the game.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Assets.LanmeMex.Game
{
	[System.Serializable]
	public class TextureManager : Manager<TextureManager>
	{
		/// <summary>
		/// Turns true only at the end of Start, after every entry is in Textures, so a lookup made
		/// before then may miss keys.
		/// </summary>
		public bool Init
		{
			get;
			private set;
		}
		public Texture2D[] Levels;
		#region Textures
		public Texture2D Ring, Ring2;
		public Texture2D ExplorerEnemy;
		public Texture2D BlockerEnemy;
		public Texture2D ChargerEnemy;
		public Texture2D KillerEnemy;
		public Texture2D ExplorerEnemyFreez;
		public Texture2D BlockerEnemyFreez;
		public Texture2D ChargerEnemyFreez;
		public Texture2D KillerEnemyFreez;
		public Texture2D ChargerEnemyCatch;
		public Texture2D ItemKey;
		public Texture2D ItemPackage;
		public Texture2D ItemPackageSolution;
		public Texture2D ItemPackageCloud;
		public Texture2D ItemPackageKill;
		public Texture2D ItemPackageFreez;
		public Texture2D ItemPackageSnail;
		public Texture2D ItemPackageCoin;
		public Texture2D SolutionNow,CloudNow,KillNow,FreezNow,SnailNow;
		#endregion
		#region Objetos abstractos
		/// <summary>
		/// Stored in Textures under the digit strings "1" to "9".
		/// </summary>
		public Texture2D TakeNum1, TakeNum2, TakeNum3, TakeNum4, TakeNum5, TakeNum6, TakeNum7, TakeNum8, TakeNum9;
		public Texture2D Player;
		#endregion
		/// <summary>
		/// Filled only in Start; Dictionary.Add throws on a repeated key, so each key string used
		/// there must be unique.
		/// </summary>
		public Dictionary<string, Texture2D> Textures = new Dictionary<string, Texture2D>();


		// Use this for initialization
		void Start()
		{
			#region texturelist
			Textures.Add("ring",Ring);
			Textures.Add("ring2",Ring2);
			Textures.Add ("ExplorerEnemy",ExplorerEnemy);
			Textures.Add ("BlockerEnemy",BlockerEnemy);
			Textures.Add ("ChargerEnemy",ChargerEnemy);
			Textures.Add ("KillerEnemy",KillerEnemy);
			Textures.Add ("ExplorerEnemyFreez",ExplorerEnemyFreez);
			Textures.Add ("BlockerEnemyFreez",BlockerEnemyFreez);
			Textures.Add ("ChargerEnemyFreez",ChargerEnemyFreez);
			Textures.Add ("KillerEnemyFreez",KillerEnemyFreez);
			Textures.Add ("ChargerEnemyCatch",ChargerEnemyCatch);
			Textures.Add ("ItemKey",ItemKey);
			Textures.Add ("ItemPackage",ItemPackage);
			Textures.Add ("ItemPackageSolution",ItemPackageSolution);
			Textures.Add ("ItemPackageCloud",ItemPackageCloud);
			Textures.Add ("ItemPackageKill",ItemPackageKill);
			Textures.Add ("ItemPackageFreez",ItemPackageFreez);
			Textures.Add ("ItemPackageSnail",ItemPackageSnail);
			Textures.Add ("ItemPackageCoin",ItemPackageCoin);
			// These fields go in under keys with an Item prefix, which differ from the field
			// names: SolutionNow is stored as "ItemSolutionNow".
			Textures.Add ("ItemSolutionNow",SolutionNow);
			Textures.Add ("ItemCloudNow",CloudNow);
			Textures.Add ("ItemKillNow",KillNow);
			Textures.Add ("ItemFreezNow",FreezNow);
			Textures.Add ("ItemSnailNow",SnailNow);
			Textures.Add ("1",TakeNum1);
			Textures.Add ("2",TakeNum2);
			Textures.Add ("3",TakeNum3);
			Textures.Add ("4",TakeNum4);
			Textures.Add ("5",TakeNum5);
			Textures.Add ("6",TakeNum6);
			Textures.Add ("7",TakeNum7);
			Textures.Add ("8",TakeNum8);
			Textures.Add ("9",TakeNum9);
			Textures.Add ("Player",Player);

			// Reached only if every Add succeeded; if one throws, Init stays false.
			Init = true;
			#endregion
		}

		void GetTexture()
		{
		}
	}
}
