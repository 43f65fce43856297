/*
 * Runs a game object through begin, update, draw and end and toggles its post effects. Cuts a tile
 * sheet from a generated PNG, and draws a sprite, a themed button and an input field alone and as
 * a batch. Checks that null offsets throw and that a sheet without an image reports 0. The PNG
 * file is removed in finally.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;

public class GameTests {
  [Fact]
  public void RunsAGameThroughAFrameAndSwitchesPostEffects() {
    using NeoGame game = new NeoGame();
    Assert.False(game.isRunning());
    // A null sub-game is accepted, and begin still starts the game.
    game.registerSubGame(null);
    game.begin();
    Assert.True(game.isRunning());
    game.update();
    // Sleeping 20 ms between updates puts the frame delta above the 0.015 lower bound; 5 is a
    // loose upper bound.
    Thread.Sleep(20);
    game.update();
    game.draw();
    Assert.InRange(game.getFrameDelta(), 0.015f, 5f);

    Assert.False(game.hasPostEffects());
    Assert.Null(game.getPostProcessor());
    game.enablePostEffects();
    Assert.True(game.hasPostEffects());
    Assert.NotNull(game.getPostProcessor());
    game.disablePostEffects();
    Assert.False(game.hasPostEffects());

    game.end();
    Assert.False(game.isRunning());
  }

  [Fact]
  public void CutsATileSheetLoadedFromAPng() {
    string file = Png.Write(64, 32);
    try {
      using TileSheet sheet = new TileSheet();
      // 16x16 tiles with 2 pixels between them on a 64x32 image.
      sheet.loadImage(file, 16, 16, 2);
      Assert.NotEqual(0, sheet.getImage());
      Vector4 coords = sheet.getTexCoords(1, 1);
      // Tile (1, 1) starts at 1 * (16 + 2) = 18 pixels on each axis, divided by 64 and 32; the
      // size 16 gives 16/64 and 16/32 = 0.5.
      Assert.Equal(18f / 64, coords.x);
      Assert.Equal(18f / 32, coords.y);
      Assert.Equal(16f / 64, coords.z);
      Assert.Equal(0.5f, coords.w);

      using Tile tile = new Tile(0, 0, 16, 16, "grass", 1, 1);
      tile.setTileSheet(sheet);
      tile.setOffset(new Vector2(4, 4));
      tile.draw(new Vector2(0, 0));
      tile.update();
      Assert.Equal("Tile", tile.getStaticName());
    } finally {
      File.Delete(file);
    }
  }

  [Fact]
  public void SizesASpriteAndDrawsABatch() {
    using Sprite sprite = new Sprite(10, 20, 32, 48, "hero.png", "hero");
    Assert.Equal(32f, sprite.getSize().x);
    Assert.Equal(48f, sprite.getSize().y);
    using ThemedButton button = new ThemedButton(0, 0, 80, 20, "Play");
    using InputField field = new InputField(0, 30, 80, 20, "Name");
    using SpriteBatch batch = new SpriteBatch();
    batch.addSprite(sprite);
    // The batch also takes a button and an input field, not only sprites.
    batch.addSprite(button);
    batch.addSprite(field);
    batch.draw();
    sprite.draw(new Vector2(1, 1));
    button.draw();
    field.draw(new Vector2(0, 0));
    field.update();
  }

  [Fact]
  public void ANullOffsetThrows() {
    using Tile tile = new Tile(0, 0, 16, 16, "grass", 0, 0);
    using Sprite sprite = new Sprite(0, 0, 8, 8, "dot.png", "dot");
    Assert.Throws<ArgumentNullException>(() => tile.setOffset(null));
    Assert.Throws<ArgumentNullException>(() => sprite.draw(null));
  }

  [Fact]
  public void ATileSheetWithNoImageGivesImageZero() {
    using TileSheet sheet = new TileSheet();
    Assert.Equal(0, sheet.getImage());
    // A missing file leaves getImage at 0 rather than throwing.
    sheet.loadImage(Path.Combine(Path.GetTempPath(), "missing.png"), 16, 16, 0);
    Assert.Equal(0, sheet.getImage());
  }
}
