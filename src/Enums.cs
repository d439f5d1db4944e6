/// <summary>
/// The keys of AssetsManager's dictionaries.
/// </summary>
public enum Colors { White, Black }

/// <summary>
/// Colors and Types together key PieceSprites: one dictionary per color, mapping each piece type to
/// its sprite.
/// </summary>
public enum Types { Pawn, Rook, Knight, Bishop, Queen, King }

/// <summary>
/// These are the keys of Sprites, which holds the board tiles.
/// </summary>
public enum Tiles { DarkTile, LightTile, DarkMove, LightMove, Selected, AttackLight, AttackDark }

public enum GameSounds { Attack, Capture, Castles, Check, Checkmate, Move, SpecialMove, Select, Start, Error }

public enum CursorType { WhiteNormal, WhiteShield, BlackNormal, BlackShield, Attack, Heal }
