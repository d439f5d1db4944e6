/*
 * Loads every asset once through the shared AssetsManager, then prints how many entries each group
 * holds.
 */
using System;

// The caller's part: take the shared instance, load everything once, and report what it holds.
AssetsManager assets = AssetsManager.Instance();
assets.Initialize();

Console.WriteLine("white pieces: " + assets.PieceSprites[Colors.White].Count);
Console.WriteLine("black pieces: " + assets.PieceSprites[Colors.Black].Count);
Console.WriteLine("tiles: " + assets.Sprites.Count);
Console.WriteLine("sounds: " + assets.Sounds.Count);
Console.WriteLine("cursors: " + assets.CursorTypes.Count);
Console.WriteLine("fonts: " + assets.Fonts.Count);
// This compares references, not contents, so two sprites that draw the same texture still count as
// distinct.
Console.WriteLine("two GetSprite calls give distinct sprites: " +
    !ReferenceEquals(assets.GetSprite(Colors.White, Types.King), assets.GetSprite(Colors.White, Types.King)));

// The first argument is the music file path, and the track is stored under the key "music".
if (args.Length > 0)
{
    assets.LoadMusic("music", args[0]);
    Console.WriteLine("music tracks: " + assets.Musics.Count);
}
