/*
 * Checks AssetsManager against real asset files: that Initialize fills every group, that GetSprite
 * copies, and how each loader treats repeated keys and files it cannot load. One static instance
 * backs every test, initialized when the class is first used.
 */
using System;
using System.IO;
using SFML.Audio;
using SFML.Graphics;
using Xunit;

/// <summary>
/// AssetsManager is one instance for the whole process and Initialize runs once in it, so every
/// test stands in this one class, whose tests xunit runs one after another, and loads only under
/// keys that Initialize never uses.
/// </summary>
public class AssetsManagerTests
{
    /// <summary>
    /// The static initializer calls Initialize exactly once per process, since a second call
    /// throws, as the last test checks.
    /// </summary>
    private static readonly AssetsManager assets = Initialized();
    private const string image = "./Assets/Tiles/select.png";
    private const string sound = "./Assets/Sound/move.ogg";
    /// <summary>
    /// This file is written at test time, so loaders get a file that exists but is no image, sound
    /// or font.
    /// </summary>
    private const string textFile = "./notAnAsset.txt";

    private static AssetsManager Initialized()
    {
        AssetsManager.Instance().Initialize();
        return AssetsManager.Instance();
    }

    [Fact]
    public void InitializeLoadsEveryGroup()
    {
        foreach (Colors color in Enum.GetValues<Colors>())
        {
            // Indexing a missing key throws, so each lookup also proves the key is present.
            Assert.All(Enum.GetValues<Types>(), type => Assert.NotNull(assets.PieceSprites[color][type]));
        }
        Assert.All(Enum.GetValues<Tiles>(), tile => Assert.NotNull(assets.Sprites[tile]));
        Assert.All(Enum.GetValues<GameSounds>(), name => Assert.NotNull(assets.Sounds[name]));
        Assert.All(Enum.GetValues<CursorType>(), type => Assert.NotNull(assets.CursorTypes[type]));
        Assert.NotNull(assets.Fonts["4x4"]);
    }

    [Fact]
    public void GetSpriteHandsOutANewSpriteEachCall()
    {
        Sprite? sprite = assets.GetSprite(Colors.Black, Types.Queen);
        Assert.NotSame(sprite, assets.GetSprite(Colors.Black, Types.Queen));
        // GetSprite must return a copy, not the sprite stored in PieceSprites.
        Assert.NotSame(assets.PieceSprites[Colors.Black][Types.Queen], sprite);
    }

    [Fact]
    public void LoadMusicStoresATrackOnceUnderItsName()
    {
        assets.LoadMusic("track", sound);
        Assert.NotNull(assets.Musics["track"]);
        // Loading the same name a second time must throw rather than replace the stored track.
        Assert.Throws<ArgumentException>(() => assets.LoadMusic("track", sound));
    }

    [Theory]
    [InlineData("./Assets/missing.png")]
    [InlineData(textFile)]
    public void LoadersThrowOnAFileTheyCannotLoadAndStoreNothing(string fileName)
    {
        File.WriteAllText(textFile, "not an asset");
        // 99 is no declared member of these enums, so the key cannot clash with one that
        // Initialize stored.
        Fails(() => assets.LoadPiece(Colors.White, (Types)99, fileName), () => assets.PieceSprites[Colors.White].ContainsKey((Types)99));
        Fails(() => assets.LoadBoard((Tiles)99, fileName), () => assets.Sprites.ContainsKey((Tiles)99));
        Fails(() => assets.LoadCursor((CursorType)99, fileName), () => assets.CursorTypes.ContainsKey((CursorType)99));
        Fails(() => assets.LoadSound((GameSounds)99, fileName), () => assets.Sounds.ContainsKey((GameSounds)99));
        // Music and fonts are keyed by string, so the file name itself serves as an unused key.
        Fails(() => assets.LoadMusic(fileName, fileName), () => assets.Musics.ContainsKey(fileName));
        Fails(() => assets.LoadFont(fileName, fileName), () => assets.Fonts.ContainsKey(fileName));
    }

    private static void Fails(Action load, Func<bool> stored)
    {
        // ThrowsAny passes for any exception type, including subclasses.
        Assert.ThrowsAny<Exception>(load);
        Assert.False(stored());
    }

    [Fact]
    public void OnlySoundsMayBeLoadedAgainUnderAKeyTheyHold()
    {
        assets.LoadSound((GameSounds)98, sound);
        Sound? first = assets.Sounds[(GameSounds)98];
        // Loading a sound again under a held key must replace it with a new Sound rather than
        // throw.
        assets.LoadSound((GameSounds)98, sound);
        Assert.NotSame(first, assets.Sounds[(GameSounds)98]);

        assets.LoadBoard((Tiles)98, image);
        Assert.Throws<ArgumentException>(() => assets.LoadBoard((Tiles)98, image));
        assets.LoadCursor((CursorType)98, image);
        Assert.Throws<ArgumentException>(() => assets.LoadCursor((CursorType)98, image));
        // Initialize loads keys it already holds, so a second call must throw.
        Assert.Throws<ArgumentException>(() => assets.Initialize());
    }
}
