/*
 * Writes one game folder per process to a temp directory and checks the art cache, land and static
 * bitmaps, hues and game file lookup against the tiles that GameFolder records. Each test gets a
 * fresh home and a new Configuration whose GamePath points at that folder, and Dispose clears the
 * settings. Other test classes set their game path to UltimaTests.Game, so they share this folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using GameFiles;
using Genesis.Ultima;
using Xunit;

namespace Genesis.Tests
{
	/// <summary>
	/// Art, TileData and Verdata read the game folder once per process, so every test uses the one
	/// folder written here.
	/// </summary>
	public class UltimaTests : IDisposable
	{
		#region Fields
		/// <summary>
		/// The static initializer writes the folder the first time the class is used.
		/// </summary>
		internal static readonly string Game = UltimaTests.WriteGame();
		private readonly string home;
		#endregion

		public UltimaTests()
		{
			this.home = TestHome.Create();
			Manager.GlobalSettings = new Configuration();
			Manager.GlobalSettings.Buckets["GamePath"].Value = UltimaTests.Game;
		}

		public void Dispose()
		{
			Manager.GlobalSettings = null;
			TestHome.Delete(this.home);
		}

		private static string WriteGame()
		{
			// The "N" GUID format gives a unique 32-digit name with no hyphens.
			string game = Path.Combine(Path.GetTempPath(), "genesis-game-" + Guid.NewGuid().ToString("N"));
			GameFolder.Write(game);
			// Deleted when the domain unloads rather than in Dispose, because every test shares
			// it.
			AppDomain.CurrentDomain.DomainUnload += delegate { TestHome.Delete(game); };
			return game;
		}

		[Fact]
		public void ArtCacheIsBuiltThenLoadedWithNamesAndSizes()
		{
			// The order Core.BuildArtTable uses.
			string path = Path.Combine(this.home, "~art_cache.dat");
			ArtCache.StartBuild(path);
			ArtCache.BuildLandCache();
			ArtCache.BuildStaticCache();
			ArtCache.EndBuild();
			ArtCache.Load(path);

			Assert.Equal(GameFolder.Lands.Select(t => t.Id), ArtCache.LandArts.Keys);
			Assert.Equal(GameFolder.Statics.Select(t => t.Id), ArtCache.StaticArts.Keys);
			foreach (Tile tile in GameFolder.Lands.Concat(GameFolder.Statics))
			{
				// Tiles of 44 by 44 are looked up among the lands, and all others among the
				// statics.
				ArtEntry entry = (tile.Width == 44 && tile.Height == 44 ? ArtCache.LandArts : ArtCache.StaticArts)[tile.Id];
				Assert.Equal(tile.Name, entry.Name);
				Assert.Equal(new Size(tile.Width, tile.Height), new Size(entry.Width, entry.Height));
			}
			// The "ID" format gives the hex ID followed by the name.
			Assert.Equal("0x0E7F barrel", ArtCache.StaticArts[0x0E7F].ToString("ID"));
		}

		[Fact]
		public void LandAndStaticBitmapsHoldTheWrittenColoursAndTakeAHue()
		{
			// The verdata patch gives the water tile its colour; art.mul holds it black.
			foreach (Tile land in GameFolder.Lands)
			{
				Bitmap bmp = new Bitmap(Art.GetLand(land.Id));
				// (22,22) is the diamond's centre and (21,0) its top tip; (20,0) lies outside and
				// stays transparent.
				Assert.Equal(land.Color.ToArgb(), bmp.GetPixel(22, 22).ToArgb());
				Assert.Equal(land.Color.ToArgb(), bmp.GetPixel(21, 0).ToArgb());
				Assert.Equal(0, bmp.GetPixel(20, 0).A);
			}
			Assert.False(Art.LandArtExists(1));

			Tile item = GameFolder.Statics[2];
			Bitmap art = new Bitmap(Art.GetStatic(item.Id));
			Assert.Equal(new Size(item.Width, item.Height), art.Size);
			Assert.Equal(item.Color.ToArgb(), art.GetPixel(item.Width - 1, item.Height - 1).ToArgb());
			Assert.Equal(0, art.GetPixel(item.Width / 2, 5).A);

			// Only the side effect of reading hues.mul is kept, before ApplyHueTo uses it.
			new Hues(FileManager.Manager["hues.mul"], true);
			ApplyHue.ApplyHueTo(3, art, false);
			// The shade comes from the red channel shifted right by 3, so a red of 255 selects
			// shade 31.
			Assert.Equal(GameFolder.HueColor(3, item.Color.R >> 3).ToArgb(), art.GetPixel(0, 0).ToArgb());
			// Hueing leaves transparent pixels transparent.
			Assert.Equal(0, art.GetPixel(item.Width / 2, 5).A);
			using (Graphics g = Graphics.FromImage(art))
			{
				// Drawing a land over the hued static must not throw.
				g.DrawImage(Art.GetLand(3), 0, 0);
			}
		}

		[Fact]
		public void HuesAreReadWithTheirColours()
		{
			Hues hues = new Hues(FileManager.Manager["hues.mul"], true);
			Hue hue = hues[5];
			Assert.Equal(5, hue.Index);
			// HueCount is one past the last hue, so the lookup gives null.
			Assert.Null(hues[GameFolder.HueCount]);

			// At 64 pixels for 32 shades each band is 2 pixels wide, and shade * 2 + 1 samples the
			// second column of each band.
			Bitmap spectrum = new Bitmap(64, 2);
			using (Graphics g = Graphics.FromImage(spectrum))
			{
				hue.GetSpectrum(g, new Rectangle(0, 0, 64, 2));
			}
			for (int shade = 0; shade < 32; shade++)
				Assert.Equal(GameFolder.HueColor(5, shade).ToArgb(), spectrum.GetPixel(shade * 2 + 1, 1).ToArgb());
		}

		[Fact]
		public void MissingGameFileGivesNullAndNamesMatchAnyCase()
		{
			// Lookup ignores case; a file missing from the folder, here map0.mul, gives null.
			Assert.Equal(Path.Combine(UltimaTests.Game, "artidx.mul"), FileManager.Manager["ArtIdx.MUL"]);
			Assert.Null(FileManager.Manager["map0.mul"]);

			// With the game path pointing at a missing folder, every lookup gives null, and Hues
			// built from that null path give null entries.
			Manager.GlobalSettings.Buckets["GamePath"].Value = Path.Combine(UltimaTests.Game, "gone");
			Assert.Null(FileManager.Manager["hues.mul"]);
			Assert.Null(new Hues(FileManager.Manager["hues.mul"], false)[1]);
		}
	}
}
