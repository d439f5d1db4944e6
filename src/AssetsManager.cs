/*
 * Loads the images, font and sounds that the chess game draws or plays, reading each from a fixed
 * relative path, and keeps them in dictionaries keyed by enum or name. The first call to Instance
 * creates one shared instance. Initialize must then run once before anything reads the
 * dictionaries or calls GetSprite, because the constructor only creates empty maps. Piece sprites
 * are stored per colour and piece type and handed out as copies, while tile sprites, sounds, fonts
 * and cursor textures are read straight from the public dictionaries.
 */
using System;
using System.Collections.Generic;
using SFML.Graphics;
using SFML.Audio;

public class AssetsManager
{
    /// <summary>
    /// Null until Instance first runs; after that, every call returns this same object.
    /// </summary>
    private static AssetsManager? instance;

    public Dictionary<CursorType, Texture?> CursorTypes;
    public Dictionary<Tiles, Sprite?> Sprites;
    public Dictionary<GameSounds, Sound?> Sounds;
    public Dictionary<string, Music?> Musics;
    public Dictionary<string, Font?> Fonts;
    /// <summary>
    /// The outer key is the side and the inner key is the piece kind; the constructor creates one
    /// inner map per Colors value so LoadPiece can index straight into it.
    /// </summary>
    public Dictionary<Colors, Dictionary<Types, Sprite?>> PieceSprites;

    /// <summary>
    /// These paths are relative, so they resolve against the process's working directory, not the
    /// executable's folder.
    /// </summary>
    private const string whitePawn = "./Assets/Pieces/White/whitePawn.png"; 
    private const string whiteRook = "./Assets/Pieces/White/whiteRook.png";
    private const string whiteKnight = "./Assets/Pieces/White/whiteKnight.png";
    private const string whiteBishop = "./Assets/Pieces/White/whiteBishop.png";
    private const string whiteQueen = "./Assets/Pieces/White/whiteQueen.png";
    private const string whiteKing = "./Assets/Pieces/White/whiteKing.png";

    private const string blackPawn = "./Assets/Pieces/Black/blackPawn.png";
    private const string blackRook = "./Assets/Pieces/Black/blackRook.png";
    private const string blackKnight = "./Assets/Pieces/Black/blackKnight.png";
    private const string blackBishop = "./Assets/Pieces/Black/blackBishop.png";
    private const string blackQueen = "./Assets/Pieces/Black/blackQueen.png";
    private const string blackKing = "./Assets/Pieces/Black/blackKing.png";

    private const string darkTile = "./Assets/Tiles/darkTile.png";
    private const string lightTile = "./Assets/Tiles/lightTile.png";
    private const string darkMove = "./Assets/Tiles/darkMoves.png";
    private const string lightMove = "./Assets/Tiles/lightMoves.png";
    private const string selected = "./Assets/Tiles/select.png";
    private const string attackLight = "./Assets/Tiles/attackLight.png";
    private const string attackDark = "./Assets/Tiles/attackDark.png";

    private const string pixelFont = "./Assets/Fonts/4x4-pixel-font.ttf";

    private const string attack = "./Assets/Sound/attack.ogg";
    private const string capture = "./Assets/Sound/capture.ogg";
    private const string castles = "./Assets/Sound/castles.ogg";
    private const string check = "./Assets/Sound/check.ogg";
    private const string checkmate = "./Assets/Sound/checkmate.ogg";
    private const string move = "./Assets/Sound/move.ogg";
    private const string specialMove = "./Assets/Sound/specialMove.ogg";
    private const string select = "./Assets/Sound/select.ogg";
    private const string start = "./Assets/Sound/start.ogg";
    private const string wrongSelect = "./Assets/Sound/wrongSelect.ogg";

    private const string cursorWhite = "./Assets/Cursor/White/cursor_White.png";
    private const string shieldWhite = "./Assets/Cursor/White/shield_White.png";
    private const string cursorBlack = "./Assets/Cursor/Black/cursor_Black.png";
    private const string shieldBlack = "./Assets/Cursor/Black/shield_Black.png";

    private const string cursorAttack = "./Assets/Cursor/attack.png";
    private const string cursorHeal = "./Assets/Cursor/heal.png";

    /// <summary>
    /// The ?? operator creates and stores the object on the first call only; later calls return the
    /// stored one.
    /// </summary>
    public static AssetsManager Instance() { return instance ?? (instance = new AssetsManager()); }
    private AssetsManager() {
        CursorTypes = new Dictionary<CursorType, Texture?>();
        Sounds = new Dictionary<GameSounds, Sound?>();
        Musics = new Dictionary<string, Music?>();
        Fonts = new Dictionary<string, Font?>();
        Sprites = new Dictionary<Tiles, Sprite?>();
        PieceSprites = new Dictionary<Colors, Dictionary<Types, Sprite?>>();
        // Enum.GetValues covers every Colors member, so no colour is left without an inner
        // dictionary.
        foreach (Colors color in Enum.GetValues(typeof(Colors)))
        {
            PieceSprites[color] = new Dictionary<Types, Sprite?>();
        }
        
    }
    /// <summary>
    /// Copies the stored sprite so callers can position their own instance without moving the
    /// shared one; the underlying texture stays shared. The indexer throws KeyNotFoundException if
    /// that piece was never loaded, for example before Initialize.
    /// </summary>
    public Sprite? GetSprite(Colors color, Types type) { return new Sprite(PieceSprites[color][type]); }

    /// <summary>
    /// A file that fails to load throws from its SFML constructor, so every later group stays
    /// unloaded. A second call throws at the first LoadBoard, whose Add meets keys already present,
    /// after the piece sprites have been replaced.
    /// </summary>
    public void Initialize() {
        LoadPiece(Colors.White, Types.Pawn, whitePawn);
        LoadPiece(Colors.White, Types.Rook, whiteRook);
        LoadPiece(Colors.White, Types.Knight, whiteKnight);
        LoadPiece(Colors.White, Types.Bishop, whiteBishop);
        LoadPiece(Colors.White, Types.Queen, whiteQueen);
        LoadPiece(Colors.White, Types.King, whiteKing);

        LoadPiece(Colors.Black, Types.Pawn, blackPawn);
        LoadPiece(Colors.Black, Types.Rook, blackRook);
        LoadPiece(Colors.Black, Types.Knight, blackKnight);
        LoadPiece(Colors.Black, Types.Bishop, blackBishop);
        LoadPiece(Colors.Black, Types.Queen, blackQueen);
        LoadPiece(Colors.Black, Types.King, blackKing);

        LoadBoard(Tiles.DarkTile, darkTile);
        LoadBoard(Tiles.LightTile, lightTile);
        LoadBoard(Tiles.DarkMove, darkMove);
        LoadBoard(Tiles.LightMove, lightMove);
        LoadBoard(Tiles.Selected, selected);
        LoadBoard(Tiles.AttackLight, attackLight);
        LoadBoard(Tiles.AttackDark, attackDark);

        LoadFont("4x4", pixelFont);

        LoadSound(GameSounds.Attack, attack);
        LoadSound(GameSounds.Capture, capture);
        LoadSound(GameSounds.Castles, castles);
        LoadSound(GameSounds.Check, check);
        LoadSound(GameSounds.Checkmate, checkmate);
        LoadSound(GameSounds.Move, move);
        LoadSound(GameSounds.SpecialMove, specialMove);
        LoadSound(GameSounds.Select, select);
        LoadSound(GameSounds.Start, start);
        LoadSound(GameSounds.Error, wrongSelect);

        LoadCursor(CursorType.WhiteNormal, cursorWhite);
        LoadCursor(CursorType.WhiteShield, shieldWhite);
        LoadCursor(CursorType.BlackNormal, cursorBlack);
        LoadCursor(CursorType.BlackShield, shieldBlack);
        LoadCursor(CursorType.Attack, cursorAttack);
        LoadCursor(CursorType.Heal, cursorHeal);
    }
    public void LoadPiece(Colors color, Types type, string fileName)
    {
        Texture texture = new Texture(fileName);
        // Assigning through the indexer replaces any existing entry, so a piece can be reloaded,
        // unlike with the Add-based loaders below.
        PieceSprites[color][type] = new Sprite(texture);
    }

    public void LoadBoard(Tiles tile, string fileName) {
         Texture texture = new Texture(fileName);
        Sprite sprite = new Sprite(texture);
        
        // Add throws ArgumentException if this tile was already loaded.
        Sprites.Add(tile, sprite);
     }

    public void LoadCursor(CursorType type, string fileName) {
        Texture texture = new Texture(fileName);
        
        // Stores the raw texture rather than a sprite; a duplicate key throws just as in
        // LoadBoard.
        CursorTypes.Add(type, texture);
     }

    /// <summary>
    /// The Sound keeps a reference to the buffer it is built from, and the indexer assignment lets
    /// a sound be reloaded without throwing.
    /// </summary>
    public void LoadSound(GameSounds name, string fileName) { Sounds[name] = new Sound(new SoundBuffer(fileName)); }
    /// <summary>
    /// Initialize never calls this, so Musics stays empty unless other code loads into it; SFML's
    /// Music streams from the file instead of loading it whole.
    /// </summary>
    public void LoadMusic(string name, string fileName) { 
        Music music = new Music(fileName);
        Musics.Add(name, music); 

    }
    /// <summary>
    /// Fonts are keyed by a free-form name; Initialize registers the pixel font as "4x4", so
    /// readers must use that exact key.
    /// </summary>
    public void LoadFont(string name, string fileName) { 
        Font font = new Font(fileName);
        Fonts.Add(name, font); 
    }


}
